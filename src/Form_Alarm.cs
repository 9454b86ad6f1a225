/*
 * Lets the user browse, add, change, delete and switch on or off the stored alarms. The list view
 * is rebuilt from the database after every change, and each row carries its alarm object in Tag so
 * the selection handlers can return to it. Edits are read from the date picker, time picker, title
 * box and sound box, turned into SQL by the alarm object and run through db.handle. The owner must
 * set _parent_form before the form closes.
 */
using System;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_Alarm : Form
    {
        /// <summary>
        /// 親フォーム
        /// </summary>
        public Form_TableClock _parent_form;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_Alarm()
        {
            InitializeComponent();

            // The order sets the image indexes 0, 1 and 2 that reload_list passes with each row.
            imageList_onoff.Images.Add(Properties.Resources.off);   // 0 : オフ
            imageList_onoff.Images.Add(Properties.Resources.on);    // 1 : オン
            imageList_onoff.Images.Add(Properties.Resources.alarm); // 2 : スヌーズ
        }

        private void Form_Alarm_Load(object sender, EventArgs e)
        {
            // Both pickers get the same value; the date picker shows only the date and the time
            // picker only HH:mm.
            dateTimePicker_date.Value = DateTime.Now;
            dateTimePicker_time.Value = DateTime.Now;

            reload_list();
        }

        /// <summary>
        /// アラーム一覧を読み直す（通知画面からも呼ばれる）
        /// </summary>
        public void reload_list()
        {
            // Rebuilds the list from scratch, so selection is lost after each reload.
            listView_alarm.Items.Clear();

            foreach (db.Table_alarm alarm in db.handle.get_Table_alarm_List())
            {
                string onoff = "オフ";
                int image = 0;
                // The snooze check comes first, so a snooze alarm shows "スヌーズ" with image 2
                // whatever its onoff value is.
                if (alarm.is_snooze_alarm()) { onoff = "スヌーズ"; image = 2; }
                else if (alarm.onoff == constants.onoff_on) { onoff = "オン"; image = 1; }

                ListViewItem item = new ListViewItem(
                    new string[] { alarm.get_datetime_string(), alarm.title, alarm.get_sound_file_name(), onoff }, image);
                // The alarm object is kept on the row so the update, delete and on/off handlers
                // change and save that same object.
                item.Tag = alarm;
                listView_alarm.Items.Add(item);
            }
        }

        /// <summary>
        /// 選択中のアラーム　なければnull
        /// </summary>
        private db.Table_alarm selected_alarm()
        {
            // MultiSelect is off, so at most one item is selected and index 0 is it.
            if (listView_alarm.SelectedItems.Count == 0) return null;

            return (db.Table_alarm)listView_alarm.SelectedItems[0].Tag;
        }

        // 選択したアラームを入力欄に表示する
        private void listView_alarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            db.Table_alarm alarm = selected_alarm();
            // The event also fires when the selection is cleared; the input fields then keep their
            // last values.
            if (alarm == null) return;

            dateTimePicker_date.Value = alarm.get_DateTime_from_DB();
            dateTimePicker_time.Value = alarm.get_DateTime_from_DB();
            textBox_title.Text = alarm.title;
            textBox_sound.Text = alarm.get_sound_file_path();
        }

        private void button_sound_Click(object sender, EventArgs e)
        {
            if (openFileDialog_sound.ShowDialog(this) == DialogResult.OK)
            {
                textBox_sound.Text = openFileDialog_sound.FileName;
            }
        }

        private void button_sound_off_Click(object sender, EventArgs e)
        {
            // An empty sound path stands for an alarm with no sound.
            textBox_sound.Text = "";
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            // Date and time are passed separately; the alarm combines the date from the first
            // picker with the time from the second.
            db.Table_alarm alarm = new db.Table_alarm(
                dateTimePicker_date.Value, dateTimePicker_time.Value, textBox_title.Text, textBox_sound.Text);

            db.handle.insert(db.Table_alarm._table_name, alarm.make_insert_sql());
            reload_list();
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            db.Table_alarm alarm = selected_alarm();
            if (alarm == null) return;

            // The row's object is changed in place before the UPDATE is built from it.
            alarm.set_datetime(dateTimePicker_date.Value, dateTimePicker_time.Value);
            alarm.set_title(textBox_title.Text);
            alarm.set_sound(textBox_sound.Text);

            db.handle.exec_sql(alarm.make_update_sql());
            reload_list();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            db.Table_alarm alarm = selected_alarm();
            if (alarm == null) return;

            db.handle.exec_sql(alarm.make_delete_sql());
            reload_list();
        }

        // オン・オフを切り替える　スヌーズはオフにする
        private void button_onoff_Click(object sender, EventArgs e)
        {
            db.Table_alarm alarm = selected_alarm();
            if (alarm == null) return;

            // Any value other than off becomes off, so a snooze alarm is switched off rather than
            // on.
            alarm.set_onoff(alarm.onoff == constants.onoff_off ? constants.onoff_on : constants.onoff_off);

            db.handle.exec_sql(alarm.make_update_sql());
            reload_list();
        }

        private void Form_Alarm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the parent's reference to this form once it has closed.
            _parent_form._form_Alarm = null;
        }
    }
}
