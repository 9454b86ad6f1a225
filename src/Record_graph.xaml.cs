/*
 * Window that charts the detail records of one record master. A single observable collection feeds
 * both the data grid and the line series, so filling it once updates both views. The caller must
 * set _target_master before the window loads; Window_Loaded then fills the collection for that
 * master and labels the axes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using TableClock.db;
using System.Data.SQLite;
using System.Windows.Controls.DataVisualization.Charting;
using TableClock.tool;

namespace TableClock
{
    /// <summary>
    /// Record_graph.xaml の相互作用ロジック
    /// </summary>
    /// 
    #region ウィンドウサイズ設定
    public partial class Record_graph : Window
    {
        public IWindowSettings WindowSettings
        {
            get { return (IWindowSettings)GetValue(WindowSettingsProperty); }
            set { SetValue(WindowSettingsProperty, value); }
        }

        public static readonly DependencyProperty WindowSettingsProperty =
            DependencyProperty.Register("WindowSettings", typeof(IWindowSettings), typeof(Record_graph), new UIPropertyMetadata(null));

        /// <summary>
        /// Restores the saved placement once the handle exists, turning a minimized state into
        /// normal so the window never reopens minimized.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            if (WindowSettings == null)
                WindowSettings = new WindowSettings(this);

            WindowSettings.Reload();

            if (WindowSettings.Placement != null)
            {
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                WINDOWPLACEMENT wp = WindowSettings.Placement.Value;
                wp.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                wp.flags = 0;
                wp.showCmd = (wp.showCmd == SW.SHOWMINIMIZED ? SW.SHOWNORMAL : wp.showCmd);
                NativeMethods.SetWindowPlacement(hwnd, ref wp);
            }
        }

        /// <summary>
        /// Placement is saved only when the close was not cancelled.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            if (!e.Cancel)
            {
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                WINDOWPLACEMENT wp;
                NativeMethods.GetWindowPlacement(hwnd, out wp);
                WindowSettings.Placement = wp;
                WindowSettings.Save();
            }
        }
        #endregion


        public TableClock.db.Table_Record_master _target_master = null;

        private ObservableCollection<Table_Record_detail> _detail_list;



        public Record_graph()
        {
            this.InitializeComponent();

            _detail_list = new ObservableCollection<Table_Record_detail>();

            // Both views share this collection, so the items added in Window_Loaded show in the
            // grid and the chart together.
            dataGrid1.ItemsSource = _detail_list;
            lineSeries1.ItemsSource = _detail_list;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Uses _target_master, which the caller must already have set; its title becomes the Y
            // axis label.
            handle.get_Table_Record_detail_By_master_List(_target_master, _detail_list);

            X_name.Text = "日付（秒）";
            Y_name.Text = _target_master.title;
        }
    }
}
