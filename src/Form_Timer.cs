/*
 * Runs a countdown timer window. The remaining time lives in _remain_ticks, where zero or less
 * means "not started", so the Start button either begins a new countdown from the hour, minute and
 * second inputs or resumes a stopped one. Each new start is recorded through handle, and the
 * history list is rebuilt with the most used durations first. Each timer tick subtracts one
 * second, and reaching zero shows a message and plays the chosen sound file. Closing stops the
 * countdown and clears the parent form's reference to this window.
 */
using System;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using TableClock.db;
using TableClock.timer;

namespace TableClock
{
    public partial class Form_Timer : Form
    {
        /// <summary>
        /// 親フォーム
        /// </summary>
        public Form_TableClock _parent_form;

        /// <summary>
        /// 残り時間（TimeSpanのTicks）。0の時は未開始。
        /// </summary>
        private long _remain_ticks;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_Timer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時。サウンド設定と使用した時間を読み込む。
        /// </summary>
        private void Form_Timer_Load(object sender, EventArgs e)
        {
            parameters.read_registry();
            label_sound.Text = parameters.prm_timer_sound;
            set_listBox_history();
            show_time(0);
        }

        /// <summary>
        /// 使用した時間を、使用回数の多い順に一覧へ表示する。
        /// </summary>
        private void set_listBox_history()
        {
            listBox_history.Items.Clear();
            // The frequency table's keys are durations in ticks and its values are use counts, so
            // the most used duration comes first; ties keep the table's own order.
            foreach (long ticks in handle.get_freq_Table_timer().OrderByDescending(x => x.Value).Select(x => x.Key))
            {
                // For example, 900,000,000 ticks (90 seconds) shows as "0:01:30";
                // listBox_history_SelectedIndexChanged parses this same text back into the inputs.
                listBox_history.Items.Add(new TimeSpan(ticks).ToString(@"h\:mm\:ss"));
            }
        }

        private void show_time(long ticks)
        {
            label_time.Text = new TimeSpan(ticks).ToString(@"h\:mm\:ss");
        }

        /// <summary>
        /// 「開始」ボタン。未開始なら設定時間を記録してから、カウントダウンを始める。
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            // A stopped countdown keeps a positive remainder and simply resumes. Zero means a
            // fresh start, which happens after a reset or after a countdown that reached zero.
            if (_remain_ticks <= 0)
            {
                // For example, 0 h 1 m 30 s gives 90 × 10,000,000 = 900,000,000 ticks.
                _remain_ticks = new TimeSpan((int)numericUpDown_hour.Value, (int)numericUpDown_minute.Value, (int)numericUpDown_second.Value).Ticks;
                // Returning here leaves _remain_ticks at 0 and writes nothing to the history, so a
                // zero duration is never recorded.
                if (_remain_ticks == 0) return;     // 0秒は開始しない
                // Every fresh start adds one use of this duration. The list is rebuilt so that its
                // order reflects the new count.
                handle.insert(Table_timer._table_name, new Table_timer(_remain_ticks).make_insert_sql());
                set_listBox_history();
                show_time(_remain_ticks);
            }
            // Clears any "time's up" text left over from the previous countdown.
            label_message.Text = "";
            timer_countdown.Start();
        }

        /// <summary>
        /// 「停止」ボタン。残り時間はそのまま、「開始」で再開する。
        /// </summary>
        private void button_stop_Click(object sender, EventArgs e)
        {
            timer_countdown.Stop();
        }

        /// <summary>
        /// 「リセット」ボタン。次の「開始」は設定時間から始める。
        /// </summary>
        private void button_reset_Click(object sender, EventArgs e)
        {
            timer_countdown.Stop();
            _remain_ticks = 0;
            label_message.Text = "";
            show_time(0);
        }

        /// <summary>
        /// 1秒ごとに残り時間を減らし、0になったら知らせる。
        /// </summary>
        private void timer_countdown_Tick(object sender, EventArgs e)
        {
            // Durations are whole seconds, so the remainder reaches exactly 0. For example,
            // 900,000,000 becomes 890,000,000, shown as "0:01:29".
            _remain_ticks -= TimeSpan.TicksPerSecond;
            show_time(_remain_ticks);
            // Zero falls through, so the display has already shown 0:00:00 when the message
            // appears. The next Start then reads the inputs again.
            if (_remain_ticks > 0) return;

            timer_countdown.Stop();
            label_message.Text = "時間になりました";
            // The sound plays only if the saved path points to an existing file; otherwise only
            // the message appears.
            if (System.IO.File.Exists(parameters.prm_timer_sound))
            {
                new SoundPlayer(parameters.prm_timer_sound).Play();
            }
        }

        /// <summary>
        /// 使用した時間を選ぶと、その時間を設定する。
        /// </summary>
        private void listBox_history_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items can leave no selection (index -1), and there is nothing to parse
            // then.
            if (listBox_history.SelectedIndex < 0) return;
            // The text is in h:mm:ss form, so "0:01:30" yields Hours 0, Minutes 1, Seconds 30.
            TimeSpan ts = TimeSpan.Parse(listBox_history.SelectedItem.ToString());
            numericUpDown_hour.Value = ts.Hours;
            numericUpDown_minute.Value = ts.Minutes;
            numericUpDown_second.Value = ts.Seconds;
        }

        /// <summary>
        /// 「クリア」ボタン。使用した時間を全て消す。
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            // Deletes every stored use; the rebuilt list is then empty.
            handle.delete_Table_timer_ALL();
            set_listBox_history();
        }

        /// <summary>
        /// 「サウンド」ボタン。時間になった時に鳴らすファイルを選び、レジストリに保存する。
        /// </summary>
        private void button_sound_Click(object sender, EventArgs e)
        {
            // Opens the dialog with the current sound file preselected.
            openFileDialog_sound.FileName = parameters.prm_timer_sound;
            if (openFileDialog_sound.ShowDialog(this) == DialogResult.OK)
            {
                parameters.prm_timer_sound = openFileDialog_sound.FileName;
                // The path is saved only when the user confirms with OK; Cancel keeps the previous
                // file.
                parameters.write_registry();
                label_sound.Text = parameters.prm_timer_sound;
            }
        }

        /// <summary>
        /// 閉じる時。親フォーム側からの参照を終わりにする。
        /// </summary>
        private void Form_Timer_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer_countdown.Stop();
            // _parent_form must be assigned by whoever opens this form, or this line throws on
            // close.
            _parent_form._Form_Timer = null;
        }
    }
}
