namespace TableClock
{
    partial class Form_calendar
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // Form_calendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(162, 469);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_calendar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "カレンダー";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_calendar_FormClosed);
            this.Load += new System.EventHandler(this.Form_calendar_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_calendar_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_calendar_MouseMove);
            this.Resize += new System.EventHandler(this.Form_calendar_Resize);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
    }
}
