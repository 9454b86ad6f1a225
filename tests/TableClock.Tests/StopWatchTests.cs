/*
 * Tests the stopwatch that the clock's menu opens, which shows its count in the window title.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TableClock.Tests
{
    public class StopWatchTests
    {
        [Fact]
        public void Stopwatch_from_the_menu_counts_while_running_stays_when_stopped_and_resets()
        {
            Form_TableClock clock = Ui.NewClock();
            Ui.Click(clock, "toolStripMenuItem_StopWatch");
            // The stopwatch opened last is the one this menu click created.
            Form_main watch = Application.OpenForms.OfType<Form_main>().Last();
            Button start = Ui.Field<Button>(watch, "button_start");

            start.PerformClick();
            // 1.3 seconds of running is enough for at least one second to show.
            Ui.Pump(1300);
            Assert.NotEqual("00:00:00", watch.Text);
            // A second click on start stops the count.
            start.PerformClick();
            string stopped = watch.Text;
            Ui.Pump(1000);
            Assert.Equal(stopped, watch.Text);

            Ui.Field<Button>(watch, "button_reset").PerformClick();
            // Reset sets the count back to zero.
            Assert.Equal("00:00:00", watch.Text);

            watch.Close();
            clock.Close();
            Ui.Pump();
        }
    }
}
