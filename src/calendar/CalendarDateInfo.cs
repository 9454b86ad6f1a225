/*
 * Holds one cell of a month calendar: a date, the weekday column it sits in, whether it belongs to
 * the shown month, and its holiday status. The numeric constructors look the date up in the
 * per-year holiday list from google_holiday while being built, so the first cell of a year can
 * wait on a network fetch. The label constructor instead makes a holiday-styled heading cell whose
 * name is the label.
 */
using System;
using System.Windows;

namespace TableClock.calendar
{
    public class CalendarDateInfo
    {

        private int year;
        private int month;
        private int day;
        /// <summary>
        /// Column index the cell was placed in; handle passes DayOfWeek values, so 0 is Sunday and
        /// 6 is Saturday.
        /// </summary>
        private int dow;
        /// <summary>
        /// True for days of the shown month; false for label cells and for the leading and trailing
        /// days taken from the neighbouring months.
        /// </summary>
        public bool is_body;
        public bool is_holiday;
        public string holiday_name;

        //
        // コンストラクタ
        // 
        public CalendarDateInfo(String label)
        {
            // labelは曜日が入ってくる。
            is_holiday = true;
            // Year, month and day stay 0 here, so is_today is false for label cells.
            holiday_name = label;

        }

        public CalendarDateInfo(int y, int m, int d, int dd)
        {
            year = y;
            month = m;
            day = d;
            dow = dd;
            is_body = true;

            // Runs the holiday lookup, which sets both is_holiday and holiday_name.
            query_day_type(y, m, d);
        }

        public CalendarDateInfo(int y, int m, int d, int dd, bool flg)
        {
            year = y;
            month = m;
            day = d;
            dow = dd;
            is_body = flg;

            query_day_type(y, m, d);
        }

        //
        // 関数
        // 

        public int get_day()
        {
            return day;
        }

        //
        // その日が国民の祝日や通常の日なのかを判定する。
        // 
        private void query_day_type(int y, int m, int d)
        {

            NationalHoliday[] holidays = google_holiday.get_holiday(y);
            foreach (var it in holidays)
            {
                // Only month and day are compared, because the list already covers just year y.
                if (it.Date.Month == m)
                {
                    if (it.Date.Day == d)
                    {
                        is_holiday = true;
                        holiday_name = it.Name;
                        return;
                    }
                }
            }
            // Reached only when no holiday matched; the name is set to an empty string rather than
            // left null.
            is_holiday = false;
            holiday_name = "";
            return;
        }

        public int get_year()
        {
            return year;
        }
        public int get_month()
        {
            return month;
        }
        //
        // この日が本日と同じか判定する。
        // 
        public Boolean is_today()
        {
            // DateTime.Now is read once, so a call across midnight compares with one date.
            System.DateTime now = System.DateTime.Now;
            if (now.Year == year)
            {
                if (now.Month == month)
                {
                    if (now.Day == day)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
