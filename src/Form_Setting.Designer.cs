namespace TableClock
{
    partial class Form_Setting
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_model_dir = new System.Windows.Forms.Button();
            this.textBox_model_dir = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog_model_dir = new System.Windows.Forms.FolderBrowserDialog();
            this.listView_skin = new System.Windows.Forms.ListView();
            this.imageList_skin = new System.Windows.Forms.ImageList(this.components);
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.pictureBox_skin = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_top = new System.Windows.Forms.Panel();
            this.panel_listview = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_skin)).BeginInit();
            this.panel_top.SuspendLayout();
            this.panel_listview.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_model_dir);
            this.groupBox1.Controls.Add(this.textBox_model_dir);
            this.groupBox1.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(181, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 91);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "スキンの格納ディレクトリ";
            // 
            // button_model_dir
            // 
            this.button_model_dir.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button_model_dir.Image = global::TableClock.Properties.Resources.folder;
            this.button_model_dir.Location = new System.Drawing.Point(439, 29);
            this.button_model_dir.Name = "button_model_dir";
            this.button_model_dir.Size = new System.Drawing.Size(55, 48);
            this.button_model_dir.TabIndex = 1;
            this.toolTip1.SetToolTip(this.button_model_dir, "スキン画像格納ディレクトリを設定します。");
            this.button_model_dir.UseVisualStyleBackColor = false;
            this.button_model_dir.Click += new System.EventHandler(this.button_model_dir_Click);
            // 
            // textBox_model_dir
            // 
            this.textBox_model_dir.Location = new System.Drawing.Point(14, 37);
            this.textBox_model_dir.Name = "textBox_model_dir";
            this.textBox_model_dir.ReadOnly = true;
            this.textBox_model_dir.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBox_model_dir.Size = new System.Drawing.Size(419, 30);
            this.textBox_model_dir.TabIndex = 0;
            this.toolTip1.SetToolTip(this.textBox_model_dir, "スキン画像が格納されているディレクトリです。");
            // 
            // listView_skin
            // 
            this.listView_skin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_skin.Location = new System.Drawing.Point(0, 0);
            this.listView_skin.MultiSelect = false;
            this.listView_skin.Name = "listView_skin";
            this.listView_skin.Size = new System.Drawing.Size(700, 320);
            this.listView_skin.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listView_skin, "スキン画像一覧。クリックして選択してください。");
            this.listView_skin.UseCompatibleStateImageBehavior = false;
            this.listView_skin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_skin_MouseClick);
            // 
            // imageList_skin
            // 
            this.imageList_skin.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_skin.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_skin.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // button_OK
            // 
            this.button_OK.Font = new System.Drawing.Font("メイリオ", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.Location = new System.Drawing.Point(181, 112);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(125, 40);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "設定";
            this.toolTip1.SetToolTip(this.button_OK, "現在選択されているスキン画像を設定します。");
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Font = new System.Drawing.Font("メイリオ", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Cancel.Location = new System.Drawing.Point(335, 112);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(125, 40);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.button_Cancel, "選択を破棄してクローズします。");
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // pictureBox_skin
            // 
            this.pictureBox_skin.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_skin.Name = "pictureBox_skin";
            this.pictureBox_skin.Size = new System.Drawing.Size(150, 150);
            this.pictureBox_skin.TabIndex = 5;
            this.pictureBox_skin.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox_skin, "現在選択されているスキン画像。これで良ければ「設定」ボタンを押してください。");
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.pictureBox_skin);
            this.panel_top.Controls.Add(this.button_Cancel);
            this.panel_top.Controls.Add(this.button_OK);
            this.panel_top.Controls.Add(this.groupBox1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(697, 170);
            this.panel_top.TabIndex = 6;
            // 
            // panel_listview
            // 
            this.panel_listview.Controls.Add(this.listView_skin);
            this.panel_listview.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_listview.Location = new System.Drawing.Point(0, 170);
            this.panel_listview.MinimumSize = new System.Drawing.Size(700, 320);
            this.panel_listview.Name = "panel_listview";
            this.panel_listview.Size = new System.Drawing.Size(700, 320);
            this.panel_listview.TabIndex = 7;
            // 
            // Form_Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 489);
            this.Controls.Add(this.panel_listview);
            this.Controls.Add(this.panel_top);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Setting";
            this.Text = "スキン設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Setting_FormClosed);
            this.Load += new System.EventHandler(this.Form_Setting_Load);
            this.ResizeBegin += new System.EventHandler(this.Form_Setting_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form_Setting_ResizeEnd);
            this.Resize += new System.EventHandler(this.Form_Setting_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_skin)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_listview.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_model_dir;
        private System.Windows.Forms.TextBox textBox_model_dir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_model_dir;
        private System.Windows.Forms.ListView listView_skin;
        private System.Windows.Forms.ImageList imageList_skin;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.PictureBox pictureBox_skin;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_listview;
    }
}
