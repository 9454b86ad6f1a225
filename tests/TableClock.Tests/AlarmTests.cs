/*
 * Tests the alarm settings window and the alarm notification through the real forms and the real
 * alarm table. Each test opens a clock, enters values into designer fields reached by reflection,
 * clicks the buttons, and then reads the stored rows back through db.handle. The notification
 * tests run the clock's alarm tick themselves and then press snooze. Each test deletes its own
 * rows by title afterwards, so titles must stay unique across tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TableClock.Tests
{
    public class AlarmTests
    {
        /// <summary>
        /// Single throws unless exactly one row has this title and snooze flag, so leftover rows
        /// from an earlier run make the test fail here.
        /// </summary>
        static db.Table_alarm Row(string title, bool snooze = false)
        {
            return db.handle.get_Table_alarm_List().Single(a => a.title == title && a.is_snooze_alarm() == snooze);
        }

        [Fact]
        public void Alarm_settings_add_edit_switch_off_and_delete_are_stored()
        {
            Form_TableClock clock = Ui.NewClock();
            Ui.Click(clock, "toolStripMenuItem_alarm");
            Form_Alarm form = clock._form_Alarm;
            string wav = Path.GetTempFileName();
            // The alarm is set two days ahead at 7:30, so it is still in the future whenever the
            // test runs.
            DateTime at = DateTime.Today.AddDays(2).AddHours(7).AddMinutes(30);

            Ui.Field<DateTimePicker>(form, "dateTimePicker_date").Value = at;
            Ui.Field<DateTimePicker>(form, "dateTimePicker_time").Value = at;
            Ui.Field<TextBox>(form, "textBox_title").Text = "起床 test";
            Ui.Field<TextBox>(form, "textBox_sound").Text = wav;
            Ui.Field<Button>(form, "button_add").PerformClick();
            db.Table_alarm row = Row("起床 test");
            // Both pickers are given the same DateTime, so the stored ticks must equal its full
            // date and time.
            Assert.Equal(at.Ticks, row.ticks);
            Assert.Equal(wav, row.sound);
            Assert.True(row.is_alarm_time(at));

            ListView list = Ui.Field<ListView>(form, "listView_alarm");
            // Rows are picked by the id kept in each item's Tag, because titles change during the
            // test.
            list.Items.Cast<ListViewItem>().Single(i => ((db.Table_alarm)i.Tag)._id == row._id).Selected = true;
            Ui.Field<TextBox>(form, "textBox_title").Text = "起床 test2";
            Ui.Field<Button>(form, "button_update").PerformClick();
            // Updating rewrites the selected row in place, so the renamed row keeps the original
            // id.
            Assert.Equal(row._id, Row("起床 test2")._id);

            list.Items.Cast<ListViewItem>().Single(i => ((db.Table_alarm)i.Tag)._id == row._id).Selected = true;
            Ui.Field<Button>(form, "button_onoff").PerformClick();
            Assert.Equal(constants.onoff_off, Row("起床 test2").onoff);
            // Once the alarm is switched off, it is no longer due even at its own time.
            Assert.False(Row("起床 test2").is_alarm_time(at));

            list.Items.Cast<ListViewItem>().Single(i => ((db.Table_alarm)i.Tag)._id == row._id).Selected = true;
            Ui.Field<Button>(form, "button_delete").PerformClick();
            // Looking up a deleted id gives a row whose _id is -1, not null.
            Assert.Equal(-1, db.handle.get_Table_alarm_By_id(row._id)._id);

            form.Close();
            Ui.Pump();
            // Closing the form clears the clock's reference only after the queued events run, so
            // Pump must come before this check.
            Assert.Null(clock._form_Alarm);
            clock.Close();
            File.Delete(wav);
        }

        [Fact]
        public void Due_alarm_opens_a_notification_whose_snooze_stores_it_the_chosen_minutes_later()
        {
            Form_TableClock clock = Ui.NewClock();
            Ui.Click(clock, "toolStripMenuItem_alarm");
            // Five seconds ahead, so the alarm is close enough to be due when the tick handler
            // runs.
            DateTime at = DateTime.Now.AddSeconds(5);
            db.handle.insert(db.Table_alarm._table_name, new db.Table_alarm(at, "snooze test", "").make_insert_sql());

            // The private tick handler is called through reflection instead of waiting for the
            // timer to fire.
            typeof(Form_TableClock).GetMethod("timer_alarm_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clock, new object[] { null, EventArgs.Empty });
            Form_Alarm_Notification form = Application.OpenForms.OfType<Form_Alarm_Notification>().Single();
            Ui.Pump();
            Assert.Equal("snooze test", Ui.Field<Label>(form, "label_title").Text);
            // For example, an alarm at 07:30 snoozed for 3 minutes becomes due at 07:33.
            Assert.True(form.dataFromParent.create_snooze(3).is_alarm_time(at.AddMinutes(3)));
            Ui.Field<NumericUpDown>(form, "numericUpDown_snooze").Value = 3;
            Ui.Field<Button>(form, "button_snooze").PerformClick();
            Ui.Pump();

            db.Table_alarm snooze = db.handle.get_Table_alarm_List().Single(a => a.title == "snooze test" && a.is_snooze_alarm());
            Assert.True(form.IsDisposed);
            Assert.Equal(at.AddMinutes(3).Ticks, snooze.ticks);
            Assert.True(snooze.is_alarm_time(at.AddMinutes(3)));
            // The open alarm settings list picks up the new snooze row without being reopened.
            Assert.Contains(Ui.Field<ListView>(clock._form_Alarm, "listView_alarm").Items.Cast<ListViewItem>(), i => ((db.Table_alarm)i.Tag)._id == snooze._id);
            // Both the original row and its snooze copy share the title, so one delete removes
            // both.
            db.handle.exec_sql("delete from alarm where title = 'snooze test';");
            clock._form_Alarm.Close();
            clock.Close();
        }

        [Fact]
        public void Snooze_with_no_alarm_settings_open_still_stores_the_alarm()
        {
            Form_TableClock clock = Ui.NewClock();
            DateTime at = DateTime.Today.AddDays(2);
            db.Table_alarm alarm = new db.Table_alarm(at, "snooze test2", "");
            db.handle.insert(db.Table_alarm._table_name, alarm.make_insert_sql());

            // The notification is built directly, with no alarm settings window open to refresh.
            Form_Alarm_Notification form = new Form_Alarm_Notification() { dataFromParent = alarm };
            form.Show();
            Ui.Field<Button>(form, "button_snooze").PerformClick();

            // With the spinner left unchanged, the snooze row is stored 5 minutes after the alarm.
            Assert.Equal(at.AddMinutes(5).Ticks, Row("snooze test2", true).ticks);
            db.handle.exec_sql("delete from alarm where title = 'snooze test2';");
            clock.Close();
        }
    }
}
