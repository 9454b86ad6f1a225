/*
 * Draws an analog table clock by painting a background image and then three hand bitmaps, each
 * rotated about the clock center. set_display_object_attribute loads the images, either from a
 * model directory named by a TableClockModel or from fixed resource files. It scales them to the
 * drawing area and converts pivot coordinates from source-drawing units to pixels; both
 * constructors just call it. set_time turns a DateTime into hand angles, and draw paints with the
 * stored Graphics, so set_time or draw(DateTime) has to run before the hands show a time. The
 * instance owns the Graphics and bitmaps until free_resource releases them.
 */
namespace TableClock.view
{
    using System.Drawing;
    using global::TableClock.model;

    /// <summary>
    /// 置時計表示処理のための各関数への窓口となるクラス
    /// </summary>
    internal class TableClock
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
        private PointF _org_point;
        /// <summary>
        /// 時計本体の中心
        /// </summary>
        private PointF _center_clock;
        /// <summary>
        /// 時計本体上の時針の回転中心
        /// </summary>
        private PointF _center_of_hand_hour;
        /// <summary>
        /// 時計本体上の分針の回転中心
        /// </summary>
        private PointF _center_of_hand_minute;
        /// <summary>
        /// 時計本体上の秒針の回転中心
        /// </summary>
        private PointF _center_of_hand_second;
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

        #region constructors
        /// <summary>
        /// コンストラクタ（ファイル指定）
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="range">表示範囲</param>
        /// <param name="model_dir">モデルディレクトリ</param>
        /// <param name="clock">置時計モデル</param>
        public TableClock(Graphics g, Size range, string model_dir, TableClockModel clock)
        {
            set_display_object_attribute(g, range, model_dir, clock);
        }

        /// <summary>
        /// コンストラクタ（デフォルト）
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="range">表示範囲</param>
        public TableClock(Graphics g, Size range)
        {
            set_display_object_attribute(g, range);
        }
        #endregion

        /// <summary>
        /// 表示用処理を設定する（ファイル指定）
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="range">表示範囲</param>
        /// <param name="model_dir">モデルディレクトリ</param>
        /// <param name="clock">置時計モデル</param>
        public void set_display_object_attribute(Graphics g, Size range, string model_dir, TableClockModel clock)
        {
            // Reconfiguring first releases the previous images and Graphics. The Graphics from the
            // earlier call is disposed here, unless the caller passes the same object again.
            if (_Graphics == g) _Graphics = null;
            free_resource();

            // From here the instance owns this Graphics, and the next reconfiguration or
            // free_resource disposes it.
            _Graphics = g;

            string clock_bmp_file, hour_hand_bmp_file, minute_hand_bmp_file, second_hand_bmp_file;

            // Each image path joins the model directory and a file name from the model with the
            // platform separator.
            clock_bmp_file = model_dir + System.IO.Path.DirectorySeparatorChar + clock.body;
            hour_hand_bmp_file = model_dir + System.IO.Path.DirectorySeparatorChar + clock.hour_hand;
            minute_hand_bmp_file = model_dir + System.IO.Path.DirectorySeparatorChar + clock.minute_hand;
            second_hand_bmp_file = model_dir + System.IO.Path.DirectorySeparatorChar + clock.second_hand;

            PointF pos = new PointF(0, 0);			//出力する位置（描画エリアの左上）
            // width_corel is the background's width in source-drawing units, the units of the
            // model's center and pivot coordinates.
            float width0 = clock.width_corel;		//この時計描画用のコレルドロー上の原画像の大きさ
            float width = range.Width;				//引数で指定された描画エリアの大きさ
            float height = range.Height;

            SizeF disp = new SizeF(width, height);	//表示エリアサイズ
            Image img_file = Image.FromFile(clock_bmp_file);
            SizeF clock_size = img_file.Size;						//原画像の大きさ

            //サイズの調整
            float resizeFactor = disp.Width / clock_size.Width;		//出力エリアにうまくはまるように調整	
            // actualrate_fact converts drawing units to source-image pixels, and resizeFactor
            // (display width over image width) converts source pixels to display pixels; their
            // product maps model coordinates to the screen. Example: an image 230 wide,
            // width_corel 115 and a range 460 wide give 2 and 2, so a center at 57.5 lands at 230.
            float actualrate_fact = clock_size.Width / width0;
            // The background is stretched to the exact range on both axes, so its aspect ratio can
            // change, while the hands are scaled by the width factor only.
            Size resize_size = new Size((int)(System.Math.Round(disp.Width)), (int)(System.Math.Round(disp.Height)));

            _back_bitmap = new Bitmap(img_file, resize_size);							//背景
            img_file.Dispose();

            // The background is drawn from the top-left corner of the Graphics.
            _org_point = new PointF(pos.X, pos.Y);									//出力エリア内での含める場合のfはしっこで

            // The hands use the same width-based factor, so they stay in horizontal proportion to
            // the background.
            _hour_hand_bitmap = getBitmapByScale(Image.FromFile(hour_hand_bmp_file), resizeFactor);				//時針
            _minute_hand_bitmap = getBitmapByScale(Image.FromFile(minute_hand_bmp_file), resizeFactor);			//分針
            _second_hand_bitmap = getBitmapByScale(Image.FromFile(second_hand_bmp_file), resizeFactor);			//秒針

            // The clock center is where each hand's pivot is placed; the three hand centers are
            // pivot points inside each hand bitmap.
            _center_clock = mapping_corel2graph(clock.center_clock_x, clock.center_clock_y, actualrate_fact, resizeFactor);
            _center_of_hand_hour = mapping_corel2graph(clock.center_hour_hand_x, clock.center_hour_hand_y, actualrate_fact, resizeFactor);
            _center_of_hand_minute = mapping_corel2graph(clock.center_minute_hand_x, clock.center_minute_hand_y, actualrate_fact, resizeFactor);
            _center_of_hand_second = mapping_corel2graph(clock.center_second_hand_x, clock.center_second_hand_y, actualrate_fact, resizeFactor);
        }

        /// <summary>
        /// 表示用処理を設定する（デフォルト）
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="range">表示範囲</param>
        public void set_display_object_attribute(Graphics g, Size range)
        {
            // As in the file-based overload, clearing the field first keeps a Graphics that is
            // passed in again alive through free_resource.
            if (_Graphics == g) _Graphics = null;
            free_resource();

            _Graphics = g;

            // Fixed image paths, resolved relative to the current working directory.
            string clock_bmp_file = "Resources/back_tableclock14.png";
            string hour_hand_bmp_file = "Resources/hour_hand_tableclock14.png";
            string minute_hand_bmp_file = "Resources/minute_hand_tableclock14.png";
            string second_hand_bmp_file = "Resources/second_hand_tableclock07.png";

            PointF pos = new PointF(0, 0);			//出力する位置（描画エリアの左上）
            // 115 is the background width in source-drawing units; the coordinates passed to
            // mapping_corel2graph below use the same units.
            float width0 = 115;						//この時計描画用のコレルドロー上の原画像の大きさ（背景画像）
            float width = range.Width;				//引数で指定された描画エリアの大きさ
            float height = range.Height;

            SizeF disp = new SizeF(width, height);	//表示エリアサイズ
            Image img_file = Image.FromFile(clock_bmp_file);
            SizeF clock_size = img_file.Size;						//原画像の大きさ

            //サイズの調整
            float resizeFactor = disp.Width / clock_size.Width;		//出力エリアにうまくはまるように調整	
            float actualrate_fact = clock_size.Width / width0;
            Size resize_size = new Size((int)(System.Math.Round(disp.Width)), (int)(System.Math.Round(disp.Height)));

            _back_bitmap = new Bitmap(img_file, resize_size);							//背景
            img_file.Dispose();

            // disp is built from width and height, so both offsets are zero and the origin equals
            // pos.
            _org_point = new PointF(pos.X + (disp.Width - width) * 0.5f, pos.Y + (disp.Height - height) * 0.5f);		//出力エリア内での含める場合のfはしっこで

            _hour_hand_bitmap = getBitmapByScale(Image.FromFile(hour_hand_bmp_file), resizeFactor);					//時針
            _minute_hand_bitmap = getBitmapByScale(Image.FromFile(minute_hand_bmp_file), resizeFactor);				//分針
            _second_hand_bitmap = getBitmapByScale(Image.FromFile(second_hand_bmp_file), resizeFactor);				//秒針

            // 57.5 is half of the 115-unit width and serves as the clock center on both axes; the
            // next three are the pivot points inside each hand image.
            _center_clock = mapping_corel2graph(57.5f, 57.5f, actualrate_fact, resizeFactor);
            _center_of_hand_hour = mapping_corel2graph(3.5f, 31.971f, actualrate_fact, resizeFactor);
            _center_of_hand_minute = mapping_corel2graph(3, 45.884f, actualrate_fact, resizeFactor);
            _center_of_hand_second = mapping_corel2graph(1.766f, 46.532f, actualrate_fact, resizeFactor);
        }
        
        /// <summary>
        /// マッピング
        /// </summary>
        /// <param name="x">横座標</param>
        /// <param name="y">縦座標</param>
        /// <param name="ratio">レシオ</param>
        /// <param name="scale">スケール</param>
        /// <returns>座標</returns>
        private PointF mapping_corel2graph(float x, float y, float ratio, float scale)
        {
            // Both factors scale each axis alike, and the result stays fractional for PointF
            // drawing.
            return new PointF(x * ratio * scale, y * ratio * scale);
        }

        /// <summary>
        /// 画像を拡大・縮小して得る
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="scale">スケール</param>
        /// <returns>拡大・縮小画像</returns>
        private Bitmap getBitmapByScale(Image img, float scale)
        {
            // Width and height are each rounded to whole pixels after scaling.
            Size resize_size = new Size((int)(System.Math.Round(img.Width * scale)),
                (int)(System.Math.Round(img.Height * scale)));

            Bitmap bitmap = new Bitmap(img, resize_size);
            // The source image is disposed here, so callers pass a freshly loaded image and keep
            // only the returned bitmap.
            img.Dispose();

            return bitmap;
        }

        /// <summary>
        /// 表示
        /// </summary>
        public void draw()
        {
            // The transform is reset because draw_hand_of_watch leaves the last hand's rotation in
            // place.
            _Graphics.ResetTransform();
            _Graphics.DrawImage(_back_bitmap, _org_point);		//置き時計の描画

            //各針を描く
            draw_hand_of_watch(_hour_hand_bitmap, add_Point(_org_point, 1, _center_clock), _center_of_hand_hour, _hour_angle);
            // All hands share the clock center as their anchor and are drawn hour, minute, second,
            // so the second hand ends up on top.
            draw_hand_of_watch(_minute_hand_bitmap, add_Point(_org_point, 1, _center_clock), _center_of_hand_minute, _minute_angle);
            draw_hand_of_watch(_second_hand_bitmap, add_Point(_org_point, 1, _center_clock), _center_of_hand_second, _second_angle);
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="time_now">時間</param>
        public void draw(System.DateTime time_now)
        {
            // Angles are updated before painting so the hands match time_now.
            set_time(time_now);
            draw();
        }

        /// <summary>
        /// 指定の針の中心、角度、針の大きさを描く関数
        /// </summary>
        /// <param name="bmp">画像</param>
        /// <param name="center">中心</param>
        /// <param name="hand">回転中心</param>
        /// <param name="angle_in">角度</param>
        private void draw_hand_of_watch(Bitmap bmp, PointF center, PointF hand, float angle_in)
        {
            // Reset, translate to the anchor, then rotate, so the rotation turns about the anchor;
            // drawing at minus the pivot puts the pivot exactly on the anchor. Positive angles
            // turn clockwise on screen.
            _Graphics.ResetTransform();
            _Graphics.TranslateTransform(center.X, center.Y);
            _Graphics.RotateTransform(angle_in);
            _Graphics.DrawImage(bmp, -hand.X, -hand.Y);
        }

        /// <summary>
        /// ２つの座標を加算する
        /// </summary>
        /// <param name="a">座標</param>
        /// <param name="sign">符号</param>
        /// <param name="b">座標</param>
        /// <returns>座標</returns>
        private PointF add_Point(PointF a, int sign, PointF b)
        {
            // sign chooses addition or subtraction of b; every caller here passes 1.
            return new PointF(a.X + (sign * b.X), a.Y + (sign * b.Y));
        }

        /// <summary>
        /// 本当の時刻を置時計の針の角度に変換する
        /// </summary>
        /// <param name="time_now">現在時刻</param>
        public void set_time(System.DateTime time_now)
        {
            // Hours fold into 0 to 11 for a 12-hour dial.
            int num = time_now.Hour;
            if (num >= 12) num = num - 12;

            // 30° per hour plus 0.5° per minute, 6° per minute plus 0.1° per second, and 6° per
            // second. Example: 15:40:30 gives hour 3, so the hour hand is at 110°, the minute hand
            // at 243° and the second hand at 180°.
            _hour_angle = num * 30 + time_now.Minute * 0.5f;
            _minute_angle = time_now.Minute * 6 + time_now.Second * 0.1f;
            _second_angle = time_now.Second * 6;
        }

        /// <summary>
        /// リソースの開放
        /// </summary>
        public void free_resource()
        {
            // Each resource is checked for null, so this also runs before the first configuration
            // and when only some resources were set.
            if (_Graphics != null)
            {
                _Graphics.Dispose();
            }
            if (_back_bitmap != null)
            {
                _back_bitmap.Dispose();
            }
            if (_hour_hand_bitmap != null)
            {
                _hour_hand_bitmap.Dispose();
            }
            if (_minute_hand_bitmap != null)
            {
                _minute_hand_bitmap.Dispose();
            }
            if (_second_hand_bitmap != null)
            {
                _second_hand_bitmap.Dispose();
            }
        }
    }
}
