namespace TableClock.view
{
    using System.Drawing;

    /// <summary>
    /// ストップウォッチｚ表示処理のための各関数への窓口となるクラス
    /// </summary>
    internal class StopWatch
    {
        /// <summary>
        /// 背景画像
        /// </summary>
        private Bitmap _back_bitmap;
        /// <summary>
        /// 時針画像
        /// </summary>
        private Bitmap _hour_hand_bitmap;
        /// <summary>
        /// 分針画像
        /// </summary>
        private Bitmap _minute_hand_bitmap;
        /// <summary>
        /// 秒針画像
        /// </summary>
        private Bitmap _second_hand_bitmap;
        /// <summary>
        /// 原点座標
        /// </summary>
        private Point _org_point;
        /// <summary>
        /// 秒針の中心の座標
        /// </summary>
        private Point _center_second;
        /// <summary>
        /// 時針の中心の座標
        /// </summary>
        private Point _center_hour;
        /// <summary>
        /// 時計本体上の時針の回転中心
        /// </summary>
        private Point _center_of_hand_hour;
        /// <summary>
        /// 時計本体上の分針の回転中心
        /// </summary>
        private Point _center_of_hand_minute;
        /// <summary>
        /// 時計本体上の秒針の回転中心
        /// </summary>
        private Point _center_of_hand_second;
        /// <summary>
        /// 時刻表示位置
        /// </summary>
        private Point _point_of_draw_time;
        /// <summary>
        /// 1時間・1分のミリ秒数
        /// </summary>
        private long _hour_0 = 3600000, _minute_0 = 60000;
        /// <summary>
        /// 時針の角度
        /// </summary>
        private float _hour_angle;
        /// <summary>
        /// 分針の角度
        /// </summary>
        private float _minute_angle;
        /// <summary>
        /// 秒針の角度
        /// </summary>
        private float _second_angle;
        /// <summary>
        /// グラフィック
        /// </summary>
        private Graphics _Graphics;
        /// <summary>
        /// 現在の時間
        /// </summary>
        private string _disp_now;

        #region 時刻表示用
        /// <summary>
        /// フォント
        /// </summary>
        private Font _drawFont;
        /// <summary>
        /// 色
        /// </summary>
        private SolidBrush _drawBrush;
        /// <summary>
        /// 文字配置
        /// </summary>
        private StringFormat _drawFormat;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="g">グラフィック</param>
        public StopWatch(Graphics g)
        {
            Point pos = new Point(0, 0);

            // The artwork coordinates below are in a 105 × 130 design space, and the output width
            // is fixed at 250. The height keeps that ratio: 250 / 105 × 130 ≈ 309.5, rounded to
            // 310.
            float width0 = 105;		//この時計描画用のコレルドロー上の原画像の大きさ
            float height0 = 130;
            float width = 250;		//引数で指定された描画エリアの大きさ
            float height = (float)(System.Math.Round(width / width0 * height0));

            //出力サイズの調整（出力サイズが画像に対して大きすぎる場合等）
            Size clock_range = new Size((int)width, (int)height);

            _Graphics = g;

            //背景,針の画像の読み込み,拡大縮小,原点取得
            Image img_file = Image.FromFile("Resources/back.png");

            Size back_size = img_file.Size;							//原画像の大きさ
            Size clock_size = clock_range;								//適用するサイズ

            //サイズの調整
            float rate_x = (float)clock_size.Width / back_size.Width;		//出力エリアにうまくはまるように調整
            float rate_y = (float)clock_size.Height / back_size.Height;

            float resizeFactor = 1;
            int draw_width, draw_height;
            float actual_rate;
            // The smaller of the two ratios is used so the whole background fits inside
            // clock_range without stretching.
            if (rate_x < rate_y)
            {	//横に長い場合
                resizeFactor = rate_x;
                // The image size is divided by the design size, so design coordinates convert to
                // image pixels before resizeFactor scales them to the output.
                actual_rate = back_size.Width / width0;
                draw_width = clock_size.Width;
                draw_height = (int)(System.Math.Round(back_size.Height * rate_x));
            }
            else
            {
                resizeFactor = rate_y;
                actual_rate = back_size.Height / height0;
                draw_width = (int)(System.Math.Round(back_size.Width * rate_y));
                draw_height = clock_size.Height;
            }

            Size draw_size = new Size(draw_width, draw_height);

            _back_bitmap = new Bitmap(img_file, draw_size);							//背景

            img_file.Dispose();

            // The background is centred in the output area along whichever axis has space left
            // over.
            _org_point = new Point(pos.X + (int)((clock_size.Width - draw_size.Width) * 0.5),
                pos.Y + (int)((clock_size.Height - draw_size.Height) * 0.5));						//出力エリア内での含める場合のはしっこで

            _hour_hand_bitmap = getBitmapByScale(Image.FromFile("Resources/hour_hand.png"), resizeFactor);
            _minute_hand_bitmap = getBitmapByScale(Image.FromFile("Resources/minute_hand.png"), resizeFactor);
            _second_hand_bitmap = getBitmapByScale(Image.FromFile("Resources/second_hand.png"), resizeFactor);
            // All anchor points are in design units. For example, (52.5, 75) becomes pixels
            // through actual_rate × resizeFactor.
            _center_second = mapping_corel2graph(52.5f, 75, actual_rate, resizeFactor);
            _center_hour = mapping_corel2graph(52.5f, 55, actual_rate, resizeFactor);
            _point_of_draw_time = mapping_corel2graph(52.5f, 5, actual_rate, resizeFactor);
            _center_of_hand_hour = mapping_corel2graph(3, 12, actual_rate, resizeFactor);
            _center_of_hand_minute = mapping_corel2graph(0.84f, 50, actual_rate, resizeFactor);
            _center_of_hand_second = mapping_corel2graph(3, 50, actual_rate, resizeFactor);

            //フォントの設定
            _drawFont = new Font("メオリオ", 20, FontStyle.Bold);
            _drawBrush = new SolidBrush(Color.Blue);
            _drawFormat = new StringFormat();
            _drawFormat.Alignment = StringAlignment.Center;
        }

        /// <summary>
        /// マッピング
        /// </summary>
        /// <param name="x">横座標</param>
        /// <param name="y">縦座標</param>
        /// <param name="ratio">レシオ</param>
        /// <param name="scale">スケール</param>
        /// <returns>座標</returns>
        private Point mapping_corel2graph(float x, float y, float ratio, float scale)
        {
            return new Point((int)(System.Math.Round(x * ratio * scale)),
                (int)(System.Math.Round(y * ratio * scale)));
        }

        /// <summary>
        /// 画像を拡大・縮小して得る
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="scale">スケール</param>
        /// <returns>拡大・縮小画像</returns>
        private Bitmap getBitmapByScale(Image img, float scale)
        {
            Size draw_size = new Size((int)(System.Math.Round(img.Width * scale)),
                (int)(System.Math.Round(img.Height * scale)));

            Bitmap bitmap = new Bitmap(img, draw_size);
            img.Dispose();

            return bitmap;
        }

        /// <summary>
        /// 表示する
        /// </summary>
        public void draw()
        {
            _Graphics.DrawImage(_back_bitmap, _org_point);      //背景図の描画

            //針描画
            draw_hand_of_watch(_hour_hand_bitmap, add_Point(_org_point, 1, _center_hour), _center_of_hand_hour, _hour_angle);
            // The minute hand turns about _center_second, not _center_hour.
            draw_hand_of_watch(_minute_hand_bitmap, add_Point(_org_point, 1, _center_second), _center_of_hand_minute, _minute_angle);
            draw_hand_of_watch(_second_hand_bitmap, add_Point(_org_point, 1, _center_second), _center_of_hand_second, _second_angle);

            Draw_Time_String(_disp_now, add_Point(_org_point, 1, _point_of_draw_time));
        }

        /// <summary>
        /// 時間の文字列を描画する
        /// </summary>
        /// <param name="str_in">表示する時間</param>
        /// <param name="pos">描画する位置</param>
        private void Draw_Time_String(string str_in, Point pos)
        {
            // The hands leave a rotated transform behind, so it is reset before the text is placed
            // in untransformed coordinates.
            _Graphics.ResetTransform();
            _Graphics.DrawString(str_in, _drawFont, _drawBrush, pos.X, pos.Y, _drawFormat);
        }

        /// <summary>
        /// 指定の針の中心、角度、針の大きさを描く関数
        /// </summary>
        /// <param name="bmp">画像</param>
        /// <param name="center">中心</param>
        /// <param name="hand">回転中心</param>
        /// <param name="angle_in">角度</param>
        private void draw_hand_of_watch(Bitmap bmp, Point center, Point hand, float angle_in)
        {
            // Each hand starts from an identity transform, so earlier rotations do not add up.
            _Graphics.ResetTransform();
            _Graphics.TranslateTransform(center.X, center.Y);
            _Graphics.RotateTransform(angle_in);
            // The hand image is offset by its own pivot, so the pivot lands on the dial centre and
            // the image rotates around it.
            _Graphics.DrawImage(bmp, -hand.X, -hand.Y);
        }

        /// <summary>
        /// ２つの座標を加算する
        /// </summary>
        /// <param name="a">座標</param>
        /// <param name="sign">符号</param>
        /// <param name="b">座標</param>
        /// <returns>座標</returns>
        private Point add_Point(Point a, int sign, Point b)
        {
            return new Point(a.X + (sign * b.X), a.Y + (sign * b.Y));
        }

        /// <summary>
        /// タイマー用に時間の変換と示度の設定をする関数
        /// </summary>
        /// <param name="time_now">現在時刻</param>
        public void set_time(long time_now)
        {
            long hour, rest;//ms→h,m,s

            // The input is in milliseconds: 3,723,000 ms gives 1 h, 2 min and 3 s, displayed as
            // "01:02:03".
            hour = time_now / _hour_0;  //h
            rest = time_now % _hour_0;

            long minute = rest / _minute_0;	//m
            rest = rest % _minute_0;

            long second = rest / 1000;

            // D2 pads only to two digits. 100 hours or more prints three digits.
            _disp_now = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);

            //各針角度
            // The hour hand moves on a dial with 10 positions of 36° each, so 13 hours gives 3 and
            // 108°.
            // The arithmetic is integer arithmetic on longs. The hands jump in whole steps: 6° per
            // minute or second, so 45 s gives 270°.
            _hour_angle = hour % 10 * 360 / 10;   //0-9
            _minute_angle = minute * 360 / 60;
            _second_angle = second * 360 / 60;
        }

        /// <summary>
        /// リソースの開放
        /// </summary>
        public void free_resource()
        {
            _back_bitmap.Dispose();
            _hour_hand_bitmap.Dispose();
            _minute_hand_bitmap.Dispose();
            _second_hand_bitmap.Dispose();

            _drawFont.Dispose();
            _drawBrush.Dispose();
            _drawFormat.Dispose();

            // This also disposes the Graphics passed to the constructor. The instance cannot draw
            // after this call.
            _Graphics.Dispose();
        }

        /// <summary>
        /// 現在の時間を取得する
        /// </summary>
        /// <returns>時間</returns>
        public string get_disp_now()
        {
            return _disp_now;
        }
    }
}
