/*
 * Loads a saved test log, plots its voltage, current and power against time in the chart, and
 * shows its header values in a one-row grid. ShowBox keeps one shared instance and makes a new one
 * after the old one is disposed. On load, UpdateCfg applies colors, line styles and axis limits
 * from the config, and then the two menu toggles are restored from the config and applied. Opening
 * a file first clears the chart and then reads the file line by line. Header lines fill grid
 * cells, and each data row after the marker line goes through AddData. The _OneAdd flag makes the
 * first real point replace the placeholder point. Menu toggles and curve colors are written back
 * to the config as they change.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using SharpExModule;
using SharpExModule.Types;
using System.IO;

namespace VelbeVex
{
    public partial class OpenForm : Form
    {
        /// <summary>
        /// The single instance shared by every ShowBox call.
        /// </summary>
        static OpenForm _Box;
        /// <summary>
        /// Config section name passed as the node argument to most reads and writes on this form.
        /// </summary>
        const string _Node = "OpenData";
        /// <summary>
        /// 显示窗口设置窗口
        /// </summary> 
        public static void ShowBox(IWin32Window owner)
        {
            // A new form is built when none exists yet or when the old one is disposed, for
            // example after the user closes it.
            if (_Box == null)
            {
                _Box = new OpenForm();
            }
            if (_Box.IsDisposed)
            {
                _Box = new OpenForm();
            }
            _Box.Show();
        }
        public OpenForm()
        {
            InitializeComponent();
            // Needs the controls made by InitializeComponent, so it must run after it.
            InitalDgv();
        }
        /// <summary>
        /// True while the series hold only a placeholder point; AddData then clears all three
        /// series before adding its first point, and MenClearClick sets it back to true.
        /// </summary>
        bool _OneAdd = true;
        void OpenFormLoad(object sender, EventArgs e)
        {
            // UpdateCfg runs first. The check states are then read with their current values as
            // defaults, and both handlers are called with a null EventArgs, so they apply and save
            // each state without toggling it.
            UpdateCfg();
            menCurr.Checked = Utility._Config.ReadBool("cs.dcurr", menCurr.Checked, _Node);
            menTag.Checked = Utility._Config.ReadBool("cs.tag", menTag.Checked, _Node);
            MenTagClick(menTag, null);
            MenCurrClick(menCurr, null);
        }

        void InitalDgv()
        {
            // Column order matters: SetDgv fills indexes 0 to 6 from the file header, and cells 7
            // and 8 are color swatches for the voltage and current curves.
            dgv.Columns.Add("dev", Utility.RLang(113, "设备"));
            dgv.Columns.Add("mode", Utility.RLang(114, "模式"));
            dgv.Columns.Add("svol", Utility.RLang(115, "起始电压"));
            dgv.Columns.Add("evol", Utility.RLang(116, "终止电压"));
            dgv.Columns.Add("size", Utility.RLang(117, "容量"));
            dgv.Columns.Add("ener", Utility.RLang(118, "能量"));
            dgv.Columns.Add("avg", Utility.RLang(119, "均压"));
            dgv.Columns.Add("line1", Utility.RLang(120, "曲线V"));
            dgv.Columns.Add("line2", Utility.RLang(121, "曲线A"));
            // Only one row exists, and every cell access uses Rows[0].
            dgv.Rows.Add();
            ResetDgvWidth();
        }
        void ResetDgvWidth()
        {
            // The first column gets a fixed 80 and the last two get 45 each. 32% of the rest goes
            // to the mode column and the remainder is split evenly over five columns. Example:
            // width 625 gives w=455, m=145, m2=62.
            int w = dgv.Width - 80 - 45 - 45;
            int m = (int)(w * 0.32);
            int m2 = (w - m) / 5;
            int[] ws = new int[] { 80, m, m2, m2, m2, m2, m2, 45, 45 };
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Each column is made unsortable, and widths are set only for indexes covered by
                // ws.
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (i < ws.Length)
                {
                    dgv.Columns[i].Width = ws[i];
                }
            }
        }
        void SetDgv(int col, string value)
        {
            dgv.Rows[0].Cells[col].Value = value;
        }
        /// <summary>
        /// 更新配置
        /// </summary>
        void UpdateCfg()
        {
            // Passing an explicit color skips the color picker, but DgvSetLineColor still writes
            // the color back to the config and recolors series 0 or 1.
            DgvSetLineColor(true, Utility._Config.ReadColor("de.vol", Color.FromArgb(255, 185, 185, 0), _Node));//"de.vol"
            DgvSetLineColor(false, Utility._Config.ReadColor("de.curr", Color.FromArgb(255, 0, 0, 255), _Node));//"de.curr"
            //功率
            chart1.Series[2].Color = Utility._Config.ReadColor("cl.powe", Color.FromArgb(128, 128, 0));
            //曲线设置
            chart1.Titles[0].DockingOffset = -8;
            // The chained assignment gives the chart and its plot area the same background color.
            chart1.BackColor = chart1.ChartAreas[0].BackColor = Utility._Config.ReadColor("cl.back", Color.White);
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Utility._Config.ReadColor("cl.main", Color.FromArgb(128, 128, 128));
            // The major grid color is reused for the Y grid, the area border and both minor grids.
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = chart1.ChartAreas[0].AxisX.MajorGrid.LineColor;
            chart1.ChartAreas[0].BorderColor = chart1.ChartAreas[0].AxisX.MajorGrid.LineColor;

            chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = chart1.ChartAreas[0].AxisX.MajorGrid.LineColor;
            chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = chart1.ChartAreas[0].AxisY.MajorGrid.LineColor;

            // All three series share one line width.
            chart1.Series[0].BorderWidth = Utility._Config.ReadInt("cs.width", 2);    //"cs.width"
            chart1.Series[1].BorderWidth = chart1.Series[0].BorderWidth;
            chart1.Series[2].BorderWidth = chart1.Series[0].BorderWidth;
            // A stored 0 gives solid lines and any other value gives dotted lines, so the default
            // of 1 is dotted.
            chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = Utility._Config.ReadInt("cs.main", 1) == 0 ? ChartDashStyle.Solid : ChartDashStyle.Dot;  //"cs.main"; //列线样式
            chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle;
            chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = Utility._Config.ReadInt("cs.sub", 1) == 0 ? ChartDashStyle.Solid : ChartDashStyle.Dot;  //"cs.sub";//行线样式
            chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle;

            // The axis line color is also used for ticks and labels on all four axes.
            chart1.ChartAreas[0].AxisX.LineColor = Utility._Config.ReadColor("cl.xy", Color.Black); //坐标线
            chart1.ChartAreas[0].AxisY.LineColor = chart1.ChartAreas[0].AxisX.LineColor;

            chart1.ChartAreas[0].AxisX.MajorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;
            chart1.ChartAreas[0].AxisY.MajorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;

            chart1.ChartAreas[0].AxisX.MinorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;
            chart1.ChartAreas[0].AxisY.MinorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;

            chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = chart1.ChartAreas[0].AxisX.LineColor;
            chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = chart1.ChartAreas[0].AxisX.LineColor;

            chart1.ChartAreas[0].AxisX2.LineColor = chart1.ChartAreas[0].AxisX.LineColor;
            chart1.ChartAreas[0].AxisY2.LineColor = chart1.ChartAreas[0].AxisX.LineColor;

            chart1.ChartAreas[0].AxisX2.MajorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;
            chart1.ChartAreas[0].AxisY2.MajorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;

            chart1.ChartAreas[0].AxisX2.MinorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;
            chart1.ChartAreas[0].AxisY2.MinorTickMark.LineColor = chart1.ChartAreas[0].AxisX.LineColor;

            chart1.ChartAreas[0].AxisX2.LabelStyle.ForeColor = chart1.ChartAreas[0].AxisX.LineColor;
            chart1.ChartAreas[0].AxisY2.LabelStyle.ForeColor = chart1.ChartAreas[0].AxisX.LineColor;

            //坐标极限
            chart1.ChartAreas[0].AxisY.Maximum = Utility._Config.ReadInt("Volh", 36, _Node);
            // AxisY scales voltage and AxisY2 scales current and power, because series 1 and 2 use
            // the secondary axis. These values replace the designer limits, for example 10 instead
            // of 120 for Y2 when the key is missing.
            chart1.ChartAreas[0].AxisY.Minimum = Utility._Config.ReadInt("Voll", 0, _Node);
            chart1.ChartAreas[0].AxisY2.Maximum = Utility._Config.ReadInt("Currh", 10, _Node);
            chart1.ChartAreas[0].AxisY2.Minimum = Utility._Config.ReadInt("Currl", 0, _Node);
            // These follow the saved toggles; the load handler then sets them again through the
            // menu handlers.
            chart1.Legends[0].Enabled = Utility._Config.ReadBool("cs.tag", false, _Node);
            chart1.Series[1].Enabled = Utility._Config.ReadBool("cs.dcurr", true, _Node);
        }

        void DgvSetLineColor(bool isV = true, Color? color = null)
        {
            // A null color opens Utility.SetColorBox, starting from the cell's current color. Cell
            // 7 holds the voltage color and cell 8 the current color.
            dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor = color == null ? Utility.SetColorBox(dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor) : color.Value;
            // Matching the selection color keeps the swatch visible while the cell is selected.
            dgv.Rows[0].Cells[isV ? 7 : 8].Style.SelectionBackColor = dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor;
            Utility._Config.WriteColor(isV ? "de.vol" : "de.curr", dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor, _Node);
            if (isV)
            {
                chart1.Series[0].Color = dgv.Rows[0].Cells[7].Style.BackColor;
            }
            else
            {
                chart1.Series[1].Color = dgv.Rows[0].Cells[8].Style.BackColor;
            }
        }
        void DgvCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid has nine columns, so only the swatch cells 7 and 8 pass this test; 7 picks
            // the voltage color and 8 picks the current color.
            if (e.RowIndex == 0 && e.ColumnIndex > 6)
            {
                DgvSetLineColor(e.ColumnIndex == 7);
            }
        }
        /// <summary>修改标题</summary>
        void MenTitleClick(object sender, EventArgs e)
        {
            // The dialog's result becomes the title; it is not stored in the config.
            chart1.Titles[0].Text = InputDialog.ShowInputDialog(default(InputDialog.InputTypes),
                Utility.RLang(1002, "请输入新的标题"), chart1.Titles[0].Text, "", Utility.RLang(1003, "确定"),
                Utility.RLang(1004, "取消"));
        }

        /// <summary>坐标设置</summary>
        void MenCorrdClick(object sender, EventArgs e)
        {
            // Settings are reapplied only when CorrdForm.ShowBox returns true.
            if (CorrdForm.ShowBox(true))
            {
                UpdateCfg();
            }
        }

        /// <summary>清除曲线</summary>
        void MenClearClick(object sender, EventArgs e)
        {
            // A null EventArgs marks a call from code, such as opening a file, and skips the
            // confirmation.
            if (e != null)
            {
                if (!Ex_Form.MsgOkCancel(Utility.RLang(1007, "确定要清除当前曲线吗?"), "提示"))
                {
                    return;
                }
            }
            try
            {
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();
                chart1.Series[2].Points.Clear();
                // One point is added back so the voltage series is not left empty; since _OneAdd
                // is true, the next AddData clears it.
                chart1.Series[0].Points.Add(0d);
                _OneAdd = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>显示标识</summary>
        void MenTagClick(object sender, EventArgs e)
        {
            // With a null EventArgs the current check state is applied without toggling it.
            if (e != null)
            {
                menTag.Checked = !menTag.Checked;
            }
            chart1.Legends[0].Enabled = menTag.Checked;
            Utility._Config.WriteBool("cs.tag", menTag.Checked, _Node);
        }
        /// <summary>显示实际电流</summary>
        void MenCurrClick(object sender, EventArgs e)
        {
            if (e != null)
            {
                menCurr.Checked = !menCurr.Checked;
            }
            chart1.Series[1].Enabled = menCurr.Checked;
            Utility._Config.WriteBool("cs.dcurr", menCurr.Checked, _Node);
        }

        void AddData(double vol, double curr, DateTime tm)
        {
            // Runs on the form's UI thread and returns only after the points are added.
            this.Invoke(new Action(() =>
            {
                // X values are OLE Automation dates, which the time-typed series show through the
                // axis format HH:mm:ss.
                double xTime = tm.ToOADate();  //这里获取时间  
                if (_OneAdd)
                {
                    _OneAdd = false;
                    chart1.Series[0].Points.Clear();
                    chart1.Series[1].Points.Clear();
                    chart1.Series[2].Points.Clear();
                }
                // Axis margins stay on until the voltage series holds at least two points; the
                // count is taken before this point is added.
                chart1.ChartAreas[0].AxisX.IsMarginVisible = chart1.Series[0].Points.Count < 2;
                chart1.Series[0].Points.AddXY(xTime, vol);
                chart1.Series[1].Points.AddXY(xTime, curr);
                // Power is the product of the two values, so 12 V at 2 A gives 24, plotted on the
                // secondary axis.
                chart1.Series[2].Points.AddXY(xTime, vol * curr);
            }));
        }

        /// <summary>打开数据</summary>
        void MenOpendtClick(object sender, EventArgs e)
        {
            string filename = FileEx.ShowSelectFileDialog(Utility.RLang(107, "分隔符文件") + "(*.csv)|*.csv");
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }
            bool isOpen = false;
            // A null EventArgs clears the chart without asking and resets _OneAdd.
            MenClearClick(menClear, null);
            // A fixed base date; only its time part is shown, so a row with 90 in its first field
            // is plotted at 00:01:30.
            DateTime st = Convert.ToDateTime("2023-01-01 00:00:00");
            // The counter starts at -1 so the first line is row 0. Row 0 fills no grid cell.
            int row = -1;
            // The whole file is read as UTF-16 text.
            foreach (var item in File.ReadAllLines(filename, Encoding.Unicode))
            {
                row++;
                // The marker line turns on data mode and is not parsed as data itself.
                if (!isOpen && item.IndexOf("Time(S)\tCurr(A)\tVol(V)") > -1)
                {
                    isOpen = true;
                }
                else
                {
                    if (!isOpen)
                    {
                        // The line is split at its first colon only, so values that contain colons
                        // stay whole; lines with no colon are skipped. Rows 1 to 7 fill grid
                        // columns 0 to 6.
                        string[] ary = item.Split(new[] { ':' }, 2);
                        if (ary.Length < 2)
                        {
                            continue;
                        }
                        if (row == 1)
                        {
                            SetDgv(0, ary[1].Trim());
                        }
                        else if (row == 2)
                        {
                            SetDgv(1, ary[1].Trim());
                        }
                        else if (row == 3)
                        {
                            SetDgv(2, ary[1].Trim());
                        }
                        else if (row == 4)
                        {
                            SetDgv(3, ary[1].Trim());
                        }
                        else if (row == 5)
                        {
                            SetDgv(4, ary[1].Trim());
                        }
                        else if (row == 6)
                        {
                            SetDgv(5, ary[1].Trim());
                        }
                        else if (row == 7)
                        {
                            SetDgv(6, ary[1].Trim());
                        }
                    }
                    if (isOpen)
                    {
                        // Data fields are tab-separated in the order time, current, voltage, so
                        // field 2 is passed as the voltage. Lines with fewer than three fields are
                        // skipped, and 0 is passed as the default for values that fail to convert.
                        var ary = item.Split('\t');
                        if (ary.Length >= 3)
                        {
                            AddData(Character.ToDouble(ary[2], 0d), Character.ToDouble(ary[1], 0d), st.AddSeconds(Character.ToInt32(ary[0], 0)));
                        }
                    }
                }
            }

        }


        /// <summary>
        /// True captures only the chart; false captures the whole panel, grid included. Either
        /// picture is saved as JPEG, and any error is shown in a message box.
        /// </summary>
        void SaveLine(bool isLine = true)
        {
            string filename = FileEx.ShowSaveFileDialog(Utility.RLang(105, "图像文件") + "(*.jpg)|*.jpg", "jpg");
            if (!string.IsNullOrEmpty(filename))
            {
                try
                {
                    Bitmap bitmap = new Bitmap(isLine ? chart1.Width : panel1.Width, isLine ? chart1.Height : panel1.Height);
                    if (isLine)
                    {
                        chart1.DrawToBitmap(bitmap, chart1.ClientRectangle);
                    }
                    else
                    {
                        panel1.DrawToBitmap(bitmap, panel1.ClientRectangle);
                    }
                    bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
                    bitmap.Dispose();
                }
                catch (Exception ex)
                {
                    Ex_Form.MsgError(ex.Message, "提示");
                }
            }
        }
        /// <summary>保存曲线</summary>
        void MenSavelineClick(object sender, EventArgs e)
        {
            SaveLine(true);
        }
        /// <summary>保存图像</summary>
        void MenSaveimgClick(object sender, EventArgs e)
        {
            SaveLine(false);
        }
        void OpenFormResize(object sender, EventArgs e)
        {
            // The grid is anchored left and right, so its column widths are worked out again after
            // each resize.
            ResetDgvWidth();
        }
    }
}
