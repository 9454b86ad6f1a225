/*
 * Shows a one-month calendar window. Load reads the registry settings, builds the calendar for the
 * current month and restores the saved size, position and topmost state. Paint and Resize both
 * redraw through draw, and mouse moves show the holiday name under the pointer as a tooltip.
 * Closing saves the window state and clears the parent's reference.
 */
using System;
using System.Windows.Forms;
using TableClock.calendar;

namespace TableClock
{
    public partial class Form_calendar : Form
    {
        /// <summary>
        /// 親フォーム
        /// </summary>
        public Form_TableClock _parent_form;
        /// <summary>
        /// カレンダー描画
        /// </summary>
        private view.Calendar _calendar;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_calendar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時。
        /// レジストリから設定を読み込み、今月のカレンダーを作成する。
        /// </summary>
        private void Form_calendar_Load(object sender, EventArgs e)
        {
            parameters.read_registry();
            // The month is fixed when the form loads and does not advance while the window stays
            // open.
            _calendar = new view.Calendar(DateTime.Now.Year, DateTime.Now.Month);

            // 前回終了時のサイズ、位置、最前面表示
            ClientSize = parameters.prm_calendar_window_size;
            Location = parameters.prm_calendar_window_location;
            TopMost = parameters.prm_calendar_window_topmost;
        }

        private void Form_calendar_Paint(object sender, PaintEventArgs e)
        {
            draw();
        }

        private void Form_calendar_Resize(object sender, EventArgs e)
        {
            draw();
        }

        /// <summary>
        /// カレンダーを描画する。
        /// drawは渡されたGraphicsを破棄するので、e.Graphicsではなく毎回新しく作る。
        /// ロード前（自動スケーリング時）のリサイズでは何もしない。
        /// </summary>
        private void draw()
        {
            if (_calendar == null)
            { return; }
            _calendar.draw(CreateGraphics(), ClientSize);
        }

        /// <summary>
        /// マウス位置の日の祝日名（曜日の行では英語の曜日名）をツールチップに出す。
        /// </summary>
        private void Form_calendar_MouseMove(object sender, MouseEventArgs e)
        {
            CalendarDateInfo info = _calendar.get_info(e.Location);
            string text = "";
            if (info != null)
            { text = info.holiday_name; }
            // The tooltip is set only when its text changes, so moving within the same day does
            // not reassign identical text.
            if (toolTip1.GetToolTip(this) != text)
            { toolTip1.SetToolTip(this, text); }
        }

        /// <summary>
        /// クローズ時。サイズ、位置、最前面表示を保存する。
        /// </summary>
        private void Form_calendar_FormClosed(object sender, FormClosedEventArgs e)
        {
            parameters.prm_calendar_window_size = ClientSize;
            parameters.prm_calendar_window_location = Location;
            parameters.prm_calendar_window_topmost = TopMost;
            // The values assigned just above are written back so the next Load restores them.
            parameters.write_registry_outline();

            // _parent_form must be set by the opener before the form closes.
            _parent_form._form_calendar = null;
        }
    }
}
