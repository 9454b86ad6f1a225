namespace TableClock
{
    partial class Form_Alarm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView_alarm = new System.Windows.Forms.ListView();
            this.columnHeader_datetime = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_title = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_sound = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_onoff = new System.Windows.Forms.ColumnHeader();
            this.imageList_onoff = new System.Windows.Forms.ImageList(this.components);
            this.label_date = new System.Windows.Forms.Label();
            this.dateTimePicker_date = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_time = new System.Windows.Forms.DateTimePicker();
            this.label_title = new System.Windows.Forms.Label();
            this.textBox_title = new System.Windows.Forms.TextBox();
            this.label_sound = new System.Windows.Forms.Label();
            this.textBox_sound = new System.Windows.Forms.TextBox();
            this.button_sound = new System.Windows.Forms.Button();
            this.button_sound_off = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.button_update = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_onoff = new System.Windows.Forms.Button();
            this.openFileDialog_sound = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // listView_alarm
            // 
            this.listView_alarm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_datetime,
            this.columnHeader_title,
            this.columnHeader_sound,
            this.columnHeader_onoff});
            this.listView_alarm.FullRowSelect = true;
            this.listView_alarm.HideSelection = false;
            this.listView_alarm.Location = new System.Drawing.Point(12, 12);
            this.listView_alarm.MultiSelect = false;
            this.listView_alarm.Name = "listView_alarm";
            this.listView_alarm.Size = new System.Drawing.Size(616, 240);
            this.listView_alarm.SmallImageList = this.imageList_onoff;
            this.listView_alarm.TabIndex = 0;
            this.listView_alarm.UseCompatibleStateImageBehavior = false;
            this.listView_alarm.View = System.Windows.Forms.View.Details;
            this.listView_alarm.SelectedIndexChanged += new System.EventHandler(this.listView_alarm_SelectedIndexChanged);
            // 
            // columnHeader_datetime
            // 
            this.columnHeader_datetime.Text = "日時";
            this.columnHeader_datetime.Width = 240;
            // 
            // columnHeader_title
            // 
            this.columnHeader_title.Text = "タイトル";
            this.columnHeader_title.Width = 170;
            // 
            // columnHeader_sound
            // 
            this.columnHeader_sound.Text = "サウンド";
            this.columnHeader_sound.Width = 130;
            // 
            // columnHeader_onoff
            // 
            this.columnHeader_onoff.Text = "状態";
            this.columnHeader_onoff.Width = 70;
            // 
            // imageList_onoff
            // 
            this.imageList_onoff.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_onoff.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_onoff.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Location = new System.Drawing.Point(12, 266);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(53, 12);
            this.label_date.TabIndex = 1;
            this.label_date.Text = "日付・時刻";
            // 
            // dateTimePicker_date
            // 
            this.dateTimePicker_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_date.Location = new System.Drawing.Point(90, 262);
            this.dateTimePicker_date.Name = "dateTimePicker_date";
            this.dateTimePicker_date.Size = new System.Drawing.Size(130, 19);
            this.dateTimePicker_date.TabIndex = 2;
            // 
            // dateTimePicker_time
            // 
            this.dateTimePicker_time.CustomFormat = "HH:mm";
            this.dateTimePicker_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_time.Location = new System.Drawing.Point(230, 262);
            this.dateTimePicker_time.Name = "dateTimePicker_time";
            this.dateTimePicker_time.ShowUpDown = true;
            this.dateTimePicker_time.Size = new System.Drawing.Size(80, 19);
            this.dateTimePicker_time.TabIndex = 3;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Location = new System.Drawing.Point(12, 296);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(41, 12);
            this.label_title.TabIndex = 4;
            this.label_title.Text = "タイトル";
            // 
            // textBox_title
            // 
            this.textBox_title.Location = new System.Drawing.Point(90, 292);
            this.textBox_title.Name = "textBox_title";
            this.textBox_title.Size = new System.Drawing.Size(330, 19);
            this.textBox_title.TabIndex = 5;
            // 
            // label_sound
            // 
            this.label_sound.AutoSize = true;
            this.label_sound.Location = new System.Drawing.Point(12, 326);
            this.label_sound.Name = "label_sound";
            this.label_sound.Size = new System.Drawing.Size(41, 12);
            this.label_sound.TabIndex = 6;
            this.label_sound.Text = "サウンド";
            // 
            // textBox_sound
            // 
            this.textBox_sound.Location = new System.Drawing.Point(90, 322);
            this.textBox_sound.Name = "textBox_sound";
            this.textBox_sound.ReadOnly = true;
            this.textBox_sound.Size = new System.Drawing.Size(330, 19);
            this.textBox_sound.TabIndex = 7;
            // 
            // button_sound
            // 
            this.button_sound.Image = global::TableClock.Properties.Resources.sound;
            this.button_sound.Location = new System.Drawing.Point(426, 318);
            this.button_sound.Name = "button_sound";
            this.button_sound.Size = new System.Drawing.Size(30, 26);
            this.button_sound.TabIndex = 8;
            this.button_sound.UseVisualStyleBackColor = true;
            this.button_sound.Click += new System.EventHandler(this.button_sound_Click);
            // 
            // button_sound_off
            // 
            this.button_sound_off.Image = global::TableClock.Properties.Resources.sound_off;
            this.button_sound_off.Location = new System.Drawing.Point(462, 318);
            this.button_sound_off.Name = "button_sound_off";
            this.button_sound_off.Size = new System.Drawing.Size(30, 26);
            this.button_sound_off.TabIndex = 9;
            this.button_sound_off.UseVisualStyleBackColor = true;
            this.button_sound_off.Click += new System.EventHandler(this.button_sound_off_Click);
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(90, 356);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(90, 30);
            this.button_add.TabIndex = 10;
            this.button_add.Text = "追加";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_update
            // 
            this.button_update.Location = new System.Drawing.Point(190, 356);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(90, 30);
            this.button_update.TabIndex = 11;
            this.button_update.Text = "変更";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(290, 356);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(90, 30);
            this.button_delete.TabIndex = 12;
            this.button_delete.Text = "削除";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_onoff
            // 
            this.button_onoff.Location = new System.Drawing.Point(390, 356);
            this.button_onoff.Name = "button_onoff";
            this.button_onoff.Size = new System.Drawing.Size(90, 30);
            this.button_onoff.TabIndex = 13;
            this.button_onoff.Text = "オン・オフ";
            this.button_onoff.UseVisualStyleBackColor = true;
            this.button_onoff.Click += new System.EventHandler(this.button_onoff_Click);
            // 
            // openFileDialog_sound
            // 
            this.openFileDialog_sound.Filter = "サウンド(*.wav)|*.wav";
            // 
            // Form_Alarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 398);
            this.Controls.Add(this.button_onoff);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_sound_off);
            this.Controls.Add(this.button_sound);
            this.Controls.Add(this.textBox_sound);
            this.Controls.Add(this.label_sound);
            this.Controls.Add(this.textBox_title);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.dateTimePicker_time);
            this.Controls.Add(this.dateTimePicker_date);
            this.Controls.Add(this.label_date);
            this.Controls.Add(this.listView_alarm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Alarm";
            this.Text = "アラーム設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Alarm_FormClosed);
            this.Load += new System.EventHandler(this.Form_Alarm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView listView_alarm;
        private System.Windows.Forms.ColumnHeader columnHeader_datetime;
        private System.Windows.Forms.ColumnHeader columnHeader_title;
        private System.Windows.Forms.ColumnHeader columnHeader_sound;
        private System.Windows.Forms.ColumnHeader columnHeader_onoff;
        private System.Windows.Forms.ImageList imageList_onoff;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.DateTimePicker dateTimePicker_date;
        private System.Windows.Forms.DateTimePicker dateTimePicker_time;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.TextBox textBox_title;
        private System.Windows.Forms.Label label_sound;
        private System.Windows.Forms.TextBox textBox_sound;
        private System.Windows.Forms.Button button_sound;
        private System.Windows.Forms.Button button_sound_off;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_onoff;
        private System.Windows.Forms.OpenFileDialog openFileDialog_sound;
    }
}
