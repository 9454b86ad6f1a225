namespace TableClock
{
    partial class Form_main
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
            this.panel_watch = new System.Windows.Forms.Panel();
            this.button_start = new System.Windows.Forms.Button();
            this.button_reset = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panel_watch
            // 
            this.panel_watch.Location = new System.Drawing.Point(0, 0);
            this.panel_watch.Name = "panel_watch";
            this.panel_watch.Size = new System.Drawing.Size(250, 310);
            this.panel_watch.TabIndex = 0;
            this.panel_watch.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_watch_Paint);
            // 
            // button_start
            // 
            this.button_start.Location = new System.Drawing.Point(12, 318);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(105, 30);
            this.button_start.TabIndex = 1;
            this.button_start.Text = "スタート";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(133, 318);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(105, 30);
            this.button_reset.TabIndex = 2;
            this.button_reset.Text = "リセット";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(250, 358);
            this.Controls.Add(this.button_reset);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.panel_watch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_main";
            this.Text = "ストップウォッチ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_main_FormClosed);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_watch;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.Timer timer1;
    }
}
