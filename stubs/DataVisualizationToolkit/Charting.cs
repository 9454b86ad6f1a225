// Stand-in for the WPF chart toolkit (System.Windows.Controls.DataVisualization.Toolkit), which no
// package registry serves: only the members that Record_graph.xaml uses. It draws no chart.
using System.Collections;

namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>
    /// Chart area; the series is its content.
    /// </summary>
    public class Chart : ContentControl
    {
    }

    /// <summary>
    /// One line of the chart: X from IndependentValuePath, Y from DependentValuePath of each item.
    /// </summary>
    public class LineSeries : Control
    {
        public IEnumerable ItemsSource { get; set; }

        public string IndependentValuePath { get; set; }

        public string DependentValuePath { get; set; }
    }
}
