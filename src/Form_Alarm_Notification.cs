/*
 * Shows a fired alarm, plays its sound on a loop and lets the user either stop it or snooze it.
 * Whoever opens the form must set dataFromParent before it loads. A snooze inserts a new alarm a
 * chosen number of minutes later and refreshes the settings form if one is open. Every way of
 * closing ends in FormClosed, which stops the sound.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_Alarm_Notification : Form
    {
        /// <summary>
        /// 開いているアラーム設定画面　なければnull
        /// </summary>
        public Form_Alarm _form_Alarm;
        /// <summary>
        /// 鳴ったアラーム
        /// </summary>
        public db.Table_alarm dataFromParent;

        /// <summary>
        /// 鳴らしているサウンド　なければnull
        /// </summary>
        private SoundPlayer _player;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_Alarm_Notification()
        {
            InitializeComponent();
        }

        private void Form_Alarm_Notification_Load(object sender, EventArgs e)
        {
            label_title.Text = dataFromParent.title;
            label_datetime.Text = dataFromParent.get_datetime_string();

            if (dataFromParent.is_sound)
            {
                _player = new SoundPlayer(dataFromParent.get_sound_file_path());
                // Keeps playing until Stop in FormClosed.
                _player.PlayLooping();
            }
        }

        // スヌーズ　指定した分後のアラームを追加する
        private void button_snooze_Click(object sender, EventArgs e)
        {
            // The spinner is limited to 1 through 60, so the value always fits in an int.
            db.Table_alarm snooze = dataFromParent.create_snooze((int)numericUpDown_snooze.Value);
            db.handle.insert(db.Table_alarm._table_name, snooze.make_insert_sql());

            // Refreshes the settings list so the new snooze row appears there at once.
            if (_form_Alarm != null) _form_Alarm.reload_list();

            Close();
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form_Alarm_Notification_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_player != null) _player.Stop();
        }
    }
}
