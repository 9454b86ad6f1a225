/*
 * Displays today's date in a borderless window kept under the main clock. On load it places itself
 * relative to the parent form, draws the date and starts a one-second timer that redraws it, so
 * the text follows midnight without any other trigger.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_DateTime : Form
    {
        /// <summary>
        /// 親フォームに対する表示位置
        /// </summary>
        public enum form_position
        {
            Center_Bottom
        }
        /// <summary>
        /// 親フォーム
        /// </summary>
        public Form_TableClock _parent_form;
        /// <summary>
        /// 表示位置
        /// </summary>
        public form_position _form_position;

        public Form_DateTime()
        {
            InitializeComponent();
        }

        private void Form_DateTime_Load(object sender, EventArgs e)
        {
            // 親フォームの下に中央揃えで表示する
            if (_form_position == form_position.Center_Bottom)
            {
                // Example: parent Left 100 and Width 300 with this form's Width 200 gives x = 100
                // + (300 - 200) / 2 = 150, with y at the parent's bottom edge.
                Location = new System.Drawing.Point(_parent_form.Left + (_parent_form.Width - Width) / 2, _parent_form.Bottom);
            }
            display_date();
            timer1.Start();     // 日付が変わったら表示を変える
        }

        /// <summary>
        /// 今日の日付を曜日付きで表示する。例：2026年12月14日(月)
        /// </summary>
        private void display_date()
        {
            // A fixed ja-JP culture keeps the weekday in Japanese whatever the system culture is.
            label_date.Text = DateTime.Now.ToString("yyyy年MM月dd日(ddd)", new CultureInfo("ja-JP"));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            display_date();
        }

        private void Form_DateTime_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
        }
    }
}
