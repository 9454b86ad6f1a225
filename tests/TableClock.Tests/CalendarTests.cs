/*
 * Tests the calendar window, its holiday tooltip and the remembered window place, along with the
 * holiday download. A local HolidayServer answers on a free loopback port that the
 * google_calendar_url setting is pointed at. The test checks the three months the calendar holds,
 * hovers over a holiday cell, and reads the window size and place back from the registry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TableClock.calendar;
using Xunit;

namespace TableClock.Tests
{
    /// <summary>
    /// google_holiday keeps each year it fetched for the whole process, so each test asks for
    /// years no other test asks for.
    /// </summary>
    public class CalendarTests
    {
        /// <summary>
        /// The holiday stand-in on a free loopback port, with the program's setting pointed at it.
        /// </summary>
        static HttpListener Stand_in()
        {
            // Port 0 makes the OS choose a free port; the listener is stopped straight away so the
            // server can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Properties.Settings.Default["google_calendar_url"] = "http://127.0.0.1:" + port + "/";
            return HolidayServer.Program.Start(port);
        }

        [Fact]
        public void Calendar_shows_three_months_names_a_holiday_on_hover_and_keeps_its_place()
        {
            Form_TableClock clock = Ui.NewClock();
            // Holidays are fetched when the calendar opens, so the server only needs to run during
            // the click.
            using (Stand_in())
            { Ui.Click(clock, "toolStripMenuItem_calendar"); }
            Form_calendar form = clock._form_calendar;
            view.Calendar calendar = Ui.Field<view.Calendar>(form, "_calendar");

            DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            var infos = Ui.Field<Dictionary<int, CalendarDateInfo[,]>>(calendar, "_infos");
            // Index 0 holds the previous month, 1 the current month and 2 the next month.
            for (int i = 0; i < 3; i++)
            { Assert.Equal(month.AddMonths(i - 1).Month, infos[i][2, 4].get_month()); }

            // Any three months hold a holiday; hover over the first one drawn.
            Point hit = (from y in Enumerable.Range(0, form.ClientSize.Height)
                         from x in Enumerable.Range(0, form.ClientSize.Width)
                         let info = calendar.get_info(new Point(x, y))
                         where info != null && info.is_body && info.is_holiday
                         select new Point(x, y)).First();
            // OnMouseMove is protected, so it is called through reflection with a mouse event at
            // that point.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new MouseEventArgs(MouseButtons.None, 0, hit.X, hit.Y, 0) });
            string name = Ui.Field<ToolTip>(form, "toolTip1").GetToolTip(form);
            Assert.NotEqual("", name);
            // The tooltip text must be the holiday name for the cell under the point.
            Assert.Equal(calendar.get_info(hit).holiday_name, name);

            form.Location = new Point(40, 30);
            form.ClientSize = new Size(200, 500);
            form.Close();
            Ui.Pump();
            Assert.Null(clock._form_calendar);
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(constants.RegistryKey);
            // Closing stores the window size and location as separate registry values, one per
            // component.
            Assert.Equal("200", regkey.GetValue("prm_calendar_window_size.Width").ToString());
            Assert.Equal("40", regkey.GetValue("prm_calendar_window_location.X").ToString());

            clock.Close();
            Ui.Pump();
            // The calendar was closed before the clock, so the clock records that it was not open.
            Assert.Equal("False", Registry.CurrentUser.OpenSubKey(constants.RegistryKey).GetValue("_is_form_calendar").ToString());
        }

        [Fact]
        public void Holidays_of_a_year_come_from_the_api()
        {
            NationalHoliday[] holidays;
            using (Stand_in())
            { holidays = google_holiday.get_holiday(2023); }

            // 1 January 2023 was a Sunday, so the API also lists 2 January as a substitute
            // holiday.
            Assert.Contains(holidays, h => h.Name == "元日" && h.Date == new DateTime(2023, 1, 1));
            Assert.Contains(holidays, h => h.Name == "振替休日" && h.Date == new DateTime(2023, 1, 2));
        }

        [Fact]
        public void No_server_gives_no_holidays()
        {
            // The setting still names the port, but nothing listens on it any more.
            Stand_in().Close();

            // A failed request gives an empty array instead of an exception.
            Assert.Empty(google_holiday.get_holiday(1999));
        }
    }
}
