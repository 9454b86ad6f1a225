namespace TableClock
{
    partial class Form_TableClock
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SToolStripMenuItem_Size = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_TopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_DateTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_calendar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_timer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_StopWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_alarm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_save2registry = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_OS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.label_size = new System.Windows.Forms.Label();
            this.timer_alarm = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripMenuItem_record = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SToolStripMenuItem_Size,
            this.toolStripMenuItem_TopMost,
            this.toolStripSeparator1,
            this.toolStripMenuItem_DateTime,
            this.toolStripMenuItem_calendar,
            this.toolStripMenuItem_timer,
            this.toolStripMenuItem_StopWatch,
            this.toolStripSeparator2,
            this.toolStripMenuItem_alarm,
            this.toolStripMenuItem_setting,
            this.toolStripMenuItem_record,
            this.toolStripMenuItem_save2registry,
            this.toolStripMenuItem_OS,
            this.toolStripSeparator3,
            this.toolStripMenuItem_help,
            this.ToolStripMenuItem_Exit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(202, 330);
            // 
            // SToolStripMenuItem_Size
            // 
            this.SToolStripMenuItem_Size.CheckOnClick = true;
            this.SToolStripMenuItem_Size.Name = "SToolStripMenuItem_Size";
            this.SToolStripMenuItem_Size.Size = new System.Drawing.Size(201, 22);
            this.SToolStripMenuItem_Size.Text = "サイズ変更(&S)";
            this.SToolStripMenuItem_Size.ToolTipText = "サイズ変更が可能な状態にします（チェック付き）。再度選択すると元のサイズ固定状態（チェックなし）" +
    "に戻ります。";
            this.SToolStripMenuItem_Size.Click += new System.EventHandler(this.SToolStripMenuItem_Size_Click);
            // 
            // toolStripMenuItem_TopMost
            // 
            this.toolStripMenuItem_TopMost.CheckOnClick = true;
            this.toolStripMenuItem_TopMost.Name = "toolStripMenuItem_TopMost";
            this.toolStripMenuItem_TopMost.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_TopMost.Text = "常に最上位に表示(&T)";
            this.toolStripMenuItem_TopMost.ToolTipText = "他のWindowsに隠されないように最上位に表示します（チェック付き）。再度選ぶと元の通常Window" +
    "sの重ね順に戻ります（チェックなし）。";
            this.toolStripMenuItem_TopMost.Click += new System.EventHandler(this.toolStripMenuItem_TopMost_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // toolStripMenuItem_DateTime
            // 
            this.toolStripMenuItem_DateTime.CheckOnClick = true;
            this.toolStripMenuItem_DateTime.Name = "toolStripMenuItem_DateTime";
            this.toolStripMenuItem_DateTime.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_DateTime.Text = "日付表示(&D)...";
            this.toolStripMenuItem_DateTime.ToolTipText = "日付Windowを表示します。日付Windowを表示したままで終了すると次回起動時は日付Windowは終" +
    "了時と同じ状態で表示されます。";
            this.toolStripMenuItem_DateTime.Click += new System.EventHandler(this.toolStripMenuItem_DateTime_Click);
            // 
            // toolStripMenuItem_calendar
            // 
            this.toolStripMenuItem_calendar.Name = "toolStripMenuItem_calendar";
            this.toolStripMenuItem_calendar.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_calendar.Text = "カレンダー(&C)...";
            this.toolStripMenuItem_calendar.ToolTipText = "カレンダーWindowを表示します。カレンダーを表示したままで終了すると次回起動時はカレンダーは終" +
    "了時と同じ状態で表示されます。";
            this.toolStripMenuItem_calendar.Click += new System.EventHandler(this.toolStripMenuItem_calendar_Click);
            // 
            // toolStripMenuItem_timer
            // 
            this.toolStripMenuItem_timer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripMenuItem_timer.Name = "toolStripMenuItem_timer";
            this.toolStripMenuItem_timer.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_timer.Text = "タイマー(&I)...";
            this.toolStripMenuItem_timer.ToolTipText = "タイマーWindowを起動します。";
            this.toolStripMenuItem_timer.Click += new System.EventHandler(this.toolStripMenuItem_timer_Click);
            // 
            // toolStripMenuItem_StopWatch
            // 
            this.toolStripMenuItem_StopWatch.Name = "toolStripMenuItem_StopWatch";
            this.toolStripMenuItem_StopWatch.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_StopWatch.Text = "ストップウォッチ(&W)...";
            this.toolStripMenuItem_StopWatch.ToolTipText = "ストップウォッチWindowを起動します。";
            this.toolStripMenuItem_StopWatch.Click += new System.EventHandler(this.toolStripMenuItem_StopWatch_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(198, 6);
            // 
            // toolStripMenuItem_alarm
            // 
            this.toolStripMenuItem_alarm.Name = "toolStripMenuItem_alarm";
            this.toolStripMenuItem_alarm.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_alarm.Text = "アラーム設定(&A)...";
            this.toolStripMenuItem_alarm.ToolTipText = "アラーム設定Windowを起動します。";
            this.toolStripMenuItem_alarm.Click += new System.EventHandler(this.toolStripMenuItem_alarm_Click);
            // 
            // toolStripMenuItem_setting
            // 
            this.toolStripMenuItem_setting.Name = "toolStripMenuItem_setting";
            this.toolStripMenuItem_setting.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_setting.Text = "スキン設定(&N)...";
            this.toolStripMenuItem_setting.ToolTipText = "スキン設定Windowを表示します。";
            this.toolStripMenuItem_setting.Click += new System.EventHandler(this.toolStripMenuItem_setting_Click);
            // 
            // toolStripMenuItem_save2registry
            // 
            this.toolStripMenuItem_save2registry.Name = "toolStripMenuItem_save2registry";
            this.toolStripMenuItem_save2registry.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_save2registry.Text = "サイズ、位置などを保存(&R)";
            this.toolStripMenuItem_save2registry.ToolTipText = "サイズや表示位置などを保存します。次回起動時にはこの状態で起動します。";
            this.toolStripMenuItem_save2registry.Click += new System.EventHandler(this.toolStripMenuItem_save2registry_Click);
            // 
            // toolStripMenuItem_OS
            // 
            this.toolStripMenuItem_OS.CheckOnClick = true;
            this.toolStripMenuItem_OS.Name = "toolStripMenuItem_OS";
            this.toolStripMenuItem_OS.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_OS.Text = "起動時に実行(&O)";
            this.toolStripMenuItem_OS.ToolTipText = "OSの起動時にTableClockを起動します（チェック付き）。再度選ぶと起動しなくなります（チェックなし）。";
            this.toolStripMenuItem_OS.Click += new System.EventHandler(this.toolStripMenuItem_OS_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(198, 6);
            // 
            // toolStripMenuItem_help
            // 
            this.toolStripMenuItem_help.Name = "toolStripMenuItem_help";
            this.toolStripMenuItem_help.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_help.Text = "ヘルプの表示(&H)...";
            this.toolStripMenuItem_help.Click += new System.EventHandler(this.toolStripMenuItem_help_Click);
            // 
            // ToolStripMenuItem_Exit
            // 
            this.ToolStripMenuItem_Exit.Name = "ToolStripMenuItem_Exit";
            this.ToolStripMenuItem_Exit.Size = new System.Drawing.Size(201, 22);
            this.ToolStripMenuItem_Exit.Text = "終了(&X)";
            this.ToolStripMenuItem_Exit.ToolTipText = "TableClockを終了します。終了した状態を保存するので次回起動時は同じ状態で起動します。";
            this.ToolStripMenuItem_Exit.Click += new System.EventHandler(this.ToolStripMenuItem_Exit_Click);
            // 
            // label_size
            // 
            this.label_size.AutoSize = true;
            this.label_size.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_size.ForeColor = System.Drawing.Color.Blue;
            this.label_size.Location = new System.Drawing.Point(6, 8);
            this.label_size.Name = "label_size";
            this.label_size.Size = new System.Drawing.Size(130, 23);
            this.label_size.TabIndex = 1;
            this.label_size.Text = "Width X Height";
            // 
            // timer_alarm
            // 
            this.timer_alarm.Tick += new System.EventHandler(this.timer_alarm_Tick);
            // 
            // toolStripMenuItem_record
            // 
            this.toolStripMenuItem_record.Name = "toolStripMenuItem_record";
            this.toolStripMenuItem_record.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem_record.Text = "刻々設定";
            this.toolStripMenuItem_record.Click += new System.EventHandler(this.toolStripMenuItem_record_Click);
            // 
            // Form_TableClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 234);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ControlBox = false;
            this.Controls.Add(this.label_size);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Form_TableClock";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_TableClock_FormClosed);
            this.Load += new System.EventHandler(this.Form_TableClock_Load);
            this.ResizeBegin += new System.EventHandler(this.Form_TableClock_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form_TableClock_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_TableClock_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_TableClock_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_TableClock_MouseMove);
            this.Resize += new System.EventHandler(this.Form_TableClock_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem SToolStripMenuItem_Size;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_StopWatch;
        private System.Windows.Forms.Label label_size;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DateTime;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_setting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_alarm;
        private System.Windows.Forms.Timer timer_alarm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_TopMost;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_calendar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_timer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_save2registry;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_record;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_OS;
    }
}
