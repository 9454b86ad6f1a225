namespace TableClock
{
    partial class Form_Timer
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
            this.numericUpDown_hour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_minute = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_second = new System.Windows.Forms.NumericUpDown();
            this.label_hour = new System.Windows.Forms.Label();
            this.label_minute = new System.Windows.Forms.Label();
            this.label_second = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.label_message = new System.Windows.Forms.Label();
            this.button_start = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.button_reset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox_history = new System.Windows.Forms.ListBox();
            this.button_clear = new System.Windows.Forms.Button();
            this.button_sound = new System.Windows.Forms.Button();
            this.label_sound = new System.Windows.Forms.Label();
            this.openFileDialog_sound = new System.Windows.Forms.OpenFileDialog();
            this.timer_countdown = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_second)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_hour
            // 
            this.numericUpDown_hour.Location = new System.Drawing.Point(12, 12);
            this.numericUpDown_hour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDown_hour.Name = "numericUpDown_hour";
            this.numericUpDown_hour.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown_hour.TabIndex = 0;
            // 
            // numericUpDown_minute
            // 
            this.numericUpDown_minute.Location = new System.Drawing.Point(95, 12);
            this.numericUpDown_minute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown_minute.Name = "numericUpDown_minute";
            this.numericUpDown_minute.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown_minute.TabIndex = 1;
            // 
            // numericUpDown_second
            // 
            this.numericUpDown_second.Location = new System.Drawing.Point(178, 12);
            this.numericUpDown_second.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown_second.Name = "numericUpDown_second";
            this.numericUpDown_second.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown_second.TabIndex = 2;
            // 
            // label_hour
            // 
            this.label_hour.AutoSize = true;
            this.label_hour.Location = new System.Drawing.Point(65, 15);
            this.label_hour.Name = "label_hour";
            this.label_hour.Text = "時間";
            // 
            // label_minute
            // 
            this.label_minute.AutoSize = true;
            this.label_minute.Location = new System.Drawing.Point(148, 15);
            this.label_minute.Name = "label_minute";
            this.label_minute.Text = "分";
            // 
            // label_second
            // 
            this.label_second.AutoSize = true;
            this.label_second.Location = new System.Drawing.Point(231, 15);
            this.label_second.Name = "label_second";
            this.label_second.Text = "秒";
            // 
            // label_time
            // 
            this.label_time.Font = new System.Drawing.Font("メイリオ", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_time.Location = new System.Drawing.Point(12, 40);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(276, 50);
            this.label_time.Text = "0:00:00";
            this.label_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label_time, "残り時間です。");
            // 
            // label_message
            // 
            this.label_message.ForeColor = System.Drawing.Color.Red;
            this.label_message.Location = new System.Drawing.Point(12, 92);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(276, 20);
            this.label_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_start
            // 
            this.button_start.Image = global::TableClock.Properties.Resources.timer;
            this.button_start.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_start.Location = new System.Drawing.Point(12, 116);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(85, 30);
            this.button_start.TabIndex = 3;
            this.button_start.Text = "開始";
            this.toolTip1.SetToolTip(this.button_start, "カウントダウンを開始します。");
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // button_stop
            // 
            this.button_stop.Location = new System.Drawing.Point(108, 116);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(85, 30);
            this.button_stop.TabIndex = 4;
            this.button_stop.Text = "停止";
            this.toolTip1.SetToolTip(this.button_stop, "カウントダウンを一時停止します。");
            this.button_stop.UseVisualStyleBackColor = true;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(203, 116);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(85, 30);
            this.button_reset.TabIndex = 5;
            this.button_reset.Text = "リセット";
            this.toolTip1.SetToolTip(this.button_reset, "カウントダウンを止めて最初に戻します。");
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox_history);
            this.groupBox1.Controls.Add(this.button_clear);
            this.groupBox1.Location = new System.Drawing.Point(12, 154);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(276, 130);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "使用した時間";
            // 
            // listBox_history
            // 
            this.listBox_history.ItemHeight = 12;
            this.listBox_history.Location = new System.Drawing.Point(6, 18);
            this.listBox_history.Name = "listBox_history";
            this.listBox_history.Size = new System.Drawing.Size(180, 100);
            this.listBox_history.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listBox_history, "使用回数の多い順です。クリックするとその時間を設定します。");
            this.listBox_history.SelectedIndexChanged += new System.EventHandler(this.listBox_history_SelectedIndexChanged);
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point(192, 18);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(78, 30);
            this.button_clear.TabIndex = 1;
            this.button_clear.Text = "クリア";
            this.toolTip1.SetToolTip(this.button_clear, "使用した時間を全て消します。");
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // button_sound
            // 
            this.button_sound.Location = new System.Drawing.Point(12, 292);
            this.button_sound.Name = "button_sound";
            this.button_sound.Size = new System.Drawing.Size(85, 30);
            this.button_sound.TabIndex = 7;
            this.button_sound.Text = "サウンド...";
            this.toolTip1.SetToolTip(this.button_sound, "時間になった時に鳴らすファイルを指定します。");
            this.button_sound.UseVisualStyleBackColor = true;
            this.button_sound.Click += new System.EventHandler(this.button_sound_Click);
            // 
            // label_sound
            // 
            this.label_sound.AutoEllipsis = true;
            this.label_sound.Location = new System.Drawing.Point(103, 300);
            this.label_sound.Name = "label_sound";
            this.label_sound.Size = new System.Drawing.Size(185, 16);
            // 
            // openFileDialog_sound
            // 
            this.openFileDialog_sound.Filter = "サウンドファイル(*.wav)|*.wav";
            this.openFileDialog_sound.Title = "サウンドファイルを指定してください。";
            // 
            // timer_countdown
            // 
            this.timer_countdown.Interval = 1000;
            this.timer_countdown.Tick += new System.EventHandler(this.timer_countdown_Tick);
            // 
            // Form_Timer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 334);
            this.Controls.Add(this.numericUpDown_hour);
            this.Controls.Add(this.label_hour);
            this.Controls.Add(this.numericUpDown_minute);
            this.Controls.Add(this.label_minute);
            this.Controls.Add(this.numericUpDown_second);
            this.Controls.Add(this.label_second);
            this.Controls.Add(this.label_time);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.button_reset);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_sound);
            this.Controls.Add(this.label_sound);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Timer";
            this.Text = "タイマー";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Timer_FormClosed);
            this.Load += new System.EventHandler(this.Form_Timer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_second)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.NumericUpDown numericUpDown_hour;
        private System.Windows.Forms.NumericUpDown numericUpDown_minute;
        private System.Windows.Forms.NumericUpDown numericUpDown_second;
        private System.Windows.Forms.Label label_hour;
        private System.Windows.Forms.Label label_minute;
        private System.Windows.Forms.Label label_second;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBox_history;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.Button button_sound;
        private System.Windows.Forms.Label label_sound;
        private System.Windows.Forms.OpenFileDialog openFileDialog_sound;
        private System.Windows.Forms.Timer timer_countdown;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
