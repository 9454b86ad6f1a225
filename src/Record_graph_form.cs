/*
 * Shows the detail records of one master record as a dated line chart and lets the user set the
 * Y-axis range. On load it restores the saved window position, fills the detail list, plots it,
 * and suggests Y limits padded beyond the data. The redraw button applies the typed limits and
 * replots the same list. Closing saves the window position.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using TableClock.db;

namespace TableClock
{
    public class Record_graph_form : Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load reads its title and note and passes
        /// it to the detail query.
        /// </summary>
        public Table_Record_master _target_master;
        /// <summary>
        /// Filled once in Load and reused by every redraw; it is never refetched.
        /// </summary>
        ObservableCollection<Table_Record_detail> _detail_list;

        Series _series;

        private IContainer components = null;
        private Chart chart1;
        private SplitContainer splitContainer1;
        private Button button_redraw;
        private TextBox textBox_min;
        private TextBox textBox_max;
        private Label label2;
        private Label label1;

        public Record_graph_form()
        {
            InitializeComponent();
            _detail_list = new ObservableCollection<Table_Record_detail>();
        }

        private void Record_graph_form_Load(object sender, EventArgs e)
        {
            Location = new Point(Properties.Settings.Default.rg_loc_x, Properties.Settings.Default.rg_loc_y);

            this.Text = _target_master.title + "：" + _target_master.note;

            handle.get_Table_Record_detail_By_master_List(_target_master, _detail_list);

            String titlename = _target_master.title;
            // Clearing removes the designer's placeholder series, so the title-named series added
            // next is the only one.
            chart1.Series.Clear();
            chart1.Series.Add(titlename);
            _series = chart1.Series[titlename];
            _series.ChartType = SeriesChartType.Line;
            _series.XValueType = ChartValueType.Date;
            _series.IsVisibleInLegend = true;

            chart1.ChartAreas[0].AxisX.Title = "日付";
            chart1.ChartAreas[0].AxisY.Title = titlename;

            // These act as sentinels. With no details they stay as they are, and the boxes then
            // show about -1.2E20 for the maximum and 1.2E20 for the minimum.
            double minY = 1E+20;
            double maxY = -1E+20;


            foreach (var detail in _detail_list)
            {
                _series.Points.AddXY(detail.date, detail.Y);
                if(detail.Y > maxY)
                { maxY = detail.Y; }
                if(detail.Y < minY)
                { minY = detail.Y; }
            }

            // Pads each side by a tenth of the range. For example, data from 40 to 90 gives a
            // padding of 5, so the boxes show 95 and 35.
            var maxmin_width = (maxY - minY) / 10;

            maxY += maxmin_width;
            minY -= maxmin_width;

            // Math.Round rounds halves to even by default, so 2.5 shows as 2.
            textBox_max.Text = System.Math.Round(maxY).ToString();
            textBox_min.Text = System.Math.Round(minY).ToString();



        }

        private void Record_graph_form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Load reads this position back the next time the form opens.
            Properties.Settings.Default.rg_loc_x = Location.X;
            Properties.Settings.Default.rg_loc_y = Location.Y;

            Properties.Settings.Default.Save();
        }

        private void button_redraw_Click(object sender, EventArgs e)
        {
            double maxValue;
            double minValue;
            // The text is parsed with the current culture. If either value fails to parse, the
            // axis and the points stay unchanged.
            if (!double.TryParse(textBox_max.Text, out maxValue) || !double.TryParse(textBox_min.Text, out minValue))
            {
                return;
            }
            chart1.ChartAreas[0].AxisY.Maximum = maxValue;
            chart1.ChartAreas[0].AxisY.Minimum = minValue;

            // The old points are cleared first so the re-added points are not duplicated.
            _series.Points.Clear();
            foreach (var detail in _detail_list)
            {
                _series.Points.AddXY(detail.date, detail.Y);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            this.chart1 = new Chart();
            this.splitContainer1 = new SplitContainer();
            this.textBox_max = new TextBox();
            this.textBox_min = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.button_redraw = new Button();
            ((ISupportInitialize)(this.chart1)).BeginInit();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(0, 0);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new Size(462, 484);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.button_redraw);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_min);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_max);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.chart1);
            this.splitContainer1.Size = new Size(596, 484);
            this.splitContainer1.SplitterDistance = 130;
            this.splitContainer1.TabIndex = 1;
            // 
            // textBox_max
            // 
            this.textBox_max.Font = new Font("メイリオ", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textBox_max.Location = new Point(10, 40);
            this.textBox_max.Name = "textBox_max";
            this.textBox_max.Size = new Size(112, 31);
            this.textBox_max.TabIndex = 0;
            this.textBox_max.TextAlign = HorizontalAlignment.Right;
            // 
            // textBox_min
            // 
            this.textBox_min.Font = new Font("メイリオ", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textBox_min.Location = new Point(10, 114);
            this.textBox_min.Name = "textBox_min";
            this.textBox_min.Size = new Size(112, 31);
            this.textBox_min.TabIndex = 1;
            this.textBox_min.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("メイリオ", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Ｙ軸最大値";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("メイリオ", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(12, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 24);
            this.label2.TabIndex = 4;
            this.label2.Text = "Ｙ軸最小値";
            // 
            // button_redraw
            // 
            this.button_redraw.BackColor = Color.LightGreen;
            this.button_redraw.BackgroundImageLayout = ImageLayout.None;
            this.button_redraw.Font = new Font("メイリオ", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.button_redraw.Image = Properties.Resources.edit01;
            this.button_redraw.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_redraw.Location = new Point(10, 160);
            this.button_redraw.Name = "button_redraw";
            this.button_redraw.Size = new Size(112, 46);
            this.button_redraw.TabIndex = 2;
            this.button_redraw.Text = "再図化";
            this.button_redraw.UseVisualStyleBackColor = false;
            this.button_redraw.Click += new EventHandler(this.button_redraw_Click);
            // 
            // Record_graph_form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(596, 484);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Record_graph_form";
            this.Text = "Record_graph_form";
            this.FormClosed += new FormClosedEventHandler(this.Record_graph_form_FormClosed);
            this.Load += new EventHandler(this.Record_graph_form_Load);
            ((ISupportInitialize)(this.chart1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }



}
