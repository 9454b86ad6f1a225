namespace TableClock
{
    partial class Form_Alarm_Notification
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
            this.pictureBox_alarm = new System.Windows.Forms.PictureBox();
            this.label_title = new System.Windows.Forms.Label();
            this.label_datetime = new System.Windows.Forms.Label();
            this.numericUpDown_snooze = new System.Windows.Forms.NumericUpDown();
            this.label_minutes = new System.Windows.Forms.Label();
            this.button_snooze = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_alarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_snooze)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_alarm
            // 
            this.pictureBox_alarm.Image = global::TableClock.Properties.Resources.alarm;
            this.pictureBox_alarm.Location = new System.Drawing.Point(12, 16);
            this.pictureBox_alarm.Name = "pictureBox_alarm";
            this.pictureBox_alarm.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_alarm.TabIndex = 0;
            this.pictureBox_alarm.TabStop = false;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_title.Location = new System.Drawing.Point(36, 10);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(0, 28);
            this.label_title.TabIndex = 1;
            // 
            // label_datetime
            // 
            this.label_datetime.AutoSize = true;
            this.label_datetime.Location = new System.Drawing.Point(38, 48);
            this.label_datetime.Name = "label_datetime";
            this.label_datetime.Size = new System.Drawing.Size(0, 12);
            this.label_datetime.TabIndex = 2;
            // 
            // numericUpDown_snooze
            // 
            this.numericUpDown_snooze.Location = new System.Drawing.Point(38, 82);
            this.numericUpDown_snooze.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_snooze.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_snooze.Name = "numericUpDown_snooze";
            this.numericUpDown_snooze.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown_snooze.TabIndex = 3;
            this.numericUpDown_snooze.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label_minutes
            // 
            this.label_minutes.AutoSize = true;
            this.label_minutes.Location = new System.Drawing.Point(94, 86);
            this.label_minutes.Name = "label_minutes";
            this.label_minutes.Size = new System.Drawing.Size(29, 12);
            this.label_minutes.TabIndex = 4;
            this.label_minutes.Text = "分後";
            // 
            // button_snooze
            // 
            this.button_snooze.Location = new System.Drawing.Point(136, 76);
            this.button_snooze.Name = "button_snooze";
            this.button_snooze.Size = new System.Drawing.Size(90, 30);
            this.button_snooze.TabIndex = 5;
            this.button_snooze.Text = "スヌーズ";
            this.button_snooze.UseVisualStyleBackColor = true;
            this.button_snooze.Click += new System.EventHandler(this.button_snooze_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(236, 76);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(90, 30);
            this.button_close.TabIndex = 6;
            this.button_close.Text = "停止";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // Form_Alarm_Notification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 120);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_snooze);
            this.Controls.Add(this.label_minutes);
            this.Controls.Add(this.numericUpDown_snooze);
            this.Controls.Add(this.label_datetime);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.pictureBox_alarm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Alarm_Notification";
            this.Text = "アラーム";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Alarm_Notification_FormClosed);
            this.Load += new System.EventHandler(this.Form_Alarm_Notification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_alarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_snooze)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox_alarm;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Label label_datetime;
        private System.Windows.Forms.NumericUpDown numericUpDown_snooze;
        private System.Windows.Forms.Label label_minutes;
        private System.Windows.Forms.Button button_snooze;
        private System.Windows.Forms.Button button_close;
    }
}
