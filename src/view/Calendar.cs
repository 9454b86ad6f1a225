/*
 * Draws a month calendar, or three consecutive months in bands or columns, onto a Graphics, and
 * maps a point back to the cell under it. The constructor and set_info build grids through
 * handle.set_CalendarDateInfo_By_Month and store them in _infos by block index. draw(g, range)
 * takes a Graphics and size, rebuilds the grids if the multi-month setting in parameters has
 * changed, then draw() computes the cell layout and paints each block at its origin. Every drawing
 * helper reads the current block through the shared _info field. get_info reuses the layout fields
 * from the last draw.
 */
namespace TableClock.view
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using global::TableClock.calendar;

    /// <summary>
    /// カレンダー表示処理のための各関数への窓口となるクラス
    /// </summary>
    public class Calendar
    {
        /// <summary>
        /// グラフィック
        /// </summary>
        private Graphics _Graphics;
        /// <summary>
        /// 日付情報
        /// </summary>
        private CalendarDateInfo[,] _info;
        /// <summary>
        /// 表示年
        /// </summary>
        private int _year;
        /// <summary>
        /// 表示月
        /// </summary>
        private int _month;
        /// <summary>
        /// 描画領域（矩形）
        /// </summary>
        private Size _draw_range;

        #region 複数表示
        /// <summary>
        /// 複数表示設定
        /// </summary>
        public int _multi_month;
        /// <summary>
        /// 日付情報辞書
        /// </summary>
        private Dictionary<int, CalendarDateInfo[,]> _infos = new Dictionary<int, CalendarDateInfo[,]>();
        /// <summary>
        /// 描画数（単月表示では１、3ヶ月表示では3）
        /// </summary>
        private int _multi_month_count = 1;
        /// <summary>
        /// ３か月表示のときに月間を補正する空き（パディング）
        /// </summary>
        private float _room_x;
        /// <summary>
        /// ３か月表示のときに月間を補正する空き（パディング）
        /// </summary>
        private float _room_y;
        /// <summary>
        /// １か月分のカレンダーの横幅
        /// </summary>
        private float _width0;
        /// <summary>
        /// １か月分のカレンダーの高さ
        /// </summary>
        private float _height0;
        /// <summary>
        /// 複数描画の場合の各月の原点
        /// </summary>
        private PointF[] _org = new PointF[3];
        #endregion

        /// <summary>
        /// 横幅
        /// </summary>
        private float _width;
        /// <summary>
        /// 高さ
        /// </summary>
        private float _height;
        /// <summary>
        /// 1マス分の横幅
        /// </summary>
        private float _unit_width;
        /// <summary>
        /// 1マス分の高さ
        /// </summary>
        private float _unit_height;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="year">表示年</param>
        /// <param name="month">表示月</param>
        public Calendar(int year, int month)
        {
            // The mode is copied so draw can later detect a change in parameters.prm_multi_month
            // and rebuild the grids.
            _year = year;
            _month = month;
            _multi_month = parameters.prm_multi_month;

            set_info();
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="range">表示範囲</param>
        public void draw(Graphics g, Size range)
        {
            // The Graphics and size are taken on every call because draw() disposes the Graphics
            // when it finishes.
            _Graphics = g;
            _draw_range = range;
            // Comparing against the copied mode rebuilds the grids only when the setting has
            // changed since the last build, not on every paint.
            if (_multi_month != parameters.prm_multi_month)
            {
                _multi_month = parameters.prm_multi_month;
                set_info();
            }
            draw();
        }

        /// <summary>
        /// 表示
        /// </summary>
        public void draw()
        {
            // The whole surface is first cleared to the margin color; the title bar, labels and
            // cells then paint over their own rectangles.
            _Graphics.Clear(parameters.prm_back_color_room.get_Color());
            // Layout is recomputed on each paint because _draw_range can differ from the previous
            // call.
            calc_draw_unit();

            // Mode 0 shows one block at the origin; any other value walks _multi_month_count
            // blocks, each with its own grid and origin.
            if (_multi_month == 0)
            {
                _info = _infos[0];
                draw_one_month(_org[0]);
            }
            else
            {
                for (int i = 0; i < _multi_month_count; i++)
                {
                    // _info is the grid every helper reads, so it has to point at block i before
                    // that block is drawn.
                    _info = _infos[i];

                    draw_one_month(_org[i]);
                }
            }
            // The Graphics is disposed here, so each repaint has to come through draw(g, range)
            // with a new Graphics.
            _Graphics.Dispose();
        }

        /// <summary>
        /// 日付情報を設定する
        /// </summary>
        private void set_info()
        {
            // Old grids are removed first because indices 0 to 2 are added again below, and
            // Dictionary.Add throws on a duplicate key.
            _infos.Clear();

            if (_multi_month == 0)      //単月表示の場合
            {
                _multi_month_count = 1;
                // Single-month mode uses only key 0; draw and get_info both look up index 0 in
                // that case.
                _info = handle.set_CalendarDateInfo_By_Month(new DateTime(_year, _month, 1));
                _infos.Add(0, _info);
            }
            else
            {
                _multi_month_count = 3;
                // The first day of the shown month is the anchor, and AddMonths carries the year
                // over when needed.
                DateTime month = new DateTime(_year, _month, 1);

                for (int i = 0; i < _multi_month_count; i++)
                {
                    // i - 1 puts the previous, current and next month into blocks 0, 1 and 2; for
                    // month 1 this gives month 12 of the previous year, then months 1 and 2.
                    _info = handle.set_CalendarDateInfo_By_Month(month.AddMonths(i - 1));
                    _infos.Add(i, _info);
                }
            }
        }

        /// <summary>
        /// 単月カレンダーを描画する
        /// </summary>
        /// <param name="t">描画位置</param>
        private void draw_one_month(PointF t)
        {
            // Shifting the transform lets every helper draw in single-block coordinates; the
            // negative shift at the end restores it for the next block.
            _Graphics.TranslateTransform(t.X, t.Y);

            draw_dow_label();
            draw_days();
            draw_title();

            // Lines are drawn after all fills so the title bar and cell backgrounds do not cover
            // them.
            draw_ruled_line();

            _Graphics.TranslateTransform(-t.X, -t.Y);
        }

        /// <summary>
        /// カレンダーのタイトルを描画する
        /// </summary>
        private void draw_title()
        {
            StringFormat _drawFormat = new StringFormat();
            _drawFormat.Alignment = StringAlignment.Center;

            Font _drawFont;
            SolidBrush _drawBrush;

            //カレンダータイトルの背景色
            _drawBrush = new SolidBrush(parameters.prm_back_color_title.get_Color());
            // The title bar is row 0: one cell high, spanning the full grid width, offset by the
            // margins.
            _Graphics.FillRectangle(_drawBrush, new RectangleF(_room_x, _room_y, _width, _unit_height));
            _drawBrush.Dispose();

            //カレンダータイトルの描画
            _drawFont = parameters.prm_font_title.get_Font();
            _drawBrush = new SolidBrush(parameters.prm_font_color_title.get_Color());

            // With centered alignment x is the middle of the bar; y subtracts half the font height
            // to center the text vertically. Example: unit height 38 and font height 16 give y =
            // 19 - 8 + _room_y.
            float x = (_width) * 0.5f + _room_x;
            float y = (_unit_height) * 0.5f - (_drawFont.Height) * 0.5f + _room_y;

            _Graphics.DrawString(get_title(), _drawFont, _drawBrush, x, y, _drawFormat);

            _drawFont.Dispose();
            _drawBrush.Dispose();
        }

        /// <summary>
        /// カレンダーのタイトルを取得する
        /// </summary>
        /// <returns>カレンダーのタイトル</returns>
        private string get_title()
        {
            // The culture uses JapaneseCalendar so the gg and yy patterns below print the era name
            // and the year within the era.
            CultureInfo ci = new CultureInfo("ja-JP", true);
            ci.DateTimeFormat.Calendar = new JapaneseCalendar();                 //和暦

            // Year and month come from the cell at row 2, column 4 of the current grid rather than
            // from _year and _month, so in three-month mode each block gets its own title.
            int title_year = _info[2, 4].get_year();
            int title_month = _info[2, 4].get_month();
            DateTime dt_title = new DateTime(title_year, title_month, 1);

            string title = "";

            // 0 gives the Western year, 1 the era year, 2 the Western year followed by the era
            // year in parentheses; any other value leaves the title empty.
            switch (parameters.prm_title_format)
            {
                case 0:
                    title = dt_title.ToString("yyyy年M月");
                    break;
                case 1:
                    title = dt_title.ToString("ggyy年M月", ci);
                    break;
                case 2:
                    title = dt_title.ToString("yyyy年M月") + "(" + dt_title.ToString("ggyy年", ci) + ")";
                    break;
                default:
                    break;
            }
            return title;
        }

        /// <summary>
        /// 本体+ほかの月の日を描く
        /// </summary>
        private void draw_days()
        {
            // Six rows of seven columns visit every cell of the grid, indexed as [row, week].
            for (int row = 0; row < 6; row++)
            {
                for (int week = 0; week < 7; week++)
                {
                    draw_days(row, week);
                }
            }
        }

        /// <summary>
        /// 1桝の描画
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="week">曜日</param>
        private void draw_days(int row, int week)
        {
            CalendarDateInfo _info_one_day = _info[row, week];

            StringFormat _drawFormat = new StringFormat();
            _drawFormat.Alignment = StringAlignment.Center;

            Font _drawFont;
            SolidBrush _drawBrush, _drawBack;

            // Style is chosen by priority: today first, then holiday, then the column's weekday.
            // Each branch sets the font, the text brush and the background.
            if (_info_one_day.is_today())     //今日である
            {
                _drawFont = parameters.prm_font_today.get_Font();
                if (_info_one_day.is_body)  //本体のカレンダー
                {
                    _drawBrush = new SolidBrush(parameters.prm_font_color_today.get_Color());
                }
                else
                {                           //月またぎ部分
                    // Cells outside the shown month keep the same background, but their text color
                    // comes from get_Color called with the transparency setting.
                    _drawBrush = new SolidBrush(parameters.prm_font_color_today.get_Color(parameters.prm_other_transparece));
                }
                _drawBack = new SolidBrush(parameters.prm_back_color_today.get_Color());
            }
            else if (_info_one_day.is_holiday)//祝日である
            {
                _drawFont = parameters.prm_font_holiday.get_Font();
                if (_info_one_day.is_body)  //本体のカレンダー
                {
                    _drawBrush = new SolidBrush(parameters.prm_font_color_holiday.get_Color());
                }
                else
                {                           //月またぎ部分
                    _drawBrush = new SolidBrush(parameters.prm_font_color_holiday.get_Color(parameters.prm_other_transparece));
                }
                _drawBack = new SolidBrush(parameters.prm_back_color_holiday.get_Color());
            }
            else
            {
                // Column 0 is styled as Sunday and column 6 as Saturday; columns 1 to 5 use the
                // normal style.
                switch (week)
                {
                    case 0:
                        _drawFont = parameters.prm_font_sunday_day.get_Font();
                        if (_info_one_day.is_body)
                        {
                            _drawBrush = new SolidBrush(parameters.prm_font_color_sunday.get_Color());
                        }
                        else
                        {
                            _drawBrush = new SolidBrush(parameters.prm_font_color_sunday.get_Color(parameters.prm_other_transparece));
                        }
                        _drawBack = new SolidBrush(parameters.prm_back_color_sunday.get_Color());
                        break;
                    case 6:
                        _drawFont = parameters.prm_font_saturday_day.get_Font();
                        if (_info_one_day.is_body)
                        {
                            _drawBrush = new SolidBrush(parameters.prm_font_color_saturday.get_Color());
                        }
                        else
                        {
                            _drawBrush = new SolidBrush(parameters.prm_font_color_saturday.get_Color(parameters.prm_other_transparece));
                        }
                        _drawBack = new SolidBrush(parameters.prm_back_color_saturday.get_Color());
                        break;
                    default:
                        _drawFont = parameters.prm_font_normal_day.get_Font();
                        if (_info_one_day.is_body)
                        {
                            _drawBrush = new SolidBrush(parameters.prm_font_color_normal.get_Color());
                        }
                        else
                        {
                            _drawBrush = new SolidBrush(parameters.prm_font_color_normal.get_Color(parameters.prm_other_transparece));
                        }
                        _drawBack = new SolidBrush(parameters.prm_back_color_normal.get_Color());
                        break;
                }
            }
            //場所
            float x = _unit_width * (week) + _room_x;
            // row + 2 skips the title row and the weekday label row. Example: unit height 38, row
            // 0 and _room_y 8 give y = 84.
            float y = _unit_height * (row + 2) + _room_y;

            //背景色
            _Graphics.FillRectangle(_drawBack, new RectangleF(x, y, _unit_width, _unit_height));

            //文字列
            x = _unit_width * (week + 0.5f) + _room_x;
            // row + 2.5 is the vertical middle of the cell, and subtracting half the font height
            // centers the text line; x above is the cell's horizontal center, since the format
            // centers on x.
            y = _unit_height * (row + 2.5f) - (_drawFont.Height) * 0.5f + _room_y;
            _Graphics.DrawString(_info_one_day.get_day().ToString(), _drawFont, _drawBrush, x, y, _drawFormat);

            _drawFont.Dispose();
            _drawBrush.Dispose();
            _drawBack.Dispose();
            _drawFormat.Dispose();
        }

        /// <summary>
        /// カレンダーの曜日ラベルを描く
        /// </summary>
        private void draw_dow_label()
        {
            // One label per column is copied from the row of parameters.dow_label selected by the
            // format setting.
            string[] _str_dow = new string[7];

            int format_title = parameters.prm_dow_label_format;
            for (int n = 0; n < 7; n++)
            {
                _str_dow[n] = parameters.dow_label[format_title, n];
            }

            Font _drawFont;
            SolidBrush _drawBrush, _drawBack;

            StringFormat _drawFormat = new StringFormat();
            _drawFormat.Alignment = StringAlignment.Center;

            // Column 0 uses the Sunday label style, columns 1 to 5 the normal style and column 6
            // the Saturday style. Each group creates its own font and brushes and disposes them
            // before the next group.
            int week = 0;
            _drawFont = parameters.prm_font_sunday_label.get_Font();
            _drawBrush = new SolidBrush(parameters.prm_font_color_sunday.get_Color());
            _drawBack = new SolidBrush(parameters.prm_back_color_sunday.get_Color());

            float x = _unit_width * week + _room_x;
            // Weekday labels occupy row 1, directly under the title row.
            float y = _unit_height * 1 + _room_y;

            _Graphics.FillRectangle(_drawBack, new RectangleF(x, y, _unit_width, _unit_height));

            x = _unit_width * (week + 0.5f) + _room_x;
            y = _unit_height * 1.5f - (_drawFont.Height) * 0.5f + _room_y;
            _Graphics.DrawString(_str_dow[0], _drawFont, _drawBrush, x, y, _drawFormat);

            _drawFont.Dispose();
            _drawBrush.Dispose();
            _drawBack.Dispose();

            _drawFont = parameters.prm_font_normal_label.get_Font();
            _drawBrush = new SolidBrush(parameters.prm_font_color_normal.get_Color());
            _drawBack = new SolidBrush(parameters.prm_back_color_normal.get_Color());

            // When this loop ends, week equals 6, and the Saturday block below uses that as its
            // column index.
            for (week = 1; week < 6; week++)
            {
                x = _unit_width * week + _room_x;
                y = _unit_height * 1 + _room_y;

                _Graphics.FillRectangle(_drawBack, new RectangleF(x, y, _unit_width, _unit_height));

                x = _unit_width * (week + 0.5f) + _room_x;
                y = _unit_height * 1.5f - (_drawFont.Height) * 0.5f + _room_y;
                _Graphics.DrawString(_str_dow[week], _drawFont, _drawBrush, x, y, _drawFormat);
            }
            _drawFont.Dispose();
            _drawBrush.Dispose();
            _drawBack.Dispose();

            _drawFont = parameters.prm_font_saturday_label.get_Font();
            _drawBrush = new SolidBrush(parameters.prm_font_color_saturday.get_Color());
            _drawBack = new SolidBrush(parameters.prm_back_color_saturday.get_Color());

            x = _unit_width * week + _room_x;
            y = _unit_height * 1 + _room_y;

            _Graphics.FillRectangle(_drawBack, new RectangleF(x, y, _unit_width, _unit_height));

            x = _unit_width * (week + 0.5f) + _room_x;
            y = _unit_height * 1.5f - (_drawFont.Height) * 0.5f + _room_y;
            _Graphics.DrawString(_str_dow[week], _drawFont, _drawBrush, x, y, _drawFormat);

            _drawFont.Dispose();
            _drawBrush.Dispose();
            _drawBack.Dispose();
        }

        /// <summary>
        /// 描画サイズ等を計算する
        /// </summary>
        private void calc_draw_unit()
        {
            // 0.95 of each block is used for the calendar, and the remaining 5% is split evenly
            // into margins on both sides.
            float draw_rate = 0.95f;     //描画領域のうち,表示する割合（マージン部分のサイズ）の指定

            // Each block is 7 cells wide and 8 cells high: title, weekday labels and six week
            // rows. Example: a single 400 by 320 block gives _width 380, _room_x 10, _height 304,
            // _room_y 8 and cells of about 54.3 by 38.
            if (_multi_month == 0)      //単月表示の場合
            {
                _width0 = _draw_range.Width;
                _height0 = _draw_range.Height;
                _width = _draw_range.Width * draw_rate;
                _room_x = (_draw_range.Width * (1 - draw_rate)) * 0.5f;
                _height = _draw_range.Height * draw_rate;
                _room_y = (_draw_range.Height * (1 - draw_rate)) * 0.5f;
                _unit_width = _width / 7;
                _unit_height = _height / 8;

                _org[0] = new PointF(0, 0);
            }
            else if (_multi_month == 1)     //3ヶ月水平表示の場合
            {
                // Mode 1 splits the height into three equal bands by integer division and places
                // the block origins one band apart vertically. Example: height 600 gives bands 200
                // high at y 0, 200 and 400.
                _width0 = _draw_range.Width;
                _height0 = _draw_range.Height / 3;
                _width = _draw_range.Width * draw_rate;
                _room_x = (_draw_range.Width * (1 - draw_rate)) * 0.5f;
                _height = _height0 * draw_rate;
                _room_y = (_height0 * (1 - draw_rate)) * 0.5f;
                _unit_width = _width / 7;
                _unit_height = _height / 8;

                _org[0] = new PointF(0, 0);
                _org[1] = new PointF(0, _height0);
                _org[2] = new PointF(0, _height0 * 2);
            }
            else if (_multi_month == 2)        //3ヶ月垂直表示の場合
            {
                // Mode 2 splits the width into three equal columns by integer division and places
                // the block origins one column apart horizontally.
                _width0 = _draw_range.Width / 3;
                _height0 = _draw_range.Height;
                _width = _width0 * draw_rate;
                _room_x = (_width0 * (1 - draw_rate)) * 0.5f;
                _height = _draw_range.Height * draw_rate;
                _room_y = (_draw_range.Height * (1 - draw_rate)) * 0.5f;
                _unit_width = _width / 7;
                _unit_height = _height / 8;

                _org[0] = new PointF(0, 0);
                _org[1] = new PointF(_width0, 0);
                _org[2] = new PointF(_width0 * 2, 0);
            }
        }

        /// <summary>
        /// 枠線を表示する
        /// </summary>
        private void draw_ruled_line()
        {
            // One pen with the configured color and width draws every grid line.
            Pen _drawPen = new Pen(parameters.prm_line_color.get_Color(), parameters.prm_line_width);

            #region 横線
            PointF a = new PointF();
            PointF b = new PointF();

            a.X = 0 + _room_x;
            b.X = a.X + _width;

            // Eight horizontal lines fall at unit height times 1 to 8: the bottom of the title
            // row, then each row boundary down to the bottom of the last week row. No line is
            // drawn above the title.
            for (int row = 0; row < 8; row++)
            {
                float y = _unit_height * (row + 1) + _room_y;
                a.Y = b.Y = y;
                _Graphics.DrawLine(_drawPen, a, b);
            }
            #endregion

            #region 縦線
            // Vertical lines run from the top of the weekday row down seven rows, so the title bar
            // stays undivided.
            a.Y = _unit_height + _room_y;
            b.Y = a.Y + _unit_height * 7;

            // week <= 7 draws eight lines: the left edge plus the right edge of each of the seven
            // columns.
            for (int week = 0; week <= 7; week++)
            {
                float x = _unit_width * week + _room_x;
                a.X = b.X = x;
                _Graphics.DrawLine(_drawPen, a, b);
            }
            #endregion

            _drawPen.Dispose();
        }

        /// <summary>
        /// 座標から日付情報を取得する
        /// </summary>
        /// <param name="pos">座標</param>
        /// <returns>日付情報</returns>
        public CalendarDateInfo get_info(Point pos)
        {
            // kind selects the block in _infos and stays 0 in single-month mode.
            int kind = 0;
            int x = pos.X - (int)_room_x;
            int y = pos.Y - (int)_room_y;
            if (_multi_month == 1)      //水平
            {
                // The band index comes from integer division by the band height, and the remainder
                // gives y inside that band. Example: _height0 200 and pos.Y 450 give kind 2 and y
                // = 50 minus the margin.
                kind = pos.Y / (int)_height0;
                y = pos.Y % (int)_height0 - (int)_room_y;
            }
            else if (_multi_month == 2) //垂直
            {
                // Mode 2 does the same along x, using the column width.
                kind = pos.X / (int)_width0;
                x = pos.X % (int)_width0 - (int)_room_x;
            }
            // Casting to int truncates toward zero, so a point less than one cell to the left of
            // the grid still maps to column 0.
            int col = (int)((x) / _unit_width);
            // Subtracting 2 drops the title and weekday rows, so day rows become 0 to 5 and the
            // label row becomes -1.
            int row = (int)((y) / _unit_height) - 2;

            if (col >= 0 && col < 7 && row >= 0 && row < 6)
            {
                // A day cell returns the stored grid entry of its block.
                return _infos[kind][row, col];
            }
            else if (row == -1 && col >= 0 && col < 7)
            {
                // The weekday label row returns a new CalendarDateInfo built from the English
                // weekday name for that column; the title row and any point outside the grid
                // return null.
                return new CalendarDateInfo(parameters.dow_name_english[col]);
            }
            else
            {
                return null;
            }
        }
    }
}
