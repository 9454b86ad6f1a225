/*
 * Tests the date window that the clock's menu opens and closes, including how it is placed and how
 * its open state is kept in the registry.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TableClock.Tests
{
    public class DateTimeTests
    {
        [Fact]
        public void Menu_opens_todays_date_under_the_clock_and_closes_it()
        {
            Form_TableClock clock = Ui.NewClock();

            Ui.Click(clock, "toolStripMenuItem_DateTime");
            Form_DateTime form = Ui.Field<Form_DateTime>(clock, "_form_datetime");
            Assert.True(form.Visible);
            // The label shows the date in the ja-JP format with the weekday abbreviation.
            Assert.Equal(DateTime.Now.ToString("yyyy年MM月dd日(ddd)", new CultureInfo("ja-JP")), Ui.Field<Label>(form, "label_date").Text);
            Assert.Equal(clock.Bottom, form.Top);
            // The window sits directly below the clock and is centred on it; integer halving
            // allows one pixel of difference either way.
            Assert.InRange(form.Left + form.Width / 2 - (clock.Left + clock.Width / 2), -1, 1);

            // The same menu item closes the window it opened.
            Ui.Click(clock, "toolStripMenuItem_DateTime");
            Assert.True(form.IsDisposed);
            clock.Close();
        }

        [Fact]
        public void Started_with_the_date_open_the_item_is_checked_and_one_click_closes_it()
        {
            // Setting this value before startup makes the clock open the date window and check the
            // menu item.
            Registry.CurrentUser.CreateSubKey(constants.RegistryKey).SetValue("_is_form_datetime", true);
            Form_TableClock clock = Ui.NewClock();
            Form_DateTime form = Ui.Field<Form_DateTime>(clock, "_form_datetime");
            Assert.True((clock.ContextMenuStrip.Items["toolStripMenuItem_DateTime"] as ToolStripMenuItem).Checked);

            Ui.Click(clock, "toolStripMenuItem_DateTime");
            Assert.True(form.IsDisposed);
            clock.Close();
            // Closing the date window with the menu stores False for the next start.
            Assert.Equal("False", Registry.CurrentUser.OpenSubKey(constants.RegistryKey).GetValue("_is_form_datetime").ToString());
        }
    }
}
