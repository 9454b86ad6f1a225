/*
 * Runs a stopwatch window. A System.Diagnostics.Stopwatch measures the elapsed time, and
 * view.StopWatch draws it onto the panel and supplies the window title. While running, timer1 (100
 * ms interval) redraws through draw_time; Start toggles between running and stopped, and Reset
 * zeroes the time and stops.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_main : Form
    {
        /// <summary>
        /// ストップウォッチの描画
        /// </summary>
        private view.StopWatch _stop_watch;
        /// <summary>
        /// 経過時間の計測
        /// </summary>
        private Stopwatch _stopwatch = new Stopwatch();

        public Form_main()
        {
            InitializeComponent();

            // One Graphics is created from the panel here and reused for every later draw until
            // free_resource.
            _stop_watch = new view.StopWatch(panel_watch.CreateGraphics());
            _stop_watch.set_time(0);
            // Sets the title to the zero time before the first tick.
            this.Text = _stop_watch.get_disp_now();
        }

        /// <summary>
        /// 経過時間を表示する
        /// </summary>
        private void draw_time()
        {
            _stop_watch.set_time(_stopwatch.ElapsedMilliseconds);
            _stop_watch.draw();
            this.Text = _stop_watch.get_disp_now();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            draw_time();
        }

        private void panel_watch_Paint(object sender, PaintEventArgs e)
        {
            _stop_watch.draw();
        }

        /// <summary>
        /// スタート・ストップ
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            if (_stopwatch.IsRunning)
            {
                _stopwatch.Stop();
                timer1.Stop();
                button_start.Text = "スタート";
            }
            else
            {
                _stopwatch.Start();
                timer1.Start();
                button_start.Text = "ストップ";
            }
            // Redrawing right after a stop shows the exact stopped time instead of the last tick's
            // value.
            draw_time();
        }

        /// <summary>
        /// リセット（計測も止める）
        /// </summary>
        private void button_reset_Click(object sender, EventArgs e)
        {
            // Reset both stops the measurement and zeroes it, so the next Start counts from 0.
            _stopwatch.Reset();
            timer1.Stop();
            button_start.Text = "スタート";
            draw_time();
        }

        private void Form_main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so that no tick draws after the drawing resources are
            // freed.
            timer1.Stop();
            _stop_watch.free_resource();
        }
    }
}
