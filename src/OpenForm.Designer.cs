namespace VelbeVex
{
    partial class OpenForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint14 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint15 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint16 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mensFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menOpendt = new System.Windows.Forms.ToolStripMenuItem();
            this.menSaveline = new System.Windows.Forms.ToolStripMenuItem();
            this.menSaveimg = new System.Windows.Forms.ToolStripMenuItem();
            this.mensLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menCurr = new System.Windows.Forms.ToolStripMenuItem();
            this.menTag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.menCorrd = new System.Windows.Forms.ToolStripMenuItem();
            this.menClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mensFile,
            this.mensLine});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(641, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mensFile
            // 
            this.mensFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menOpendt,
            this.menSaveline,
            this.menSaveimg});
            this.mensFile.Name = "mensFile";
            this.mensFile.Size = new System.Drawing.Size(58, 21);
            this.mensFile.Text = "文件(&F)";
            // 
            // menOpendt
            // 
            this.menOpendt.Name = "menOpendt";
            this.menOpendt.Size = new System.Drawing.Size(124, 22);
            this.menOpendt.Text = "打开数据";
            this.menOpendt.Click += new System.EventHandler(this.MenOpendtClick);
            // 
            // menSaveline
            // 
            this.menSaveline.Name = "menSaveline";
            this.menSaveline.Size = new System.Drawing.Size(124, 22);
            this.menSaveline.Text = "保存曲线";
            this.menSaveline.Click += new System.EventHandler(this.MenSavelineClick);
            // 
            // menSaveimg
            // 
            this.menSaveimg.Name = "menSaveimg";
            this.menSaveimg.Size = new System.Drawing.Size(124, 22);
            this.menSaveimg.Text = "保存图像";
            this.menSaveimg.Click += new System.EventHandler(this.MenSaveimgClick);
            // 
            // mensLine
            // 
            this.mensLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menCurr,
            this.menTag,
            this.toolStripMenuItem1,
            this.menTitle,
            this.menCorrd,
            this.menClear});
            this.mensLine.Name = "mensLine";
            this.mensLine.Size = new System.Drawing.Size(60, 21);
            this.mensLine.Text = "曲线(&C)";
            // 
            // menCurr
            // 
            this.menCurr.Checked = true;
            this.menCurr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menCurr.Name = "menCurr";
            this.menCurr.Size = new System.Drawing.Size(124, 22);
            this.menCurr.Text = "显示电流";
            this.menCurr.Click += new System.EventHandler(this.MenCurrClick);
            // 
            // menTag
            // 
            this.menTag.Name = "menTag";
            this.menTag.Size = new System.Drawing.Size(124, 22);
            this.menTag.Text = "显示标识";
            this.menTag.Click += new System.EventHandler(this.MenTagClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // menTitle
            // 
            this.menTitle.Name = "menTitle";
            this.menTitle.Size = new System.Drawing.Size(124, 22);
            this.menTitle.Text = "修改标题";
            this.menTitle.Click += new System.EventHandler(this.MenTitleClick);
            // 
            // menCorrd
            // 
            this.menCorrd.Name = "menCorrd";
            this.menCorrd.Size = new System.Drawing.Size(124, 22);
            this.menCorrd.Text = "坐标设置";
            this.menCorrd.Click += new System.EventHandler(this.MenCorrdClick);
            // 
            // menClear
            // 
            this.menClear.Name = "menClear";
            this.menClear.Size = new System.Drawing.Size(124, 22);
            this.menClear.Text = "清除曲线";
            this.menClear.Click += new System.EventHandler(this.MenClearClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dgv);
            this.panel1.Controls.Add(this.chart1);
            this.panel1.Location = new System.Drawing.Point(4, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 497);
            this.panel1.TabIndex = 13;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Location = new System.Drawing.Point(4, 449);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgv.Size = new System.Drawing.Size(625, 46);
            this.dgv.TabIndex = 11;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCellClick);
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea8.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea8.AxisX.MajorGrid.Interval = 0D;
            chartArea8.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea8.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea8.AxisX.MajorTickMark.Interval = 0D;
            chartArea8.AxisX.MajorTickMark.Size = 0.5F;
            chartArea8.AxisX.MinorGrid.Enabled = true;
            chartArea8.AxisX.MinorGrid.LineColor = System.Drawing.Color.DarkGray;
            chartArea8.AxisX.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea8.AxisX.MinorTickMark.Enabled = true;
            chartArea8.AxisX.MinorTickMark.Size = 0.2F;
            chartArea8.AxisX.ScrollBar.BackColor = System.Drawing.Color.White;
            chartArea8.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.Silver;
            chartArea8.AxisX.TitleForeColor = System.Drawing.Color.DodgerBlue;
            chartArea8.AxisX2.IsLabelAutoFit = false;
            chartArea8.AxisX2.MajorGrid.Enabled = false;
            chartArea8.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea8.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea8.AxisX2.MajorTickMark.Enabled = false;
            chartArea8.AxisX2.ScrollBar.Enabled = false;
            chartArea8.AxisX2.ScrollBar.IsPositionedInside = false;
            chartArea8.AxisY.IsMarginVisible = false;
            chartArea8.AxisY.LabelStyle.Format = "0";
            chartArea8.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea8.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea8.AxisY.MajorTickMark.Size = 0.5F;
            chartArea8.AxisY.Maximum = 36D;
            chartArea8.AxisY.Minimum = 0D;
            chartArea8.AxisY.MinorGrid.Enabled = true;
            chartArea8.AxisY.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea8.AxisY.MinorTickMark.Enabled = true;
            chartArea8.AxisY.MinorTickMark.Size = 0.2F;
            chartArea8.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea8.AxisY2.IsLabelAutoFit = false;
            chartArea8.AxisY2.LabelStyle.Format = "0";
            chartArea8.AxisY2.MajorGrid.Enabled = false;
            chartArea8.AxisY2.MajorTickMark.Size = 0.5F;
            chartArea8.AxisY2.Maximum = 120D;
            chartArea8.AxisY2.MaximumAutoSize = 10F;
            chartArea8.AxisY2.Minimum = 0D;
            chartArea8.AxisY2.MinorTickMark.Enabled = true;
            chartArea8.AxisY2.MinorTickMark.Size = 0.2F;
            chartArea8.AxisY2.ScrollBar.Enabled = false;
            chartArea8.AxisY2.ScrollBar.IsPositionedInside = false;
            chartArea8.BackColor = System.Drawing.Color.White;
            chartArea8.BackSecondaryColor = System.Drawing.Color.White;
            chartArea8.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea8.CursorX.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            chartArea8.CursorY.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            chartArea8.InnerPlotPosition.Auto = false;
            chartArea8.InnerPlotPosition.Height = 85F;
            chartArea8.InnerPlotPosition.Width = 90.5F;
            chartArea8.InnerPlotPosition.X = 4.5F;
            chartArea8.InnerPlotPosition.Y = 8F;
            chartArea8.Name = "ChartArea1";
            chartArea8.Position.Auto = false;
            chartArea8.Position.Height = 100F;
            chartArea8.Position.Width = 100F;
            chartArea8.ShadowColor = System.Drawing.Color.Black;
            this.chart1.ChartAreas.Add(chartArea8);
            legend4.BackColor = System.Drawing.Color.Transparent;
            legend4.BorderWidth = 0;
            legend4.DockedToChartArea = "ChartArea1";
            legend4.Name = "Legend1";
            legend4.Title = "QUATETIA";
            legend4.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend4.TitleForeColor = System.Drawing.Color.Silver;
            this.chart1.Legends.Add(legend4);
            this.chart1.Location = new System.Drawing.Point(3, 3);
            this.chart1.Name = "chart1";
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Color = System.Drawing.Color.Blue;
            series10.Legend = "Legend1";
            series10.LegendText = "电压";
            series10.Name = "vol";
            dataPoint14.IsEmpty = true;
            series10.Points.Add(dataPoint14);
            series10.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Color = System.Drawing.Color.Brown;
            series11.Legend = "Legend1";
            series11.LegendText = "电流";
            series11.Name = "cur";
            series11.Points.Add(dataPoint15);
            series11.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series11.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series12.ChartArea = "ChartArea1";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Color = System.Drawing.Color.Orange;
            series12.Enabled = false;
            series12.Legend = "Legend1";
            series12.LegendText = "功率";
            series12.Name = "pow";
            series12.Points.Add(dataPoint16);
            series12.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series12.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart1.Series.Add(series10);
            this.chart1.Series.Add(series11);
            this.chart1.Series.Add(series12);
            this.chart1.Size = new System.Drawing.Size(629, 441);
            this.chart1.TabIndex = 9;
            this.chart1.Text = "chart2";
            title2.DockedToChartArea = "ChartArea1";
            title2.Name = "Title1";
            title2.Text = "ALROVIK Tester Software";
            this.chart1.Titles.Add(title2);
            // 
            // OpenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(641, 532);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "OpenForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看数据";
            this.Load += new System.EventHandler(this.OpenFormLoad);
            this.Resize += new System.EventHandler(this.OpenFormResize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mensFile;
        private System.Windows.Forms.ToolStripMenuItem menOpendt;
        private System.Windows.Forms.ToolStripMenuItem menSaveline;
        private System.Windows.Forms.ToolStripMenuItem menSaveimg;
        private System.Windows.Forms.ToolStripMenuItem mensLine;
        private System.Windows.Forms.ToolStripMenuItem menCurr;
        private System.Windows.Forms.ToolStripMenuItem menTag;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menTitle;
        private System.Windows.Forms.ToolStripMenuItem menCorrd;
        private System.Windows.Forms.ToolStripMenuItem menClear;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
    }
}
