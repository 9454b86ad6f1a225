/*
 * Tests the countdown timer window. Each started duration is stored in the timer table and shown
 * in the history list, with the most used duration first. The countdown reaches zero and shows its
 * message, and a sound file that is missing is never loaded. Each test clears the timer table
 * afterwards so that history counts do not carry over into the next test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TableClock.Tests
{
    public class TimerTests
    {
        /// <summary>
        /// The clock keeps the window it opens in _Form_Timer.
        /// </summary>
        static Form_Timer Open(Form_TableClock clock)
        {
            Ui.Click(clock, "toolStripMenuItem_timer");
            return clock._Form_Timer;
        }

        static void Start(Form_Timer timer, int minutes, int seconds)
        {
            Ui.Field<NumericUpDown>(timer, "numericUpDown_minute").Value = minutes;
            Ui.Field<NumericUpDown>(timer, "numericUpDown_second").Value = seconds;
            // Start stores the duration before counting down.
            Ui.Field<Button>(timer, "button_start").PerformClick();
        }

        [Fact]
        public void A_started_duration_is_stored_and_offered_and_the_countdown_reaches_zero()
        {
            Form_TableClock clock = Ui.NewClock();
            Form_Timer timer = Open(clock);

            Start(timer, 0, 2);
            Assert.Contains(db.handle.get_Table_timer_List(), t => t.ticks == TimeSpan.FromSeconds(2).Ticks);
            // History items are shown as h:mm:ss.
            Assert.Equal("0:00:02", Ui.Field<ListBox>(timer, "listBox_history").Items[0]);
            Assert.Equal("", Ui.Field<Label>(timer, "label_message").Text);

            // 2.6 seconds gives a 2-second countdown time to finish.
            Ui.Pump(2600);
            Assert.Equal("0:00:00", Ui.Field<Label>(timer, "label_time").Text);
            Assert.Equal("時間になりました", Ui.Field<Label>(timer, "label_message").Text);

            timer.Close();
            Ui.Pump();
            Assert.Null(clock._Form_Timer);
            clock.Close();
            db.handle.delete_Table_timer_ALL();
        }

        /// <summary>
        /// Notes the file that a sound is loaded from: the test host's legacy policy swallows the
        /// sound thread's exception that ends the program, so the load itself is watched.
        /// </summary>
        class Loaded : System.Net.IWebRequestCreate
        {
            /// <summary>
            /// Stays null unless a load was attempted.
            /// </summary>
            public static Uri uri;

            public System.Net.WebRequest Create(Uri uri)
            {
                Loaded.uri = uri;
                // Records the address it was asked for, then fails as a missing file would.
                throw new System.Net.WebException("not found");
            }
        }

        [Fact]
        public void A_sound_file_that_is_gone_ends_the_countdown_with_the_message_and_no_sound()
        {
            // A file in the temporary folder that the test never creates.
            timer.parameters.prm_timer_sound = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gone.wav");
            timer.parameters.write_registry();
            // Requests for that file's URI are sent to Loaded, so any attempt to load the sound
            // gets recorded.
            System.Net.WebRequest.RegisterPrefix(new Uri(timer.parameters.prm_timer_sound).AbsoluteUri, new Loaded());
            Form_TableClock clock = Ui.NewClock();
            Form_Timer form = Open(clock);

            Start(form, 0, 1);
            Ui.Pump(1600);
            Assert.Equal("時間になりました", Ui.Field<Label>(form, "label_message").Text);
            // Still null, so the program never tried to load the missing file.
            Assert.Null(Loaded.uri);

            form.Close();
            clock.Close();
            timer.parameters.prm_timer_sound = "";
            timer.parameters.write_registry();
            db.handle.delete_Table_timer_ALL();
        }

        [Fact]
        public void The_most_used_duration_comes_first_and_clear_empties_the_history()
        {
            Form_TableClock clock = Ui.NewClock();
            Form_Timer timer = Open(clock);
            Button reset = Ui.Field<Button>(timer, "button_reset");

            // Reset stops each countdown so the next one can start; the durations stay stored.
            Start(timer, 1, 0);
            reset.PerformClick();
            Start(timer, 0, 5);
            reset.PerformClick();
            Start(timer, 0, 5);
            reset.PerformClick();

            ListBox list = Ui.Field<ListBox>(timer, "listBox_history");
            // 0:00:05 was started twice and 0:01:00 once, so 0:00:05 is listed first.
            Assert.Equal(new object[] { "0:00:05", "0:01:00" }, list.Items.Cast<object>());

            // Clear empties both the list and the timer table.
            Ui.Field<Button>(timer, "button_clear").PerformClick();
            Assert.Empty(list.Items);
            Assert.Empty(db.handle.get_Table_timer_List());

            timer.Close();
            clock.Close();
        }
    }
}
