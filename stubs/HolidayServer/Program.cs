// Stand-in for the Google Calendar API, which can't be had here. On http://127.0.0.1:{port}/ it
// answers GET {calendarId}/events?...&timeMin=YYYY-01-01T00:00:00Z... with
// {"items":[{"summary":name,"start":{"date":"yyyy-MM-dd"}},...]}: the Japanese national holidays of
// that year, computed from the rules in force since 2022 (not from a list of dates).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace HolidayServer
{
    public static class Program
    {
        /// <summary>Usage: HolidayServer.exe PORT</summary>
        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Serves on a background thread until the listener is closed.</summary>
        public static HttpListener Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try { while (true) Answer(listener.GetContext()); }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext c)
        {
            int year = int.Parse(c.Request.QueryString["timeMin"].Substring(0, 4));
            var items = Holidays(year).Select(h =>
                "{\"summary\":\"" + h.Value + "\",\"start\":{\"date\":\"" + h.Key.ToString("yyyy-MM-dd") + "\"}}");
            byte[] body = Encoding.UTF8.GetBytes("{\"items\":[" + string.Join(",", items) + "]}");
            c.Response.ContentType = "application/json; charset=UTF-8";
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }

        public static SortedDictionary<DateTime, string> Holidays(int y)
        {
            var h = new SortedDictionary<DateTime, string>();
            Action<int, int, string> day = (m, d, name) => h[new DateTime(y, m, d)] = name;
            // n-th Monday of month m
            Action<int, int, string> monday = (m, n, name) =>
                day(m, 1 + (8 - (int)new DateTime(y, m, 1).DayOfWeek) % 7 + 7 * (n - 1), name);
            // equinox days, the usual formula for 1980-2099
            Func<double, int> equinox = a => (int)(a + 0.242194 * (y - 1980)) - (y - 1980) / 4;

            day(1, 1, "元日");
            monday(1, 2, "成人の日");
            day(2, 11, "建国記念の日");
            day(2, 23, "天皇誕生日");
            day(3, equinox(20.8431), "春分の日");
            day(4, 29, "昭和の日");
            day(5, 3, "憲法記念日");
            day(5, 4, "みどりの日");
            day(5, 5, "こどもの日");
            monday(7, 3, "海の日");
            day(8, 11, "山の日");
            monday(9, 3, "敬老の日");
            day(9, equinox(23.2488), "秋分の日");
            monday(10, 2, "スポーツの日");
            day(11, 3, "文化の日");
            day(11, 23, "勤労感謝の日");

            // a weekday between two holidays is a holiday too
            foreach (DateTime d in h.Keys.ToList())
                if (h.ContainsKey(d.AddDays(2)) && !h.ContainsKey(d.AddDays(1)) && d.AddDays(1).DayOfWeek != DayOfWeek.Sunday)
                    h[d.AddDays(1)] = "国民の休日";
            // a holiday on a Sunday moves to the next day that is not a holiday
            foreach (DateTime d in h.Keys.ToList())
                if (d.DayOfWeek == DayOfWeek.Sunday)
                {
                    DateTime s = d.AddDays(1);
                    while (h.ContainsKey(s)) s = s.AddDays(1);
                    h[s] = "振替休日";
                }
            return h;
        }
    }
}
