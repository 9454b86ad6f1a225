/*
 * Lays out one month as a 6-by-7 grid of CalendarDateInfo, with rows as weeks and columns as
 * weekdays starting on Sunday. It fills the shown month first, then the leading days of the
 * previous month, then trailing days of the next month until all six rows are full. Every one of
 * the 42 cells is built through CalendarDateInfo, so each runs the holiday lookup.
 */
using System;
using System.Windows;

namespace TableClock.calendar
{
    public class handle
    {
        //
        // ある月のカレンダーの日付間隔を設定する。
        public static CalendarDateInfo[,] set_CalendarDateInfo_By_Month(DateTime dd)
        {
            return set_CalendarDateInfo_By_Month(dd.Year, dd.Month);
        }

        public static CalendarDateInfo[,] set_CalendarDateInfo_By_Month(int year, int month)
        {
            CalendarDateInfo[,] calendar_info = new CalendarDateInfo[6, 7];

            // 今月の日数
            int daysInMonth = DateTime.DaysInMonth(year, month);

            // 今月の最初の日付
            DateTime ddd = new DateTime(year, month, 1);

            // カレンダー出力位置用の番号
            int num_i = 0;
            // DayOfWeek counts Sunday as 0, so a month starting on a Wednesday begins at column 3
            // of row 0.
            int num_j = (int)ddd.DayOfWeek;

            // 先月の曜日を覚えておく。
            int num_j_p = num_j;

            // カレンダーを埋めていきます。

            // 初日の曜日
            for (int i = 1; i <= daysInMonth; i++)
            {
                calendar_info[num_i, num_j] = new CalendarDateInfo(year, month, i, num_j);

                // After Saturday the position wraps to the next row. At most 6 leading cells plus
                // 31 days makes 37 cells, so the shown month always ends by row 5.
                if (num_j == 6)
                {
                    num_i++;
                    num_j = 0;
                }
                else
                {
                    num_j++;
                }
            }
            // 次の月をカレンダに表示する場合の場所の設定にこの値を使用する。
            int num_j_after_me = num_j;
            int num_i_after_me = num_i;

            // 先月分の日付を与える。
            ddd = ddd.AddDays(-1);
            daysInMonth = DateTime.DaysInMonth(ddd.Year, ddd.Month);
            num_i = 0;

            // Fills row 0 from column 0 up to the first day's column with the last days of the
            // previous month. With 3 leading cells and a 30-day previous month, i = 0, 1, 2 gives
            // days 28, 29 and 30.
            for (int i = 0; i < num_j_p; i++)
            {
                calendar_info[num_i, i]
                    = new CalendarDateInfo(ddd.Year, ddd.Month, daysInMonth - num_j_p + i + 1, i, false);

            }

            // 来月分の日付を与える。
            ddd = new DateTime(year, month, 1);
            ddd = ddd.AddMonths(1);
            // Leading and shown days together take at least 28 cells, so at most 14 remain and 20
            // iterations always reach the break.
            int max_loop_count = 20;

            num_i = num_i_after_me;
            num_j = num_j_after_me;


            for (int i = 1; i < (max_loop_count + 1); i++)
            {
                calendar_info[num_i, num_j]
                    = new CalendarDateInfo(ddd.Year, ddd.Month, i, num_j, false);

                if (num_j == 6)
                {
                    num_i++;
                    num_j = 0;
                }
                else
                {
                    num_j++;
                }

                // Stops once the row index passes the last row, before the next write would leave
                // the grid.
                if (num_i > 5)
                {
                    // 翌月の表示処理が完了したらやめる
                    break;
                }

            }

            return calendar_info;
        }


    }
}
