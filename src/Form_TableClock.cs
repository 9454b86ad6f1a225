/*
 * Runs a borderless desktop clock window that can be circular or rectangular. The constructor
 * loads saved size, position, model and window flags from the registry and prepares the database
 * tables and model files; Load then applies those values, builds the clock view and starts a
 * one-second timer that redraws the clock. That tick also starts a one-minute alarm timer at the
 * first second-59 it sees, and reopens the calendar just after midnight. The context menu opens
 * companion windows, mostly one at a time via their fields, and toggles size, topmost and startup
 * options. Closing the form writes the current state back for the next launch.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_TableClock : Form
    {
        /// <summary>
        /// The drawing object for the current model; it is freed and rebuilt by redraw whenever
        /// size or model changes.
        /// </summary>
        view.TableClock _clock;
        enum shape_def
        {
            circle,
            rectangle
        }
        /// <summary>
        /// Chooses the clipping region in OnResize: an ellipse for circle, the full window for
        /// rectangle.
        /// </summary>
        shape_def _shape = shape_def.circle;
        bool _is_Size_fixed = true;      // trueの場合はサイズ固定
        public String _model_dir;               // XMLファイルが存在するディレクトリPATH
        public String _model_id;                // 使用するモデルのID
        /// <summary>
        /// Set by set_shape from the model's height_corel/width_corel; for example 1.0 and 1.5 give
        /// 1.5, so a 200-wide clock becomes 300 high after a resize.
        /// </summary>
        float _aspect_ratio = 1.0f;             // 高さと幅の比率（高さ/幅）

        Boolean _is_form_calendar;
        Boolean _is_form_datetime;
        public Form_calendar _form_calendar;

        Form_DateTime _form_datetime;
        public Form_Setting _form_setting;
        public Form_Alarm _form_Alarm;

        /// <summary>
        /// Client size from the registry, applied in initialize and updated in ResizeEnd after
        /// clamping.
        /// </summary>
        Size _ClientSize_value;
        Int32 _Location_X, _Location_Y;

        Boolean _is_TopMost;
        /// <summary>
        /// Stays false until timer1_Tick sees second 59 and starts timer_alarm; after that the tick
        /// stops trying.
        /// </summary>
        Boolean _is_timer_alarm_start;
        public dynamic _Record_mente;

        /// <summary>
        /// Client-area point where the left button went down; MouseMove measures drag distance from
        /// it.
        /// </summary>
        Point mousePoint;
        public Form_Timer _Form_Timer;

        public Form_TableClock()
        {
            // read_registry must run before Load, because initialize positions and sizes the form
            // from the values it reads.
            InitializeComponent();
            read_registry();
            create_new_db();            // DBファイルがなければ作成する
            // Must follow create_new_db, which creates the target directory that the copy checks
            // for the model XML file.
            copy_resources();           // 解像度データを検索できるように解像度データをコピーする。既にコピー済みの場合は何もしない。
        }
        private void Form_TableClock_Load(object sender, EventArgs e)
        {
            // Child windows are opened after initialize, since initialize resets their fields to
            // null.
            initialize();
            if (_is_form_calendar)
            { show_form_calendar(); }
            if (_is_form_datetime)
            { show_form_datetime(); toolStripMenuItem_DateTime.Checked = true; }
        }
        private void initialize()
        {
            DoubleBuffered = true;      // ちらつき防止
            TopMost = _is_TopMost;
            toolStripMenuItem_TopMost.Checked = _is_TopMost;
            _form_setting = null;
            _form_Alarm = null;
            _form_datetime = null;
            _form_calendar = null;
            _is_Size_fixed = true;       // サイズ等がいじれない状態でスタート
            FormBorderStyle = FormBorderStyle.None;
            _is_timer_alarm_start = false;

            // Location is set before ClientSize so the saved top-left corner is kept.
            Location = new System.Drawing.Point(_Location_X, _Location_Y);
            ClientSize = new System.Drawing.Size(_ClientSize_value.Width, _ClientSize_value.Height);

            // Builds the clock and applies the clipping region before the first tick draws.
            redraw();

            // 1000=1秒
            timer1.Interval = 1000;     //タイマーイベントの間隔を指定（単位：ms）
            timer_alarm.Interval = 1000 * 60;// 1分

            constants.wait_for_just_time(); // 次の秒になるまで最大で1秒待つ
            // Per the wait above, each tick lands shortly after a whole second, so the displayed
            // seconds change in step with the clock.
            timer1.Start();   // タイマーはバックグラウンドで動いている限りは常に処理が走っているのでここでスタートさせる

            label_size.Visible = false;
        }
        public void redraw()
        {
            // Releases the previous view's resources before a new one replaces it.
            if (_clock != null)
            {
                _clock.free_resource();
            }
            create_TableClock();
            // Reapplies the clipping region, since create_TableClock may have switched the shape
            // or changed ClientSize.
            OnResize(null); // ここで位置調整実行
        }
        private void create_TableClock()
        {
            // A model ID of "-1" selects the built-in clock without reading the XML. A model that
            // is not found in the XML falls back to the same clock, which is a circle of ratio 1.
            if (_model_id.Equals("-1"))
            {
                set_shape(new model.TableClockModel() { shape = "circle", width_corel = 1f, height_corel = 1f });
                _clock = new view.TableClock(this.CreateGraphics(), ClientSize);    // 標準の時計
                return;
            }

            // The model is looked up by ID in the XML file under _model_dir; the same directory is
            // passed to the view.
            model.TableClockModel model_clock = model.handle.get_model_clock(_model_dir + constants._model_xml_file, _model_id);
            if (model_clock != null)
            {
                set_shape(model_clock);
                _clock = new view.TableClock(this.CreateGraphics(), ClientSize, _model_dir, model_clock);
            }
            else
            {
                set_shape(new model.TableClockModel() { shape = "circle", width_corel = 1f, height_corel = 1f });
                _clock = new view.TableClock(this.CreateGraphics(), ClientSize);   // 標準の時計
            }
        }
        private void set_shape(model.TableClockModel model_clock)
        {
            shape_def before_shape = _shape;
            _shape = shape_def.circle;
            // Any shape text other than "rectangle" is treated as a circle.
            if (model_clock.shape.Equals("rectangle"))
            {
                _shape = shape_def.rectangle;
            }
            _aspect_ratio = model_clock.height_corel / model_clock.width_corel;

            // The height is recomputed only when the shape kind changes; a new model of the same
            // shape keeps its current size until the next ResizeEnd.
            if (_shape != before_shape)
            {
                ClientSize = new System.Drawing.Size(ClientSize.Width, (int)(ClientSize.Width * _aspect_ratio));
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Checked on every tick until start_timer_alarm succeeds.
            if (!_is_timer_alarm_start)
            { start_timer_alarm(); }

            _clock.draw(DateTime.Now);
            // Checked every second so the calendar can be rebuilt at the start of a new day.
            redraw_calendar();
        }
        private void redraw_calendar()
        {
            if (_form_calendar == null)
            { return; }

            // During 00:00:00 through 00:00:02, each one-second tick closes the calendar and opens
            // a new one for the new date.
            if (DateTime.Now.Hour == 0)
            {
                if (DateTime.Now.Minute == 0)
                {
                    if (DateTime.Now.Second >= 0)
                    {
                        if (DateTime.Now.Second <= 2)
                        {// 0時台の0-2秒の間に処理する
                            _form_calendar.Close();
                            show_form_calendar();
                        }
                    }
                }
            }
        }
        private void start_timer_alarm()        // アラームタイマーを1分後のスタートさせる
        {
            // Only second 59 passes this test; with one-second ticks it is met within the first
            // minute, and the 60-second interval puts each alarm check near the end of a minute.
            if (DateTime.Now.Second > 58)
            {
                timer_alarm.Start();
                _is_timer_alarm_start = true;
            }
        }
        private void Form_TableClock_Paint(object sender, PaintEventArgs e)
        {
            // Repaints with the current time, so a covered or restored window is drawn at once
            // rather than on the next tick.
            _clock.draw(DateTime.Now);
        }
        /// <summary>
        /// ウィンドウのサイズ変更が行われたら呼ばれる。まだリサイズ処理OVERRIDEは見つかっていないので苦肉の替策。
        /// 　ClientSize_Changedイベントに対する対応では都合が悪い（コスト）
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The region is rebuilt on every resize so the visible shape follows the new size.
            GraphicsPath drawArea_path = new GraphicsPath();
            if (_is_Size_fixed)
            {
                if (_shape == shape_def.circle)
                {
                    // The ellipse is centred inside the outer bounds; with no border Width equals
                    // ClientSize.Width, so a 234×234 client gives an arc from (0,0) of size
                    // 234×234.
                    Single x = (Width - ClientSize.Width) * 0.5f;
                    Single y = (Height - ClientSize.Height) * 0.5f;
                    drawArea_path.AddArc(x, y, ClientSize.Width, ClientSize.Height, 0, 360f);        // 円の描画領域
                }
                else
                {
                    drawArea_path.AddRectangle(new RectangleF(0f, 0f, Width, Height)); // 矩形描画領域
                }
            }
            else
            {
                // While sizable, the whole window including its border stays visible so it can be
                // grabbed and resized.
                drawArea_path.AddRectangle(new RectangleF(0f, 0f, Width, Height)); // 矩形描画領域
            }

            // Region takes ownership of its own copy of the path data, so the path can be disposed
            // right after.
            Region = new Region(drawArea_path);
            drawArea_path.Dispose();
        }

        private void Form_TableClock_ResizeBegin(object sender, EventArgs e)
        {
            label_size.Visible = true;
        }
        private void Form_TableClock_Resize(object sender, EventArgs e)    // リサイズ中
        {
            Form form = (Form)sender;
            // The label shows the height that ResizeEnd will apply, not the current height, as the
            // user drags only the width.
            Int32 h = (Int32)(form.Size.Width * _aspect_ratio);
            label_size.Text = String.Format("{0} X {1}", form.Size.Width, h);   // リサイズ中はサイズのみを変更される
        }
        private void Form_TableClock_ResizeEnd(object sender, EventArgs e)
        {
            label_size.Visible = false;
            if (_clock == null)
            { return; }

            // The outer width becomes the new client width; for example with ratio 1.0 a drag to
            // 150 gives a 150×150 client, unless 150 is outside the constants' min and max, in
            // which case the limit is used.
            Int32 size = ((Form)sender).Size.Width;     // リサイズ中はサイズのみを変更されるがリサイズ終了後はサイズが常に円形になるようにする
            if (size < constants.ClientSize_Min_cvalue)
            { size = constants.ClientSize_Min_cvalue; }     // 最小値制限
            else if (size > constants.ClientSize_Max_cvalue)
            { size = constants.ClientSize_Max_cvalue; }     // 最大値制限

            _ClientSize_value.Width = size;
            _ClientSize_value.Height = (Int32)(size * _aspect_ratio);
            ClientSize = new Size(_ClientSize_value.Width, _ClientSize_value.Height);     // 円形にする
            // Rebuilds the clock so it is drawn for the new ClientSize.
            redraw();
        }

        /// <summary>
        /// With CheckOnClick set, Checked already holds the new state when Click fires. Checked
        /// means sizable, so _is_Size_fixed becomes false.
        /// </summary>
        private void SToolStripMenuItem_Size_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (sender as ToolStripMenuItem);
            if (toolStripMenuItem.Checked)
            {// サイズ変更可の状態
                _is_Size_fixed = false;
                FormBorderStyle = FormBorderStyle.Sizable;
            }
            else
            {// サイズ変更不可のサイズ固定状態
                _is_Size_fixed = true;
                FormBorderStyle = FormBorderStyle.None;    // フォーム形状を無しにする
            }
            // Applies the region for the new state: the clipped shape when fixed, the full
            // bordered window when sizable.
            OnResize(null);
        }

        private void toolStripMenuItem_DateTime_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked, so checked means the user just asked for
            // the window to open.
            if ((sender as ToolStripMenuItem).Checked)
            {
                show_form_datetime();
            }
            else
            {
                if (_form_datetime != null)
                { _form_datetime.Close(); _form_datetime = null; }
            }
            OnResize(null);     // 位置調整実行（必要？）
        }
        private void show_form_datetime()
        {
            _form_datetime = new Form_DateTime();
            _form_datetime.TopMost = _is_TopMost;
            _form_datetime._parent_form = this;
            // Passes this form and a bottom-centre position to the date window.
            _form_datetime._form_position = Form_DateTime.form_position.Center_Bottom;
            _form_datetime.Show();
        }
        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Runs for both the Exit item and any other close, so the state is always saved on exit.
        /// </summary>
        private void Form_TableClock_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            timer1.Dispose();           // タイマー開放

            // write_registry also records which child windows are open, so they reopen on the next
            // start.
            write_registry();    // 終了時に現状態をセーブして次回開始時に終了時の状態で開始するようにする
            _clock.free_resource();
        }

        private void toolStripMenuItem_StopWatch_Click(object sender, EventArgs e)
        {
            // No field guards this window, so each click opens another instance.
            Form_main fm = new Form_main();
            fm.Show();
        }

        private void toolStripMenuItem_setting_Click(object sender, EventArgs e)
        {
            // Only one settings window at a time: while _form_setting is non-null, further clicks
            // do nothing.
            if (_form_setting != null)
            { return; }

            _form_setting = new Form_Setting();
            // The settings window gets the current model directory and ID plus this form as its
            // parent.
            _form_setting._model_dir = _model_dir;
            _form_setting._model_id = _model_id;
            _form_setting._form_parent = this;

            _form_setting.Show();
        }

        private void toolStripMenuItem_alarm_Click(object sender, EventArgs e)
        {
            // Single-instance guard like the settings window; the field stays set until something
            // clears it.
            if (_form_Alarm != null)
            { return; }

            _form_Alarm = new Form_Alarm();
            _form_Alarm._parent_form = this;
            _form_Alarm.Show();
        }
        private void toolStripMenuItem_TopMost_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (sender as ToolStripMenuItem);
            if (toolStripMenuItem.Checked)
            {
                set_TopMost(true);
            }
            else
            {
                set_TopMost(false);
            }
        }
        private void set_TopMost(Boolean flg)
        {
            _is_TopMost = flg;
            // Only the date window gets the new flag here; the other child windows keep theirs.
            TopMost = _is_TopMost;
            if (_form_datetime != null)
            { _form_datetime.TopMost = _is_TopMost; }
        }

        private void toolStripMenuItem_record_Click(object sender, EventArgs e)
        {
            // Single-instance guard; the field is dynamic, so members set on it are checked at run
            // time.
            if (_Record_mente == null)
            {
                _Record_mente = new Record_mente();
                _Record_mente._parent_form = this;
                _Record_mente.Show();
            }
        }

        private void Form_TableClock_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mousePoint = new Point(e.X, e.Y);
            }
        }
        private void Form_TableClock_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {// フォームは常に表示領域の範囲内にあるとして、フォームの左、上、右、下さえ現在の位置情報を取っておけば、
             // 現在マウスがあるスクリーン（モニタ）に、フォームの左上角へあるフォームを持って行くことができる
                Left += (e.X - mousePoint.X); // マウスの座標を考慮して、ドラッグ
                Top += (e.Y - mousePoint.Y);
            }
        }
        private void read_registry()
        {
            Microsoft.Win32.RegistryKey regkey;
            // CreateSubKey opens the key, or creates it on first run so all reads below fall back
            // to their defaults.
            regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.RegistryKey);
            // Values go through ToString before parsing, so both numeric and string registry
            // values are accepted.
            _ClientSize_value.Width = Convert.ToInt32(regkey.GetValue("ClientSize.Width", constants.ClientSize_default_cvalue).ToString());
            _ClientSize_value.Height = Convert.ToInt32(regkey.GetValue("ClientSize.Height", constants.ClientSize_default_cvalue).ToString());
            _Location_X = Convert.ToInt32(regkey.GetValue("Location_X", constants.Location_X_default_value).ToString());
            _Location_Y = Convert.ToInt32(regkey.GetValue("Location_Y", constants.Location_Y_default_value).ToString());
            _model_id = regkey.GetValue("model_id", constants._model_id_default).ToString();
            _model_dir = regkey.GetValue("model_dir", constants._model_default_path).ToString();
            // Topmost is stored as a number and is on only when it equals constants.onoff_on.
            Int32 onoff = Convert.ToInt32(regkey.GetValue("is_TopMost", constants.TopMost).ToString());
            _is_TopMost = false;
            if (onoff == constants.onoff_on)
            { _is_TopMost = true; }

            _is_form_calendar = Boolean.Parse(regkey.GetValue("_is_form_calendar", false).ToString());
            _is_form_datetime = Boolean.Parse(regkey.GetValue("_is_form_datetime", false).ToString());
            // Only the menu check is restored here; the Run key itself is changed only by
            // set_OS_start.
            toolStripMenuItem_OS.Checked = Boolean.Parse(regkey.GetValue("OS_start", false).ToString());
            regkey.Close();
        }
        private void write_registry()
        {
            Microsoft.Win32.RegistryKey regkey;
            regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.RegistryKey);

            regkey.SetValue("ClientSize.Width", ClientSize.Width);
            regkey.SetValue("ClientSize.Height", ClientSize.Height);
            regkey.SetValue("Location_X", Location.X);
            regkey.SetValue("Location_Y", Location.Y);
            regkey.SetValue("model_id", _model_id);
            regkey.SetValue("model_dir", _model_dir);
            Int32 onoff = constants.onoff_off;
            if (_is_TopMost)
            { onoff = constants.onoff_on; }
            regkey.SetValue("is_TopMost", onoff);

            // The flag is recomputed from whether the calendar window is open now, not from its
            // value at startup.
            _is_form_calendar = false;
            if (_form_calendar != null)
            {
                _is_form_calendar = true;                       // カレンダー起動中

                // Calendar size, position and topmost are written only while it is open; otherwise
                // the earlier values are left in place.
                regkey.SetValue("prm_calendar_window_size.Width", _form_calendar.ClientSize.Width);
                regkey.SetValue("prm_calendar_window_size.Height", _form_calendar.ClientSize.Height);
                regkey.SetValue("prm_calendar_window_location.X", _form_calendar.Location.X);
                regkey.SetValue("prm_calendar_window_location.Y", _form_calendar.Location.Y);
                regkey.SetValue("prm_calendar_window_topmost", _form_calendar.TopMost);
            }
            regkey.SetValue("_is_form_calendar", _is_form_calendar);

            _is_form_datetime = false;
            if (_form_datetime != null)
            { _is_form_datetime = true; }

            regkey.SetValue("_is_form_datetime", _is_form_datetime);
            regkey.Close();
        }
        private void create_new_db()
        {
            LoggerClass.NLogInfo("create_new_db enter ....");

            // 標準で保存ディレクトリを作成する
            System.IO.Directory.CreateDirectory(constants._model_default_path);
            // テーブルがなければ作成する
            // アラームマスタ
            create_table(db.Table_alarm._table_name, "table", db.Table_alarm._table_create_sql);
            // タイマーマスタ
            create_table(db.Table_timer._table_name, "table", db.Table_timer._table_create_sql);
            // 刻々マスタ
            create_table(db.Table_Record_master._table_name, "table", db.Table_Record_master._table_create_sql);
            // 刻々詳細
            create_table(db.Table_Record_detail._table_name, "table", db.Table_Record_detail._table_create_sql);
        }
        private void create_table(String table_name, String type, String sql)
        {
            LoggerClass.NLogInfo("create_table enter .... " + "table_name=" + table_name);
            String msg;
            // The table is created only when haveTable reports it missing, so repeated starts
            // leave existing data alone.
            if (db.handle.haveTable(table_name, type) == false)
            {
                db.handle.create_table(sql);
                msg = "テーブル[" + table_name + "]を作成しました。";
            }
            else
            {
                msg = "テーブル[" + table_name + "]は既に存在します。";
            }
            LoggerClass.NLogInfo(msg);
        }

        private void timer_alarm_Tick(object sender, EventArgs e)
        {
            DateTime dtNow = DateTime.Now;
            // Every alarm record is checked each minute, and each match opens its own notification
            // window.
            foreach (var record in db.handle.get_Table_alarm_List())
            {
                if (record.is_alarm_time(dtNow))
                {
                    Form_Alarm_Notification form_new = new Form_Alarm_Notification();
                    // This is null when the alarm settings window is not open.
                    form_new._form_Alarm = _form_Alarm;
                    form_new.dataFromParent = record;
                    form_new.Show();
                }
            }
        }

        private void toolStripMenuItem_calendar_Click(object sender, EventArgs e)
        {
            // Single-instance guard; the midnight refresh in redraw_calendar replaces the window
            // itself.
            if (_form_calendar != null)
            {
                return;
            }
            show_form_calendar();
        }
        private void show_form_calendar()
        {
            _form_calendar = new Form_calendar();
            _form_calendar._parent_form = this;
            _form_calendar.Show();
        }
        private void toolStripMenuItem_timer_Click(object sender, EventArgs e)
        {
            if (_Form_Timer != null)
            {
                return;
            }
            // Single-instance guard like the calendar; the timer window receives this form as its
            // parent.
            _Form_Timer = new Form_Timer();
            _Form_Timer._parent_form = this;
            _Form_Timer.Show();
        }

        private void toolStripMenuItem_OS_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (sender as ToolStripMenuItem);
            if (toolStripMenuItem.Checked)
            {
                set_OS_start(true);
            }
            else
            {
                set_OS_start(false);
            }
        }
        private void set_OS_start(Boolean flg)
        {
            if (flg)
            {// タスクマネージャのログオン登録にTableClockを登録する。
                Microsoft.Win32.RegistryKey regkey;
                // The value under the current user's Run key is named after the product and points
                // to this executable, so Windows starts the clock at logon.
                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                regkey.SetValue(Application.ProductName, Application.ExecutablePath);
                regkey.Close();

                Microsoft.Win32.RegistryKey regkey2;
                regkey2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.RegistryKey);
                // The flag is also kept in the application's key so read_registry can restore the
                // menu check.
                regkey2.SetValue("OS_start", true);
                regkey2.Close();
            }
            else
            {// タスクマネージャのログオン登録にTableClockが登録されているなら削除する
                Microsoft.Win32.RegistryKey regkey;
                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                // Passing false means no exception is raised when the value is not present.
                regkey.DeleteValue(Application.ProductName, false);
                regkey.Close();

                Microsoft.Win32.RegistryKey regkey2;
                regkey2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(constants.RegistryKey);
                regkey2.SetValue("OS_start", false);
                regkey2.Close();
            }
        }

        private void toolStripMenuItem_help_Click(object sender, EventArgs e)
        {
            // The relative path is resolved against the current working directory.
            System.Diagnostics.Process.Start("help.chm");
        }

        private void toolStripMenuItem_save2registry_Click(object sender, EventArgs e)
        {// 現在の状態（ウィンドウ位置、サイズ）をレジストリに格納し、フォーム終了時及び次回起動時に使用する。
            write_registry();
        }

        /// <summary>
        /// ソースからターゲットへのコピーを行います
        /// </summary>
        private void copy_resources()
        {
            LoggerClass.NLogInfo("copy_resources ....");

            LoggerClass.NLogInfo("from=" + constants._model_resources_path + "\\*.*");
            LoggerClass.NLogInfo("to=" + constants._model_default_path);

            // Presence of the model XML in the target directory is taken to mean the whole copy
            // has already been done.
            if (System.IO.File.Exists(constants._model_default_path + constants._model_xml_file))
            {
                LoggerClass.NLogInfo("既にコピー済み！！");
                return;
            }

            CopyDirectory(constants._model_resources_path, constants._model_default_path);
        }
        /// <summary>
        ///  指定したディレクトリのファイル, サブディレクトリを別のディレクトリ以下にコピーする
        ///  サブディレクトリ内のファイルとしてサブディレクトリを再帰する.
        /// </summary>
        /// <param name="sourceDirName">コピー元のファイルを含んだディレクトリ</param>
        /// <param name="destDirName">コピー先のディレクトリ名</param>
        public void CopyDirectory(string sourceDirName, string destDirName)
        {
            //コピー先のディレクトリがなければ作成する
            if (System.IO.Directory.Exists(destDirName) == false)
            {
                // A new target directory is given the source directory's attributes; an existing
                // one keeps its own.
                System.IO.Directory.CreateDirectory(destDirName);
                System.IO.File.SetAttributes(destDirName, System.IO.File.GetAttributes(sourceDirName));
            }

            //コピー先のディレクトリ名の末尾に"\"をつける
            if (destDirName[destDirName.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                destDirName = destDirName + System.IO.Path.DirectorySeparatorChar;

            //コピー元のディレクトリにあるファイルをコピー先にコピーする
            string[] files = System.IO.Directory.GetFiles(sourceDirName);
            // Existing files in the target are overwritten.
            foreach (string f in files)
                System.IO.File.Copy(f, destDirName + System.IO.Path.GetFileName(f), true);

            //コピー元のディレクトリにあるディレクトリについて、再帰的に呼び出す
            string[] dirs = System.IO.Directory.GetDirectories(sourceDirName);
            // Each subdirectory is copied under the same name inside the target, recursing to any
            // depth.
            foreach (string dir in dirs)
                CopyDirectory(dir, destDirName + System.IO.Path.GetFileName(dir));
        }

    }
}
