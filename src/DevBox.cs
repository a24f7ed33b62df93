/*
 * Drives one serial battery tester through a Battery object: it opens a COM port, sends start,
 * stop, adjust and clear commands built from the mode and setpoint boxes, and turns each packet
 * into readouts, a voltage/current chart and a one-row summary grid. Packets arrive off the UI
 * thread in _Batester_OnDataUpdate, whose helpers update shared run state (_isRuning, _StartTime,
 * _TotalTime, _StopCount, _Data) and marshal control changes through Invoke. The device's idle
 * codes trigger BtnStopClick, which can auto-save an image and a data file. LoopTest runs the step
 * table on a pool thread and waits on _LoopStop between steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Threading;
using System.IO;
using SharpExModule;
using SharpExModule.Types;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelbeVex
{
    public partial class DevBox : UserControl
    {
        /// <summary>
        /// Numeric id of this box. It picks the Battery instance and forms the "Dev{id}." prefix
        /// for the config keys that the constructor reads and Close writes.
        /// </summary>
        public int BoxID { get; set; }
        /// <summary>
        /// Time limit that UpdateCfg loads from the "Timeh" key, raised to 30 when the stored value
        /// is lower.
        /// </summary>
        private int _MaxTime = 60;
        /// <summary>
        /// Product code copied from every packet. The LostFocus clamps and the mode handler look up
        /// 10 and 11; for any other value the clamps return without touching the text. It starts at
        /// 10, so limits apply before the first packet arrives.
        /// </summary>
        private byte _Prod = 10;
        /// <summary>
        /// Gate for copying device settings into the UI. RX_Version resets it to 0. RX_ModelData
        /// does the copy while the value is at most 100, then parks it at 999, so the copy happens
        /// once per version packet.
        /// </summary>
        private int UpdateDataCnt;
        /// <summary>
        /// Set by RefreshUSB to request one rescan of the port names; RefreshPort clears it after
        /// the scan.
        /// </summary>
        private bool _isUsb;
        /// <summary>
        /// True until the first real sample after ClearChart; AddData then removes the placeholder
        /// point that ClearChart added before plotting.
        /// </summary>
        private bool _OneAdd = true;
        /// <summary>
        /// Set on connect and on a monitor click. While it is true, BtnStopClick shows no stop tip.
        /// RX_ModelData clears it once the device reports an idle state.
        /// </summary>
        private bool _OneCon;
        
        #region 环形测试
        /// <summary>
        /// True while a loop test is active. LoopTest polls it to end early, BtnStopClick ignores
        /// user clicks while it is set, and saved data and file names then carry the step id.
        /// </summary>
        private bool _Lptest;
        
        #endregion

        #region 运行数据
        /// <summary>
        /// Firmware version text built by RX_Version, e.g. "V1.50". It is shown in the log label
        /// and written into data files.
        /// </summary>
        private string _Version = "";
        /// <summary>
        /// 0 means unknown or just reset, 1 means the device reports a running mode (10–12), and 2
        /// means it reports an idle mode (0–2). Only 1 advances the clock in Timer1Tick.
        /// </summary>
        private byte _isRuning;
        /// <summary>
        /// Toggled by the monitor button; while true, samples are recorded and plotted even when
        /// the device is not running.
        /// </summary>
        private bool _Monitoring;
        /// <summary>
        /// Set by BtnStopClick and cleared by LoopTest before each run step; LoopTest waits for it
        /// to become true to know the step has finished.
        /// </summary>
        private bool _LoopStop;
        /// <summary>
        /// Holds the step in "pass-row" form, e.g. "2-3", as used in saved data and file names.
        /// </summary>
        private string _CurrStep = "";//运行步骤
        /// <summary>
        /// Timestamp folder name for the current loop test. While it is non-empty, auto-save puts
        /// every step's files under "&lt;name&gt;CYCLE\" instead of a per-minute folder; LoopTest
        /// clears it on exit.
        /// </summary>
        private string _StepDir = "";//当前目录
        /// <summary>
        /// Capacity from the latest packet, rounded to 2 decimals; shown with an "Ah" suffix in the
        /// grid and in labPow.
        /// </summary>
        private double _mAh;
        /// <summary>
        /// Energy from the latest packet, rounded to 2 decimals and shown with a "Wh" suffix.
        /// </summary>
        private double _mWh;
        /// <summary>
        /// Kept as a negative number of seconds: RX_Version stores -TotalTime and BtnStopClick
        /// stores minus the elapsed run. Now.AddSeconds(_TotalTime) therefore back-dates
        /// _StartTime, so the clock resumes instead of restarting. BtnContinueClick zeroes it.
        /// </summary>
        private double _TotalTime;//上电时已经运行时长
        /// <summary>
        /// Reference point for the elapsed-time display and for the test-time line in data files.
        /// </summary>
        private DateTime _StartTime = DateTime.Now;
        /// <summary>
        /// Axis bounds: the voltage pair drives AxisY and the current pair drives AxisY2. UpdateCfg
        /// sets them, and UpdateChartInterval only widens them.
        /// </summary>
        private double _MaxVol, _MinVol, _MaxCurr, _MinCurr;
        /// <summary>
        /// Time of the last packet. Starting it a day back keeps the status light still until data
        /// arrives, because Timer1Tick needs a packet within the last 5 s.
        /// </summary>
        private DateTime _lastData = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Device link. Its events are raised off the UI thread, so the handlers below marshal
        /// every control change.
        /// </summary>
        private readonly Battery _Batester;
        /// <summary>
        /// Samples recorded during a run or while monitoring. It is locked because packets add to
        /// it on the receiving thread while ClearChart and SaveData use it.
        /// </summary>
        private readonly List<RealTimeData> _Data = new List<RealTimeData>();
        /// <summary>
        /// Time the device-driven stop was detected; LoopTest waits until 2000 ms have passed since
        /// then before issuing a pause.
        /// </summary>
        private DateTime _StopTime = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Last title assigned through ChartTitle; ClearChart restores the chart title from it.
        /// </summary>
        private string title = "";
        /// <summary>
        /// Time of the last auto-save; BtnStopClick skips auto-saving when it was within the last
        /// 10 s.
        /// </summary>
        private DateTime _SaveInter = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Counts idle packets after a run. When it reaches 5 the stop handling runs once, and the
        /// value parks at 999 until a running packet resets it to 0.
        /// </summary>
        private int _StopCount;
        #endregion

        #region 构造函数/事件
        /// <summary>
        /// Reads or sets the first chart title; the setter also stores the text in title so
        /// ClearChart can put it back.
        /// </summary>
        public string ChartTitle
        {
            get { return this.chart1.Titles[0].Text; }
            set { title = this.chart1.Titles[0].Text = value; }
        }
        /// <summary>
        /// Order matters here. The Battery exists before LangUpdate reads IsOpen, the grids are
        /// built before SetDgv writes to them, and the mode items exist before SelectedIndex is
        /// set. Setting index 0 runs CbxModeSelectedIndexChanged, which writes "0" into txbTime;
        /// the saved texts are loaded afterwards. The saved mode is applied last: if it is 2, the
        /// handler replaces the loaded txbTime with "0.01".
        /// </summary>
        public DevBox(int id = 1)
        {
            this.BoxID = id;
            this._Batester = new Battery(BoxID);
            InitializeComponent();
            this.panel1.MinimumSize = new Size(632, 497);
            InitalDgv();
            // Flags a rescan and fills cbxProt; RefreshPort does nothing while the port is open.
            RefreshUSB(true);
            title = ChartTitle = "QUATETIA Tester Software";
            // Attaches the Ex_Form key filters. CbxModeSelectedIndexChanged later swaps the filter
            // on txbTime according to the mode.
            this.txbTime.KeyPress += Ex_Form.TextBox_KeyPress_UInt;
            this.txbCurr.KeyPress += Ex_Form.TextBox_KeyPress_UDouble;
            this.txbSvol.KeyPress += Ex_Form.TextBox_KeyPress_UDouble;
            // Clamping runs when a box loses focus; BtnStartClick moves focus through all three
            // boxes to force it before reading them.
            this.txbCurr.LostFocus += txbCurr_LostFocus;
            this.txbSvol.LostFocus += txbSvol_LostFocus;
            this.txbTime.LostFocus += txbTime_LostFocus;
            // Item order defines the mode index sent to the device. RX_ModelData maps device codes
            // 0/10 to index 0, 2/12 to index 1 and 1/11 to index 2.
            this.cbxMode.Items.Add(Utility.RLang(102, "恒流放"));
            this.cbxMode.Items.Add(Utility.RLang(103, "恒压充"));
            this.cbxMode.Items.Add(Utility.RLang(122, "恒压放"));
            this.cbxMode.SelectedIndex = 0;
            this._Batester.OnDataUpdate += _Batester_OnDataUpdate;
            this._Batester.OnConnectOk += _Batester_OnConnectOk;
            // Same prefix that Close uses, e.g. BoxID 2 gives keys such as "Dev2.val1".
            string section = "Dev" + BoxID.ToString() + ".";
            this.txbCurr.Text = Utility._Config.ReadText(section + "val1", "0.00");
            this.txbSvol.Text = Utility._Config.ReadText(section + "val2", "0.00");
            this.txbTime.Text = Utility._Config.ReadText(section + "val3", "0");
            this.cbxMode.SelectedIndex = Utility._Config.ReadInt(section + "mode", 0);
            LangUpdate();
        }

        /// <summary>
        /// Clamps the set current to a per-product range and formats it to one decimal. The range
        /// is 0.1–50 for _Prod 10 and 0.5–10 for 11. With _Prod 10, "75" becomes "50" and then
        /// "50.0". An unknown _Prod leaves the text as typed.
        /// </summary>
        private void txbCurr_LostFocus(object sender, EventArgs e)
        {
            Dictionary<byte, double> Max = new Dictionary<byte, double>();
            Dictionary<byte, double> Min = new Dictionary<byte, double>();
            Min.Add(10, 0.1); Min.Add(11, 0.5);
            Max.Add(10, 50); Max.Add(11, 10);
            if (!Max.ContainsKey(_Prod)) return;
            if (this.txbCurr.Text.ToDouble() > Max[_Prod]) this.txbCurr.Text = Max[_Prod].ToString();
            if (this.txbCurr.Text.ToDouble() < Min[_Prod]) this.txbCurr.Text = Min[_Prod].ToString();
            this.txbCurr.Text = this.txbCurr.Text.ToDouble().ToString("0.0");
        }
        /// <summary>
        /// Clamps the voltage to 0–5 for _Prod 10 or 0–30 for 11, then formats it to two decimals.
        /// With _Prod 10, "7" becomes "5" and then "5.00".
        /// </summary>
        private void txbSvol_LostFocus(object sender, EventArgs e)
        {
            Dictionary<byte, double> Max = new Dictionary<byte, double>();
            Dictionary<byte, double> Min = new Dictionary<byte, double>();
            Min.Add(10, 0.0); Min.Add(11, 0.0);
            Max.Add(10, 5); Max.Add(11, 30);
            if (!Max.ContainsKey(_Prod)) return;
            if (this.txbSvol.Text.ToDouble() > Max[_Prod]) this.txbSvol.Text = Max[_Prod].ToString();
            if (this.txbSvol.Text.ToDouble() < Min[_Prod]) this.txbSvol.Text = Min[_Prod].ToString();
            this.txbSvol.Text = this.txbSvol.Text.ToDouble().ToString("0.00");
        }
        /// <summary>
        /// Clamps only in modes 1 and 2, where txbTime holds an end value: 0.1–10 for _Prod 10 and
        /// 0.1–2 for 11, one decimal. With _Prod 11, "0.05" becomes "0.1". In mode 0 the text is
        /// kept.
        /// </summary>
        private void txbTime_LostFocus(object sender, EventArgs e)
        {
            if (cbxMode.SelectedIndex > 0)
            {
                Dictionary<byte, double> Max = new Dictionary<byte, double>();
                Dictionary<byte, double> Min = new Dictionary<byte, double>();
                Min.Add(10, 0.1); Min.Add(11, 0.1);
                Max.Add(10, 10); Max.Add(11, 2);
                if (!Max.ContainsKey(_Prod)) return;
                if (this.txbTime.Text.ToDouble() < Min[_Prod]) this.txbTime.Text = Min[_Prod].ToString();
                if (this.txbTime.Text.ToDouble() > Max[_Prod]) this.txbTime.Text = Max[_Prod].ToString();
                this.txbTime.Text = this.txbTime.Text.ToDouble().ToString("0.0");
            }
        }
        /// <summary>
        /// Re-labels controls through Utility.RLang, passing the current designer text as the
        /// second argument. label2 and label3 on the loop tab share their texts with the group
        /// boxes on the first tab. The connect caption follows IsOpen.
        /// </summary>
        private void LangUpdate()
        {
            this.chart1.Series[0].LegendText = Utility.RLang(166, this.chart1.Series[0].LegendText);
            this.chart1.Series[1].LegendText = Utility.RLang(167, this.chart1.Series[1].LegendText);
            this.tabPage1.Text = Utility.RLang(175, this.tabPage1.Text);
            this.label2.Text = this.groupBox1.Text = Utility.RLang(169, this.groupBox1.Text);
            this.label3.Text = this.groupBox2.Text = Utility.RLang(170, this.groupBox2.Text);
            this.groupBox3.Text = Utility.RLang(176, this.groupBox3.Text);
            this.label10.Text = Utility.RLang(171, this.label10.Text);
            this.label11.Text = Utility.RLang(172, this.label11.Text);
            this.tabPage2.Text = Utility.RLang(184, this.tabPage2.Text);
            this.btnLop.Text = Utility.RLang(193, this.btnLop.Text);
            this.btnLsa.Text = Utility.RLang(194, this.btnLsa.Text);
            this.btnLset.Text = Utility.RLang(195, this.btnLset.Text);
            this.btnLclear.Text = Utility.RLang(196, this.btnLclear.Text);
            this.btnLStart.Text = Utility.RLang(197, this.btnLStart.Text);

            this.btnStart.Text = Utility.RLang(177, this.btnStart.Text);
            this.btnStop.Text = Utility.RLang(178, this.btnStop.Text);
            this.btnContinue.Text = Utility.RLang(179, this.btnContinue.Text);
            this.btnAdjust.Text = Utility.RLang(180, this.btnAdjust.Text);
            this.btnMonitor.Text = Utility.RLang(181, this.btnMonitor.Text);
            this.btnConnect.Text = this._Batester.IsOpen ? Utility.RLang(101, "断开") : Utility.RLang(100, "连接");
        }
        /// <summary>
        /// 初始化运行数据列表
        /// </summary>
        private void InitalDgv()
        {
            // The summary grid has nine columns and exactly one row, addressed by index. 0 is
            // device state, 1 mode and setpoints, 2 start voltage, 3 end voltage, 4 capacity, 5
            // energy, 6 elapsed time, and 7 and 8 are the line-colour swatches.
            dgv.Columns.Add("dev", Utility.RLang(113, "设备"));
            dgv.Columns.Add("mode", Utility.RLang(114, "模式"));
            dgv.Columns.Add("svol", Utility.RLang(115, "起始电压"));
            dgv.Columns.Add("evol", Utility.RLang(116, "终止电压"));
            dgv.Columns.Add("size", Utility.RLang(117, "容量"));
            dgv.Columns.Add("ener", Utility.RLang(118, "能量"));
            dgv.Columns.Add("avg", Utility.RLang(119, "耗时"));
            dgv.Columns.Add("line1", Utility.RLang(120, "曲线V"));
            dgv.Columns.Add("line2", Utility.RLang(121, "曲线A"));
            // The single row that every SetDgv call writes to.
            this.dgv.Rows.Add();
            SetDgv(0, Utility.RLang(112, "未连接"));
            ResetDgvWidth();
            InitalLpDgv();
        }
        /// <summary>
        /// 初始化 循环测试监测栏目你和步骤列表
        /// </summary>
        private void InitalLpDgv()
        {
            #region 监测表格控制
            // Clears and rebuilds both loop grids, so BtnLclearClick uses this method to reset the
            // step table.
            this.dgvLp.Rows.Clear();
            this.dgvLp.Columns.Clear();
            this.dgvLp.Columns.Add("sp", Utility.RLang(185, "ID"));
            this.dgvLp.Columns.Add("md", Utility.RLang(186, "模式"));
            this.dgvLp.Columns.Add("ah", Utility.RLang(187, "容量"));
            this.dgvLp.Columns.Add("wh", Utility.RLang(188, "能量"));
            for (int c = 0; c < this.dgvLp.Columns.Count; c++)
                this.dgvLp.Columns[c].Width = c == 0 ? 27 : 46;
            #endregion
            #region 步骤表格控制
            this.dgvSt.Rows.Clear();
            this.dgvSt.Columns.Clear();
            this.dgvSt.Columns.Add("sp", Utility.RLang(185, "ID"));
            this.dgvSt.Columns.Add("md", Utility.RLang(186, "模式"));
            // Hidden column at index 2 holds the numeric step code: 0–2 run modes, 3 pause, 4 loop
            // end. LoopTest reads it as field 2 of each serialised row, and GetDgvs checks it for
            // "4".
            this.dgvSt.Columns.Add("mdh", Utility.RLang(186, "模式"));
            this.dgvSt.Columns.Add("st1", Utility.RLang(189, "设1"));
            this.dgvSt.Columns.Add("st2", Utility.RLang(190, "设2"));
            this.dgvSt.Columns.Add("st", Utility.RLang(191, "终止"));
            this.dgvSt.Columns["mdh"].Visible = false;
            for (int c = 0; c < this.dgvSt.Columns.Count; c++)
                this.dgvSt.Columns[c].Width = c == 0 ? 20 : (c == 1 ? 44 : 40);
            // Exactly ten step rows are created. SetDgvs writes rows by index and stops at ten
            // lines. Cells 1–4 start as "", so GetDgvs can call ToString on the code cell.
            for (int r = 0; r < 10; r++)
            {
                this.dgvSt.Rows.Add();
                this.dgvSt.Rows[r].Cells[0].Value = (r + 1).ToString();
                this.dgvSt.Rows[r].Cells[1].Value = "";
                this.dgvSt.Rows[r].Cells[2].Value = "";
                this.dgvSt.Rows[r].Cells[3].Value = "";
                this.dgvSt.Rows[r].Cells[4].Value = "";
            }

            for (int c = 0; c < dgvLp.Columns.Count; c++)
                dgvLp.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
            for (int c = 0; c < dgvSt.Columns.Count; c++)
                dgvSt.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
            #endregion
        }
        /// <summary>
        /// 增加一行循环测试数据
        /// </summary>
        /// <param name="id">循环测试ID</param>
        /// <param name="mode">模式</param>
        /// <param name="ah">容量</param>
        /// <param name="wh">能量</param>
        /// <param name="index">-1=添加并返回index 大于0更新指定行</param>
        private int DgvLoopAdd(string id, string mode, string ah, string wh, int index = -1)
        {
            try
            {
                // Invoke runs synchronously, so the index assigned inside the lambda is already
                // updated when it is returned. A first call with -1 adds a row and returns its
                // index, e.g. 0; LoopTest passes that index back to overwrite the same row.
                // Exceptions are swallowed.
                this.Invoke(new Action(() =>
                {
                    if(index == -1)
                        index = this.dgvLp.Rows.Add();
                    this.dgvLp.Rows[index].Cells["sp"].Value = id;
                    this.dgvLp.Rows[index].Cells["md"].Value = mode;
                    this.dgvLp.Rows[index].Cells["ah"].Value = ah;
                    this.dgvLp.Rows[index].Cells["wh"].Value = wh;
                    // Moving CurrentCell keeps the latest row in view.
                    this.dgvLp.CurrentCell = this.dgvLp.Rows[index].Cells["sp"];
                }));
            }
            catch (Exception) { }
            return index;
        }
        private void ResetDgvWidth()
        {
            // The device column and the two swatches get fixed widths, the mode column takes a
            // quarter of the rest, and the five value columns split the remainder. At width 625: w
            // = 415, iw1 = 103, w = 312/5 = 62, giving 110, 103, 62×5, 50, 50.
            int w = dgv.Width - 110 - 50 - 50, iw1;
            iw1 = (int)(w * 0.25); w = (w - iw1) / 5;
            int[] widths = { 110, iw1, w, w, w, w, w, 50, 50 };
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                dgv.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (c < widths.Length)
                    dgv.Columns[c].Width = widths[c];
            }
        }
        /// <summary>
        /// Writes one cell of the summary row. From a non-UI thread it re-invokes itself on the UI
        /// thread. If the direct write throws, it retries once through Invoke.
        /// </summary>
        private void SetDgv(int col, string value)
        {
            try
            {
                if (this.InvokeRequired) { this.Invoke(new Action(() => SetDgv(col, value))); return; } //串口线程经 Invoke 更新表格
                this.dgv.Rows[0].Cells[col].Value = value;
            }
            catch (Exception)
            {
                this.Invoke(new Action(() =>
                {
                    this.dgv.Rows[0].Cells[col].Value = value;
                }));
            }
        }
        #endregion

        #region 公开方法

        public void RefreshUSB(bool isAdd = true)
        {
            // Flags a rescan and runs it at once; nothing happens while the port is open.
            this._isUsb = true;
            RefreshPort();
        }
        public void SaveLine(bool isLine = true, string dir = null)
        {
            // With no dir, a save dialog supplies the name and errors are shown to the user. With
            // dir (the auto-save path), errors go only to log.txt. isLine selects the chart alone;
            // otherwise the whole left panel, including the summary grid, is captured.
            string filename = Ex_String.IsNullOrEmpty(dir) 
                ? FileEx.ShowSaveFileDialog(Utility.RLang(105, "图像文件") + "(*.jpg)|*.jpg", "jpg") : dir;
            if (!string.IsNullOrEmpty(filename))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
                    { sw.WriteLine(DateTime.Now + " isLine:" + isLine.ToString() + " filename:" + filename); 
                        sw.WriteLine(DateTime.Now + "  panel1.Width:" + panel1.Width);
                        sw.WriteLine(DateTime.Now + "  panel1.Height:" + panel1.Height);
                        sw.WriteLine(DateTime.Now + "  panel1.ClientRectangle:" + panel1.ClientRectangle.ToString());
                    }
                    // The bitmap is sized to the source control so DrawToBitmap copies it at its
                    // on-screen size.
                    Bitmap bmp = new Bitmap(
                        isLine ? this.chart1.Width : panel1.Width,
                        isLine ? this.chart1.Height : panel1.Height);
                    if (isLine)
                    {
                        this.chart1.DrawToBitmap(bmp, chart1.ClientRectangle);
                    }
                    else
                    {
                        this.panel1.DrawToBitmap(bmp, panel1.ClientRectangle);
                    }
                    using (FileStream fs = File.Create(filename)) bmp.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg); //经托管文件流保存, 路径可由 MONO_IOMAP 映射
                    bmp.Dispose();
                    using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
                    { sw.WriteLine(DateTime.Now+ " save:" + filename); }
                }
                catch (Exception ex)
                {
                    using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
                    { sw.WriteLine(DateTime.Now + " e2:" + ex.ToString()); }
                    if (Ex_String.IsNullOrEmpty(dir))
                        Ex_Form.MsgError(ex.Message, "提示");
                }
            }
            else
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
                { sw.WriteLine(DateTime.Now + " string.IsNullOrEmpty(filename)"); }
            }
            
        }
        public void ClearChart()
        {
            // Prepares the chart for a new run. It restores the title, empties the voltage and
            // current series, adds one zero point at the current time, re-applies the bounds,
            // clears samples and sets _OneAdd so the first real sample removes that point. Series
            // 2 is left alone.
            try
            {
                this.ChartTitle = this.title;
                this.chart1.Series[0].Points.Clear();
                this.chart1.Series[1].Points.Clear();
                this.chart1.ChartAreas[0].AxisX.IsMarginVisible = true;
                this.chart1.Series[0].Points.AddXY(System.DateTime.Now.ToOADate(), 0);
                UpdateChartInterval(0d, 0d);
                lock (_Data) _Data.Clear();
                _OneAdd = true;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParam()
        {
            // Writes the title, mode index and the three box texts under the keys that LoadParam
            // reads.
            string filename = FileEx.ShowSaveFileDialog(Utility.RLang(106, "参数文件") + "(*.ydb)|*.ydb", "ydb");
            if (string.IsNullOrEmpty(filename)) return;
            Ex_Config cfg = new Ex_Config(filename);
            cfg.WriteText("title", this.ChartTitle);
            cfg.WriteInt("mode", this.cbxMode.SelectedIndex);
            cfg.WriteText("par1", this.txbCurr.Text);
            cfg.WriteText("par2", this.txbSvol.Text);
            cfg.WriteText("par3", this.txbTime.Text);
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        public void LoadParam()
        {
            string filename = FileEx.ShowSelectFileDialog(Utility.RLang(106, "参数文件") + "(*.ydb)|*.ydb");
            if (string.IsNullOrEmpty(filename)) return;
            Ex_Config cfg = new Ex_Config(filename);
            this.ChartTitle = cfg.ReadText("title");
            // Setting the mode first fires CbxModeSelectedIndexChanged, which may rewrite txbTime;
            // the texts assigned afterwards take its place.
            this.cbxMode.SelectedIndex = cfg.ReadInt("mode");
            this.txbCurr.Text = cfg.ReadText("par1");
            this.txbSvol.Text = cfg.ReadText("par2");
            this.txbTime.Text = cfg.ReadText("par3");
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData(string dfile = null)
        {
            // With no samples it returns. If dfile is null the user is told; with a path
            // (auto-save) it returns silently.
            if (_Data.Count < 1)
            {
                if (Ex_String.IsNullOrEmpty(dfile))
                    Ex_Form.MsgInfo(Utility.RLang(1008, "没有可用于导出的数据!"), "提示", false);
                return;
            }
            string filename = dfile;
            if (Ex_String.IsNullOrEmpty(dfile))
                filename = FileEx.ShowSaveFileDialog(Utility.RLang(107, "分隔符文件") + "(*.csv)|*.csv", "csv");
            if (string.IsNullOrEmpty(filename)) return;
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                // Writes UTF-16 text. The header holds the first seven summary cells as "header:
                // value", the loop step during a loop test, the device name, the start time with
                // the version and the title. A tab-separated table follows.
                StreamWriter sw = new StreamWriter(fs, Encoding.Unicode);
                sw.WriteLine("------------------------------------------");
                for (int col = 0; col < 7; col++)
                {
                    sw.WriteLine(string.Format("{0}: {1}", dgv.Columns[col].HeaderText, dgv.Rows[0].Cells[col].Value));
                }
                if (this._Lptest)
                {
                    //循环测试
                    sw.WriteLine(string.Format("{0}: {1}", "步骤ID", _CurrStep));
                }
                // Parent must be a TabPage; its tab text serves as the device name.
                sw.WriteLine(string.Format("{0}: {1}", "设备名称", (this.Parent as TabPage).Text));
                sw.WriteLine(string.Format("{0}: {1}", "测试时间", _StartTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + _Version));
                sw.WriteLine(string.Format("标题: {0}", this.ChartTitle));
                sw.WriteLine("------------------------------------------");
                sw.WriteLine("Time(S)\tCurr(A)\tVol(V)");
                DateTime sdt = _Data[0].time;
                lock (_Data)
                for (int i = 0; i < _Data.Count; i++)
                {
                    // The time column is whole seconds since the first sample, rounded: samples
                    // 0.0 s and 1.6 s after it give 0 and 2. Current keeps two decimals and
                    // voltage three.
                    int times = (int)Math.Round((_Data[i].time - sdt).TotalSeconds, 0);
                    sw.WriteLine(string.Format("{0}\t{1}\t{2}", times, _Data[i].Cur.ToString("0.00"), _Data[i].Vol.ToString("0.000")));
                }
                sw.Flush();
                sw.Close();
            }
            if (Ex_String.IsNullOrEmpty(dfile))
                Utility.ShowTips(this.Parent.Text + " : 数据导出完成");
        }
        /// <summary>
        /// 从配置读取
        /// </summary>
        public void UpdateCfg()
        {
            // DgvSetLineColor applies each saved colour to the swatch, the chart line and the
            // readouts, then writes it back under the same key.
            DgvSetLineColor(true, Utility._Config.ReadColor("de.vol", Color.FromArgb(255, 0xb9, 0xb9, 0x00)));
            DgvSetLineColor(false, Utility._Config.ReadColor("de.curr", Color.FromArgb(255, 0, 0, 0xff))); //注意透明非法 
            //时间和功率
            this.labTime2.ForeColor = this.labTime1.ForeColor = Utility._Config.ReadColor("cl.time", Color.FromArgb(128, 128, 128));
            this.label9.ForeColor = this.labPow.ForeColor = Utility._Config.ReadColor("cl.powe", Color.FromArgb(128, 128, 0));
            //主标题
            this.chart1.Titles[0].DockingOffset = -8;
            // Sets the background, then one grid colour that is shared by the major and minor
            // grids and the chart-area border.
            this.chart1.BackColor = this.chart1.ChartAreas[0].BackColor =
                Utility._Config.ReadColor("cl.back", Color.White);

            this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor =
                Utility._Config.ReadColor("cl.main", Color.FromArgb(128, 128, 128));
            this.chart1.ChartAreas[0].AxisY.MajorGrid.LineColor =
                this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor;
            this.chart1.ChartAreas[0].BorderColor =
                this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor;
            this.chart1.ChartAreas[0].AxisX.MinorGrid.LineColor =
                this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor;
            this.chart1.ChartAreas[0].AxisY.MinorGrid.LineColor =
                this.chart1.ChartAreas[0].AxisY.MajorGrid.LineColor;
            //线宽度
            this.chart1.Series[0].BorderWidth = Utility._Config.ReadInt("cs.width", 1);
            this.chart1.Series[1].BorderWidth = this.chart1.Series[0].BorderWidth;
            this.chart1.Series[2].Enabled = false;
            //网格样式                
            this.chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle =
                Utility._Config.ReadInt("cs.main", 1) == 0 ? ChartDashStyle.Solid : ChartDashStyle.Dot;
            this.chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle =
                this.chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle;
            this.chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle =
                Utility._Config.ReadInt("cs.sub", 1) == 0 ? ChartDashStyle.Solid : ChartDashStyle.Dot;
            this.chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle =
                this.chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle;
            //设置XY坐标轴颜色
            this.chart1.ChartAreas[0].AxisX.LineColor = //字和线两个放一起
                Utility._Config.ReadColor("cl.xy", Color.Black);
            this.chart1.ChartAreas[0].AxisY.LineColor = 
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisX.MajorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisY.MajorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisX.MinorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisY.MinorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            // The secondary axes, where the current scale sits, take the same line, tick and label
            // colour as the primary ones.
            this.chart1.ChartAreas[0].AxisX2.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisY2.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisX2.MajorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisY2.MajorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisX2.MinorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisY2.MinorTickMark.LineColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisX2.LabelStyle.ForeColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;
            this.chart1.ChartAreas[0].AxisY2.LabelStyle.ForeColor =
                this.chart1.ChartAreas[0].AxisX.LineColor;

            // In auto mode the bounds start small (voltage 0–1, current 0–4) and grow with the
            // data. Otherwise fixed integer bounds come from Voll, Volh, Currl and Currh.
            bool auto = Utility._Config.ReadBool("cs.auto", true);
            _MinVol = auto ? 0 : Utility._Config.ReadInt("Voll", 0);
            _MaxVol = auto ? 1 : Utility._Config.ReadInt("Volh", 36);
            _MinCurr = auto ? 0 : Utility._Config.ReadInt("Currl", 0);
            _MaxCurr = auto ? 4 : Utility._Config.ReadInt("Currh", 10);
            // While no run is active, the bounds are pushed to the chart at once; isOne lets the
            // widening step run even in manual mode.
            if (!btnStop.Enabled)
                UpdateChartInterval(0, 0, true);
            _MaxTime = Utility._Config.ReadInt("Timeh", 60);
            // The limit never goes below 30.
            if (_MaxTime < 30) _MaxTime = 30;
            this.chart1.Legends[0].Enabled = Utility._Config.ReadBool("cs.tag", false);
        }



        #endregion

        #region 内部方法
        private void UpdateChartInterval(double val, double curr, bool isOne = false)
        {
            // In auto mode or with isOne, a bound widens to the sample plus a margin of 1 and
            // never shrinks: with _MaxVol 1 and a 3.7 V sample, _MaxVol becomes 4.7. Axes are only
            // assigned when a value changes. Tick intervals are re-read from config on every call.
            if (Utility._Config.ReadBool("cs.auto", true) |  isOne)
            {
                if (val < _MinVol)
                    _MinVol = val - 1;
                if (val > _MaxVol)
                    _MaxVol = val + 1;
                if (curr < _MinCurr)
                    _MinCurr = curr - 1;
                if (curr > _MaxCurr)
                    _MaxCurr = curr + 1;
            }

            if (this.chart1.ChartAreas[0].AxisY.Minimum != _MinVol)
                this.chart1.ChartAreas[0].AxisY.Minimum = _MinVol;
            if (this.chart1.ChartAreas[0].AxisY.Maximum != _MaxVol)
                this.chart1.ChartAreas[0].AxisY.Maximum = _MaxVol;
            if (this.chart1.ChartAreas[0].AxisY2.Minimum != _MinCurr)
                this.chart1.ChartAreas[0].AxisY2.Minimum = _MinCurr;
            if (this.chart1.ChartAreas[0].AxisY2.Maximum != _MaxCurr)
                this.chart1.ChartAreas[0].AxisY2.Maximum = _MaxCurr;

            this.chart1.ChartAreas[0].AxisY.Interval = Utility._Config.ReadDouble("Y1Interval", 0.5);
            this.chart1.ChartAreas[0].AxisY2.Interval = Utility._Config.ReadDouble("Y2Interval", 2);
        }
        public void Close()
        {
            // Saves the mode and box texts under the same "DevN." keys that the constructor reads.
            string section = "Dev" + BoxID.ToString() + ".";
            Utility._Config.WriteInt(section + "mode", this.cbxMode.SelectedIndex);
            Utility._Config.WriteText(section + "val1", this.txbCurr.Text);
            Utility._Config.WriteText(section + "val2", this.txbSvol.Text);
            Utility._Config.WriteText(section + "val3", this.txbTime.Text);

        }
        public void UpdateFw()
        {
            // cbxProt is enabled only while disconnected, so this refuses to update without a
            // link. When ShowBox returns true, BtnConnectClick is called with null EventArgs and
            // takes the disconnect branch without the stop prompt.
            if (this.cbxProt.Enabled) { Ex_Form.MsgError(Utility.RLang(1011, "请先连接设备, 再执行升级操作!"), "提示"); return; }
            if (FwupForm.ShowBox(this._Batester))
                BtnConnectClick(this.btnConnect, null);
        }

        /// <summary>
        /// 刷新可用的端口列表
        /// </summary>
        private void RefreshPort()
        {
            // Skips the scan while connected or when no rescan was requested; the request is
            // cleared after one scan.
            if (this._Batester.IsOpen || !this._isUsb) return;
            // Keeps the user's choice across the rebuild; if nothing was chosen before, the first
            // port is selected.
            string cbxName = this.cbxProt.Text;
            this.cbxProt.Items.Clear();
            this.cbxProt.Items.AddRange(SerialPort.GetPortNames());
            this.cbxProt.Text = cbxName;
            if (Ex_String.IsNullOrEmpty(cbxName) && this.cbxProt.Items.Count > 0)
                this.cbxProt.SelectedIndex = 0;
            this._isUsb = false;
            // If the button still shows the disconnect caption, the chosen port must still be
            // listed. If it has vanished, a tip is shown and BtnConnectClick runs its disconnect
            // branch with null EventArgs, so no confirmation is asked.
            if (btnConnect.Text == Utility.RLang(101, "断开"))
            {
                bool isFound = false;
                foreach (string com in SerialPort.GetPortNames())
                {
                    isFound = com == cbxProt.Text;
                    if (isFound) { break; }
                }
                if (!isFound)
                {
                    Utility.ShowTips(Utility.RLang(1010, this.Parent.Text + " : 连接已被拔出"));
                    BtnConnectClick(btnConnect, null);
                }
            }
        }
        //连接或者断开设备，并控制几个按钮的Enabled属性
        private void BtnConnectClick(object sender, EventArgs e)
        {
            // The caption decides the direction, so captions must match the RLang texts 100 and
            // 101 used here.
            if (btnConnect.Text == Utility.RLang(100, "连接")) //connect
            {
                if (Ex_String.IsNullOrEmpty(cbxProt.Text)) return;
                // Suppresses the stop tip until the device's idle packets clear the flag.
                _OneCon = true;
                // Opens at a fixed 9600 baud. A failure only shows a message; the timer and
                // controls below follow IsOpen.
                if (!_Batester.Open(cbxProt.Text, 9600))
                    Ex_Form.MsgError(string.Format(Utility.RLang(1000, "连接串口 {0} 失败, 请检查串口是否被占用!"), _Batester.PortName), "提示");
            }
            else
            {
                // A user click (non-null e) during a run asks first and stops through
                // BtnStopClick. Programmatic calls pass null and skip both steps.
                if (e != null && btnStop.Enabled)
                {
                    if (!Ex_Form.MsgYesNo(Utility.RLang(1009, "是否停止设备运行?"), "提示")) return;
                    BtnStopClick(btnStop, null);
                }
                _Batester.Close();
                btnStart.Enabled = false;
                btnContinue.Enabled = false;
                btnStop.Enabled = false;
                btnAdjust.Enabled = false;
                btnMonitor.Enabled = false;
                groupBox2.Enabled = false;
                _Monitoring = false;
                SetDgv(0, Utility.RLang(112, "未连接"));
                SetDgv(1, "");
                SetDgv(2, "");
                SetDgv(3, "");
                SetDgv(6, "");
                // Waits 500 ms on the UI thread before clearing the run state and rescanning
                // ports.
                Thread.Sleep(500);
                _isRuning = 0;
                if (_isUsb) { RefreshPort();}
            }
            // Common to both branches: the 500 ms timer runs only while connected, and the port
            // list is locked while connected.
            timer1.Enabled = _Batester.IsOpen;
            cbxProt.Enabled = !_Batester.IsOpen;
            this.btnConnect.Text = _Batester.IsOpen ? Utility.RLang(101, "断开") : Utility.RLang(100, "连接");
            //已经断开设备时关闭指示灯闪烁
            if (!_Batester.IsOpen)
            {
                this.light.AutoFlicker = false;
            }
            this.labLog.Text = "";
        }

        /// <summary>
        /// 启动运行
        /// </summary>
        private void BtnStartClick(object sender, EventArgs e)
        {
            // Passing focus through each box fires its LostFocus clamp, so the values read below
            // are already range-checked and formatted.
            this.txbCurr.Focus(); this.txbSvol.Focus(); this.txbTime.Focus(); this.btnStart.Focus();
            // For product 11, mode 2 is never started; the mode handler has already zeroed and
            // locked its boxes.
            if (_Prod == 11 && this.cbxMode.SelectedIndex == 2) return;
            ClearChart();
            lock (this._Data) this._Data.Clear();
            _StopCount = 0;
            _isRuning = 0;
            Utility.ShowTips(null);
            // _TotalTime is zero or negative, so the start is back-dated by the time already run.
            // After a stop at 90 s it is -90, and the clock resumes at 00:01 and 30.
            // BtnContinueClick sets it to 0 for a fresh count.
            _StartTime = DateTime.Now.AddSeconds(_TotalTime);
            //设置参数
            _Batester.Start(this.cbxMode.SelectedIndex,
                this.txbCurr.Text.ToDouble(), this.txbSvol.Text.ToDouble(), this.txbTime.Text.ToDouble());
            //设置主场景
            this.cbxMode.Enabled = this.btnMonitor.Enabled =
                this.btnContinue.Enabled = this.btnStart.Enabled = false;
            // Adjust is offered only in mode 0.
            this.btnAdjust.Enabled = cbxMode.SelectedIndex == 0;
            this.btnStop.Enabled = true;
        }
        /// <summary>
        /// 清空数据和界面时间和运行效果
        /// </summary>
        private void BtnContinueClick(object sender, EventArgs e)
        {
            // Sends Continue to the device, then clears the chart, the totals, the start and end
            // voltage cells and the elapsed cell, and restarts the clock at zero. LoopTest calls
            // this before each step.
            _Batester.Continue();
            ClearChart();
            this._mAh = this._mWh = 0d; SetDgv(4, "0Ah"); SetDgv(5, "0Wh");
            this._TotalTime = 0d;
            this._StartTime = DateTime.Now;
            SetDgv(2, "");
            SetDgv(3, "");
            SetDgv(6, "");
            TimeSpan ts = DateTime.Now - _StartTime;
            // labPow shows _mAh formatted as "00.00" and cut to five characters, so 0 shows as
            // "00.00".
            this.labPow.Text = Math.Round(this._mAh, 2).ToString("00.00").Substring(0, 5);
            SetUiDateTime((int)ts.TotalHours, ts.Minutes, ts.Seconds);
        }
        /// <summary>
        /// 调整参数
        /// </summary>
        private void BtnAdjustClick(object sender, EventArgs e)
        {
            // Sends the mode and box values without the focus pass that BtnStartClick uses, so
            // LostFocus clamping has run only if focus already left a box.
            _Batester.Update(this.cbxMode.SelectedIndex,
                this.txbCurr.Text.ToDouble(), this.txbSvol.Text.ToDouble() ,
                this.txbTime.Text.ToDouble());
        }
        /// <summary>
        /// 停止运行
        /// </summary>
        private void BtnStopClick(object sender, EventArgs e)
        {
            using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
            { sw.WriteLine(DateTime.Now + " BtnStopClick(object sender, EventArgs e)"); }
            // A user click during a loop test only logs and returns; the loop is stopped with its
            // own button. Stops detected from device packets call this method with null e.
            if (e != null && this._Lptest)
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
                { sw.WriteLine(DateTime.Now + " e != null && _Lptest"); }
                return;
            }
            // While a loop test is active, no stop command is sent from here; _LoopStop still
            // tells LoopTest that the step is done.
            if (!_Lptest)
                _Batester.Stop();
            _LoopStop = true;
            this.cbxMode.Enabled = this.btnMonitor.Enabled = true;
            this.btnContinue.Enabled = this.btnStart.Enabled = true;
            this.btnAdjust.Enabled = this.btnStop.Enabled = false;
            // Waits 500 ms on the UI thread, then resets the state. _TotalTime keeps minus the
            // elapsed seconds so the next start resumes the clock.
            Thread.Sleep(500); _isRuning = 0;
            _TotalTime = -(DateTime.Now - _StartTime).TotalSeconds;

            // The tip is suppressed while _OneCon is set, i.e. after a connect or a monitor click
            // until an idle packet clears it.
            if (Utility._Config.ReadBool("sf.tips", true) && !_OneCon)
                Utility.ShowTips(this.Parent.Text + " : 测试停止", 2, e != null);
            
            try
            {
                // Auto-save writes under <app>\Data\<tab text>\, into either one folder per loop
                // test (_StepDir + "CYCLE") or one folder per minute, and names files by second.
                // For loop step "1-2" this gives "<stamp>__1-2.jpg" and "<stamp>_1-2.csv";
                // otherwise "<stamp>_.jpg" and "<stamp>.csv". The data extension comes from
                // "sf.formt". Failures go only to log.txt.
                if (Utility._Config.ReadBool("sf.auto", true))
                {
                    //判断如果10s内已经保存，则忽略
                    if ((DateTime.Now - _SaveInter).TotalSeconds <= 10)
                    {
                        using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
                        { sw.WriteLine(DateTime.Now + "(DateTime.Now - _SaveInter).TotalSeconds <= 10"); }
                        return;
                    }
                    //自动保存数据和图像
                    string dir = Utility._AppPath + "Data\\";
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    // Parent must be a TabPage; its tab text names the device folder.
                    string folder = dir + (Parent as TabPage).Text + "\\";
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                    string mins = DateTime.Now.ToString("yyyyMMddHHmm");
                    if (!Ex_String.IsNullOrEmpty(_StepDir))
                    {
                        folder = folder + _StepDir + "CYCLE\\";
                    }else
                        folder = folder + mins + "\\";
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                    string secd = DateTime.Now.ToString("yyyyMMddHHmmss");
                    SaveLine(false, folder + secd + "_" + (_Lptest ? "_" + this._CurrStep: "") + ".jpg");
                    string fileName = folder + secd + (_Lptest ? "_" + this._CurrStep : "") + "." + Utility._Config.ReadText("sf.formt", "csv");
                    SaveData(fileName);
                    _SaveInter = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), true))
                { sw.WriteLine(DateTime.Now + " e1:" + ex.ToString()); }
            }
        }
        /// <summary>
        /// 开启监控
        /// </summary>
        private void BtnMonitorClick(object sender, EventArgs e)
        {
            // Toggles monitoring. Resetting _isRuning makes the next packet count as a state
            // change.
            _OneCon = true;
            _isRuning = 0;
            _Monitoring = !_Monitoring;
        }
        /// <summary>
        /// 更改运行模式
        /// </summary>
        private void CbxModeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing a handler that is not attached does nothing, so these two lines leave
            // txbTime without a filter until the right one is added back.
            try { this.txbTime.KeyPress -= Ex_Form.TextBox_KeyPress_UInt; } catch (Exception) { }
            try { this.txbTime.KeyPress -= Ex_Form.TextBox_KeyPress_Double; } catch (Exception) { }
            // Mode 0: txbTime holds minutes (the "分" label is shown), is reset to "0" and locked;
            // current and voltage stay editable.
            if (cbxMode.SelectedIndex == 0) //cc负载
            {
                this.txbTime.MaxLength = 3;
                this.label12.Visible = true;
                this.txbCurr.Enabled = this.txbSvol.Enabled = true;
                this.txbTime.Enabled = this.label1.Visible = false;
                this.label14.Text = Utility.RLang(174, "运行时间");
                this.label13.Text = Utility.RLang(173, "终止电压");
                this.txbTime.KeyPress += Ex_Form.TextBox_KeyPress_UInt;
                this.txbTime.Text = "0";
            }
            else if (cbxMode.SelectedIndex == 1)
            {
                // Mode 1: txbTime becomes editable with the "A" label shown, its filter is
                // swapped, and its text is left as it was.
                this.txbTime.MaxLength = 6;
                this.label12.Visible = false;
                this.txbCurr.Enabled = this.txbSvol.Enabled = true;
                this.txbTime.Enabled = this.label1.Visible = true;
                this.label13.Text = Utility.RLang(182, "恒压电压");
                this.label14.Text = Utility.RLang(183, "终止电流");
                this.txbTime.KeyPress += Ex_Form.TextBox_KeyPress_Double;
            }
            else if (cbxMode.SelectedIndex == 2)
            {
                // Mode 2: txbTime is fixed at "0.01" and locked. For product 11 all three boxes
                // are zeroed and locked, and BtnStartClick refuses to start that combination.
                this.txbTime.MaxLength = 6;
                this.label1.Visible = true;
                this.txbTime.Text = "0.01";
                this.txbCurr.Enabled = this.txbSvol.Enabled = true;
                this.txbTime.Enabled = this.label12.Visible = false;
                this.label13.Text = Utility.RLang(182, "恒压电压");
                this.label14.Text = Utility.RLang(183, "终止电流");
                this.txbTime.KeyPress += Ex_Form.TextBox_KeyPress_Double;
                if (this._Prod == 11)
                {
                    this.txbTime.Text = this.txbSvol.Text = this.txbCurr.Text = "0";
                    this.txbTime.Enabled = this.txbSvol.Enabled = this.txbCurr.Enabled = false;
                }
            }
            // Focus passes through each enabled box so its LostFocus clamp reformats the value for
            // the new mode, then settles on the mode list.
            if (txbCurr.Enabled) txbCurr.Focus(); if (txbSvol.Enabled) txbSvol.Focus(); if (txbTime.Enabled) txbTime.Focus();
            cbxMode.Focus();
        }
        /// <summary>
        /// labTime1 shows hours and minutes, labTime2 seconds; hours are not capped at two digits.
        /// </summary>
        private void SetUiDateTime(int hh, int mm, int ss)
        {
            this.labTime2.Text = ss.ToString("00");
            this.labTime1.Text = hh.ToString("00") + ":" + mm.ToString("00");
        }
        private void Timer1Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms while connected. The light flickers only if a packet arrived in
            // the last 5 s. The clock advances only while _isRuning is 1; at 2 the log still shows
            // the start line with a stopped status.
            this.light.AutoFlicker = (DateTime.Now - _lastData).TotalMilliseconds <= 5000;
            string s = "";
            if (_isRuning != 0)
            {
                TimeSpan ts = DateTime.Now - _StartTime;
                if (_isRuning == 1)
                {
                    SetUiDateTime((int)ts.TotalHours, ts.Minutes, ts.Seconds);
                }
                s += _StartTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + _Version;
                s += "\r\n" + this.Parent.Text + ": " + (_isRuning == 1 ? Utility.RLang(163, "正在测试") : Utility.RLang(164, "测试停止"));
            }
            if (_Monitoring)
            {
                if (Ex_String.IsNullOrEmpty(s))
                    s += _StartTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + _Version;
                s += "\r\n" + this.Parent.Text + ": " + Utility.RLang(165, "正在监测");
            }
            this.labLog.Text = s;
        }
        #endregion

        #region 设备连接及数据接收
        private void _Batester_OnConnectOk(Battery sender)
        {
            // Raised by the Battery off the UI thread. Enables the parameter group and run buttons
            // and re-attaches the loop tab to the tab control.
            this.Invoke(new Action(() =>
            {
                    this.groupBox2.Enabled = true;
                    this.btnStart.Enabled = true;
                    this.btnMonitor.Enabled = true;
                    this.btnContinue.Enabled = true;
                    this.tabPage2.Parent = this.tabControl1;
            }));
        }
        private void RX_Version(RealTimeData data)
        {
            // Only packets with Model 100 carry the version and totals. The version comes from
            // SetCur, so 1.5 gives "V1.50". With TotalTime 3725 s the start is back-dated by 3725
            // s and the clock shows 01:02 and 05. Resetting UpdateDataCnt makes the next mode
            // packet copy the device settings.
            if (data.Model != 100) return;
            UpdateDataCnt = 0;
            _Version = "V" + data.SetCur.ToString("0.00");
            _TotalTime = -data.TotalTime;
            _StartTime = DateTime.Now.AddSeconds(_TotalTime);
            TimeSpan ts = DateTime.Now - _StartTime;
            _mAh = Math.Round(data.Ah, 2);
            this.BeginInvoke(new Action(() => 
            {
                SetUiDateTime((int)ts.TotalHours, ts.Minutes, ts.Seconds);
            }));
        }
        private void RX_ModelData(RealTimeData data)
        {
            // Models 10–12 mean the device is running and 0–2 that it is idle; other packets are
            // ignored here.
            if ((data.Model >= 10 && data.Model <= 12) || ((data.Model >= 0 && data.Model <= 2)))
            {
                byte isRun = (byte)((data.Model >= 10 && data.Model <= 12) ? 1 : 2);
                // One-time sync after a version packet. Codes 0/10 map to index 0, 1/11 to index 2
                // and 2/12 to index 1. The same per-mode setup as CbxModeSelectedIndexChanged
                // follows, then the setpoints. The end value is copied only for model 2; otherwise
                // txbTime is locked.
                if (UpdateDataCnt <= 100)
                {
                    UpdateDataCnt = 999;
                    this.Invoke(new Action(() =>
                    {
                        if (this._isRuning != isRun)
                            this.cbxMode.SelectedIndex = (data.Model == 10 ? 0 : (data.Model == 11 ? 2 : 1));
                        else
                            this.cbxMode.SelectedIndex = data.Model % 10;
                        if (data.Model == 0 || data.Model == 10)
                            this.cbxMode.SelectedIndex = 0;
                        else if (data.Model == 1 || data.Model == 11)
                            this.cbxMode.SelectedIndex = 2;
                        else if (data.Model == 2 || data.Model == 12)
                            this.cbxMode.SelectedIndex = 1;
                        this.txbTime.KeyPress -= Ex_Form.TextBox_KeyPress_UInt;
                        this.txbTime.KeyPress -= Ex_Form.TextBox_KeyPress_Double;
                        if (this.cbxMode.SelectedIndex == 0)
                        {
                            this.txbTime.MaxLength = 3;
                            this.label12.Visible = true;
                            this.txbCurr.Enabled = this.txbSvol.Enabled = true;
                            this.txbTime.Enabled = this.label1.Visible = false;
                            this.label14.Text = Utility.RLang(174, "运行时间");
                            this.label13.Text = Utility.RLang(173, "终止电压");
                            this.txbTime.KeyPress += Ex_Form.TextBox_KeyPress_UInt;
                            this.txbTime.Text = "0";
                        }
                        else if (this.cbxMode.SelectedIndex == 1)
                        {
                            this.txbTime.MaxLength = 6;
                            this.label12.Visible = false;
                            this.txbCurr.Enabled = this.txbSvol.Enabled = true;
                            this.txbTime.Enabled = this.label1.Visible = true;
                            this.label13.Text = Utility.RLang(182, "恒压电压");
                            this.label14.Text = Utility.RLang(183, "终止电流");
                            this.txbTime.KeyPress += Ex_Form.TextBox_KeyPress_Double;
                        }
                        else if (this.cbxMode.SelectedIndex == 2)
                        {
                            this.txbTime.MaxLength = 6;
                            this.label1.Visible = true;
                            this.txbTime.Text = "0.01";
                            this.txbCurr.Enabled = this.txbSvol.Enabled = true;
                            this.txbTime.Enabled = this.label12.Visible = false;
                            this.label13.Text = Utility.RLang(182, "恒压电压");
                            this.label14.Text = Utility.RLang(183, "终止电流");
                            this.txbTime.KeyPress += Ex_Form.TextBox_KeyPress_Double;
                            if (this._Prod == 11)
                            {
                                this.txbTime.Text = this.txbSvol.Text = this.txbCurr.Text = "0";
                                this.txbTime.Enabled = this.txbSvol.Enabled = this.txbCurr.Enabled = false;
                            }
                        }
                        this.txbCurr.Text = data.SetCur.ToString("0.0");
                        this.txbSvol.Text = data.SetVol.ToString("0.00");
                        if (data.Model == 2)
                            this.txbTime.Text = data.EndVal.ToString("0.0");
                        else
                            this.txbTime.Enabled = false;
                    }));
                }
                if (UpdateDataCnt < 999) UpdateDataCnt++;
                // A change into running resets _StopCount and locks the controls the way
                // BtnStartClick does; a change into idle counts one packet and clears _OneCon.
                if (_isRuning != isRun)
                {
                    if (isRun == 1)
                    {
                        _StopCount = 0;
                        //开始运行时更新
                        this.Invoke(new Action(() =>
                        {
                            this.cbxMode.SelectedIndex = (data.Model == 10 ? 0 : (data.Model == 11 ? 2 : 1));
                            this.cbxMode.Enabled = this.btnMonitor.Enabled =
                                this.btnContinue.Enabled = this.btnStart.Enabled = false;
                            this.btnAdjust.Enabled = cbxMode.SelectedIndex == 0;
                            this.txbCurr.Text = data.SetCur.ToString("0.0");
                            this.txbSvol.Text = data.SetVol.ToString("0.00");
                            this.btnStop.Enabled = true;
                        }));
                    }
                    else
                    {
                        if (_StopCount != 999) _StopCount++;
                        _OneCon = false;
                    }
                }
                // Right after a run, the first idle packet counts twice (the state change plus
                // this block, giving 2), and the fourth idle packet reaches 5. BtnStopClick then
                // runs once on the UI thread with null e, and _StopCount stays 999 until the next
                // run starts.
                if (isRun == 2 && _StopCount != 999)
                {
                    _StopCount++;
                    if (_StopCount >= 5)
                    {
                        //预设模式停止
                        _StopCount = 999;
                        this._StopTime = DateTime.Now;
                        this.Invoke(new Action(() => { this.BtnStopClick(this.btnStop, null); }));//会造成死锁如果不是在这里调用
                        _OneCon = false;
                    }
                }
                // Assigned after any BtnStopClick above, so the stored state ends as the reported
                // one rather than the 0 written there.
                _isRuning = isRun;

                // Samples are kept and plotted while running or monitoring; the totals come
                // straight from the packet.
                if (isRun == 1 || _Monitoring)
                {
                    lock (_Data) _Data.Add(data);
                    AddData(data.Vol, data.Cur);
                    _mAh = Math.Round(data.Ah, 2);
                    _mWh = Math.Round(data.Wh, 2);
                    SetDgv(4, _mAh + "Ah");
                    SetDgv(5, _mWh + "Wh");
                }
            }
        }
        private void _Batester_OnDataUpdate(Battery sender, RealTimeData data)
        {
            // The product code and packet time are stored first so the clamps and Timer1Tick see
            // them. Version and mode handling run on the receiving thread; only the readouts below
            // are marshalled.
            this._Prod = data.Prod;
            this._lastData = DateTime.Now;
            RX_Version(data);
            RX_ModelData(data);
            this.Invoke(new Action(() =>
            {
                // Each readout keeps five characters of its formatted value: 12.3456 V gives
                // "12.346" and then "12.34", 3.2 V gives "3.200", and 1.5 A gives "01.50".
                this.labVol.Text = data.Vol.ToString("0.000").Substring(0, 5);
                this.labCurr.Text = data.Cur.ToString("00.00").Substring(0, 5);
                this.labPow.Text = Math.Round(this._mAh, 2).ToString("00.00").Substring(0, 5);
                SetDgv(0, data.GetModel());
            }));
        }
        private void DgvSetLineColor(bool isV = true, Color? color = null)
        {
            // With a colour given, applies it. Without one, passes the current swatch colour to
            // Utility.SetColorBox and uses its result. The selection colour is matched so a
            // selected swatch still shows its colour. The result is saved and copied to the series
            // and readouts (cell 7 for voltage, cell 8 for current).
            this.dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor = color == null ?
                Utility.SetColorBox(this.dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor) : color.Value;
            this.dgv.Rows[0].Cells[isV ? 7 : 8].Style.SelectionBackColor =
                this.dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor;
            Utility._Config.WriteColor(isV ? "de.vol" : "de.curr", this.dgv.Rows[0].Cells[isV ? 7 : 8].Style.BackColor);
            if (isV)
            {
                this.chart1.Series[0].Color = this.label7.ForeColor = this.labVol.ForeColor =
                    this.dgv.Rows[0].Cells[7].Style.BackColor;
            }
            else
            {
                this.chart1.Series[1].Color = this.label6.ForeColor = this.labCurr.ForeColor =
                    this.dgv.Rows[0].Cells[8].Style.BackColor;
            }
        }
        private void DgvCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on cell 7 or 8 of the summary row calls DgvSetLineColor without a colour for
            // that line.
            if(e.RowIndex==0 && e.ColumnIndex > 6)
                DgvSetLineColor(e.ColumnIndex == 7);
        }
        private void DevBoxSizeChanged(object sender, EventArgs e)
        {
            // Recomputes the summary column widths after a resize.
            ResetDgvWidth();
        }
        private void AddData(double vol, double curr)
        {
            // Called off the UI thread. The time is taken at receipt, before BeginInvoke queues
            // the plotting. The first sample after ClearChart removes the placeholder point. Axis
            // margins stay on while there are fewer than two points, and enabling timer2 schedules
            // a summary refresh.
            DateTime currData = DateTime.Now;
            this.BeginInvoke(new Action(() =>
            {
                double dt = currData.ToOADate();
                this.timer2.Enabled = true;
                if (_OneAdd)
                {
                    _OneAdd = false;
                    this.chart1.Series[0].Points.Clear();
                    this.chart1.Series[1].Points.Clear();
                }
                this.chart1.ChartAreas[0].AxisX.IsMarginVisible =
                    this.chart1.Series[0].Points.Count < 2;
                this.chart1.Series[0].Points.AddXY(dt, vol);
                this.chart1.Series[1].Points.AddXY(dt, curr);
                UpdateChartInterval(vol, curr);
            }));
        }
        private void CalculateData()
        {
            try
            {
                // Fills summary cells 1, 2, 3 and 6: the mode with its setpoints, the first and
                // last recorded voltage to three decimals, and the clock labels joined as
                // "hh:mm:ss".
                SetDgv(1, string.Format("{0} {1}A {2}V", cbxMode.Text, this.txbCurr.Text, this.txbSvol.Text));
                if (_Data.Count > 0)
                {
                    SetDgv(2, Math.Round(_Data[0].Vol, 3) + "V");
                    SetDgv(3, Math.Round(_Data[_Data.Count - 1].Vol, 3) + "V");
                }
                SetDgv(6, this.labTime1.Text + ":" + this.labTime2.Text);
            }
            catch (Exception) { }
        }

        private void Timer2Tick(object sender, EventArgs e)
        {
            // Disables itself, so each time AddData enables timer2 leads to one CalculateData.
            this.timer2.Enabled = false;
            CalculateData();
        }
        private void SetDgvs(string data)
        {
            // One grid row per '\n' and fields split on ';', at most ten rows. A line with fewer
            // than six fields leaves its row unchanged. "1;CC;0;1.0;3.0;0;" splits into seven
            // fields, and the first six fill the six columns.
            string[] list = data.Split('\n');
            for (int r = 0; r < list.Length; r++)
            {
                if (r == 10) break; //最大10行
                string[] rows = list[r].Split(';');
                if (rows.Length < 6) continue;
                //数据格式最大6分数: 'sp', 'md','mdh', 'st1', 'st2', 'st'
                for (int i = 0; i < 6; i++)
                {
                    dgvSt.Rows[r].Cells[i].Value = rows[i];
                }
            }
        }
        private string GetDgvs()
        {
            // Serialises the grid in the form SetDgvs reads: each cell is followed by ';' and each
            // row by '\n'. Rows after the first one whose code is "4" keep only their ID, e.g.
            // "5;;;;;;", so LoopTest stops when it reaches them.
            bool pastLoopEnd = false;
            string res = "";
            for (int r = 0; r < dgvSt.Rows.Count; r++)
            {
                string row = "";
                for (int i = 0; i < dgvSt.Columns.Count; i++)
                {
                    row += (pastLoopEnd && i != 0 ? "" : dgvSt.Rows[r].Cells[i].Value) + ";"; //开始进行环形测试了
                }
                res += row + "\n";
                pastLoopEnd = pastLoopEnd || dgvSt.Rows[r].Cells[2].Value.ToString() == "4";
            }
            return res;
        }
        private void BtnLopClick(object sender, EventArgs e)
        {
            // Loads a .setp step file into the grid.
            string filename = FileEx.ShowSelectFileDialog(Utility.RLang(192, "步骤文件") + "(*.setp)|*.setp");
            if (string.IsNullOrEmpty(filename)) return;
            SetDgvs(File.ReadAllText(filename));
        }
        private void BtnLsaClick(object sender, EventArgs e)
        {
            // Saves the grid as a .setp file in the same text form.
            string filename = FileEx.ShowSaveFileDialog(Utility.RLang(192, "步骤文件") + "(*.setp)|*.setp", "setp");
            if (string.IsNullOrEmpty(filename)) return;
            File.WriteAllText(filename, GetDgvs());
        }

        private void txbTime_TextChanged(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void txbCurr_TextChanged(object sender, EventArgs e)
        {

        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void BtnLclearClick(object sender, EventArgs e)
        {
            // Empties both loop grids and restores the blank step rows.
            InitalLpDgv();
        }

        private void BtnLsetClick(object sender, EventArgs e)
        {
            // Passes the current steps to SetForm and loads back whatever text it returns.
            SetDgvs(SetForm.ShowBox(GetDgvs()));
        }
        #endregion

        #region 环形测试
        /// <summary>
        /// 开始/停止
        /// </summary>
        private void BtnLStartClick(object sender, EventArgs e)
        {
            // Requires an open port. Starting while a single run is active stops that run first.
            // The flag toggles: when it turns on, LoopTest starts on a pool thread; when it turns
            // off, LoopTest sees it and winds down. The button stays disabled for 500 ms against
            // double clicks.
            if (!this._Batester.IsOpen) return;
            if (this.btnStop.Enabled && !this._Lptest) this.BtnStopClick(this.btnStop, null);
            this._Lptest = !this._Lptest;
            this.btnLStart.Enabled = false;
            if (this._Lptest)
                Task.Factory.StartNew(LoopTest);
            Thread.Sleep(500); this.btnLStart.Enabled = true;
        }
        /// <summary>
        /// 设置当前运行步骤
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isRun"></param>
        private void SetCurrRow(int index = 0, bool isRun = false)
        {
            // Clears the ID highlight of every row. With isRun, it marks the given row green and
            // holds the UI thread for 500 ms so the mark is seen. An index out of range does
            // nothing.
            this.Invoke(new Action(() =>
            {
                if (index < 0 || index >= dgvSt.Rows.Count) return;
                for (int r = 0; r < this.dgvSt.Rows.Count; r++)
                {
                    this.dgvSt.Rows[r].Cells[0].Style.BackColor = Color.White;
                    this.dgvSt.Rows[r].Cells[0].Style.SelectionBackColor = Color.White;
                }
                if (isRun)
                {
                    this.dgvSt.Rows[index].Cells[0].Style.BackColor = Color.LimeGreen;
                    this.dgvSt.Rows[index].Cells[0].Style.SelectionBackColor = Color.LimeGreen;
                    Application.DoEvents();
                    Thread.Sleep(500);
                }
                Application.DoEvents();
            }));
            
        }

        /// <summary>
        /// 循环测试
        /// </summary>
        private void LoopTest()
        {
            //LP参数准备并开始测试
            //检查状态
            this.Invoke(new Action(() => {
                // LoopTest runs on a pool thread and reaches controls only through Invoke. At
                // setup the loop buttons are locked, the totals and chart are cleared and the
                // progress grid is emptied.
                this.btnLStart.Text = Utility.RLang(208, "停止");
                this.btnLsa.Enabled = this.btnLop.Enabled = false;
                this.btnLset.Enabled = this.btnLclear.Enabled = false;
                BtnContinueClick(this.btnContinue, null);
                this.dgvLp.Rows.Clear();
            }));
            SetCurrRow(0);
            // Sets the number of passes. A loop-end step (code 4) overrides it with its field 5,
            // so a value of 3 gives three passes over the steps; without one, a single pass runs.
            int cycle = 1; //默认执行1次
            int lp = 0;
            // The steps are read from the grid once, so edits made during the test have no effect.
            string[] lines = GetDgvs().Split('\n');
            // One folder name per loop test, used by auto-save in BtnStopClick.
            this._StepDir = DateTime.Now.ToString("yyyyMMddHHmmss");
            while (this._Lptest && this._Batester.IsOpen)
            {
                lp++;
                for (int l = 0; l < lines.Length; l++)
                {
                    this.Invoke(new Action(() => { Utility.ShowTips(null); }));
                    if (!this._Lptest || !this._Batester.IsOpen) break;
                    string[] row = lines[l].Split(';');
                    // Field 2 is the step code; the first row without one ends this pass.
                    if (row.Length < 6 || Ex_String.IsNullOrEmpty(row[2])) break;
                    SetCurrRow(l, true);
                    // Pause step: logs a progress row, waits until 2000 ms have passed since the
                    // last detected stop, and suspends the device for field 5 minutes. It then
                    // waits out those minutes in 50 ms slices while the test and port stay up, and
                    // calls Suspended(-1).
                    if (row[2].ToInt32() == 3)
                    { //暂停
                        DateTime start = DateTime.Now;
                        DgvLoopAdd((lp) + "-" + (l + 1), row[1], _mAh.ToString(), _mWh.ToString());
                        //保护2000ms再暂停
                        int ms = (int)(2000 - (DateTime.Now - _StopTime).TotalMilliseconds);
                        if(ms>0) Thread.Sleep(ms); 
                        _Batester.Suspended(row[5].ToInt32());
                        while ((DateTime.Now - start).TotalMinutes < row[5].ToInt32() && this._Lptest && this._Batester.IsOpen) { Thread.Sleep(50); }
                        _Batester.Suspended(-1);
                    }
                    else if (row[2].ToInt32() == 4)
                    { //循环结束
                        // Loop-end step: its field 5 sets how many passes run.
                        cycle = row[5].ToInt32();
                    }
                    else if (row[2].ToInt32() >= 0 && row[2].ToInt32() <= 2)
                    { //CC,CV放电,CV充电
                        // Run step: the mode is chosen first, so fields 3, 4 and 5 then take the
                        // place of the handler's defaults in the current, voltage and time boxes.
                        // The box is cleared and started as if by its buttons, after _LoopStop is
                        // reset.
                        this.Invoke(new Action(() =>
                        {
                            this._LoopStop = false;
                            this.cbxMode.SelectedIndex = row[2].ToInt32();
                            this.txbCurr.Text = row[3]; this.txbSvol.Text = row[4]; this.txbTime.Text = row[5];
                            BtnContinueClick(this.btnContinue, null); Thread.Sleep(200);
                            BtnStartClick(this.btnStart, null);
                        }));
                        int index = -1;
                        // Polls every second until BtnStopClick, triggered by the device's idle
                        // packets, sets _LoopStop. Meanwhile it keeps one progress row updated
                        // with the step's running totals.
                        while (!this._LoopStop && this._Lptest && this._Batester.IsOpen)
                        {
                            Thread.Sleep(1000);
                            this._CurrStep = (lp) + "-" + (l + 1);
                            index = DgvLoopAdd((lp) + "-" + (l + 1), row[1], _mAh.ToString(), _mWh.ToString(), index);
                        }
                    }
                    this.Invoke(new Action(() => {  Utility.ShowTips(null); }));
                }
                // Ends after the required number of passes.
                if (lp >= cycle)
                { //默认是1次
                  //循环结束
                    break;
                }
                Thread.Sleep(100);
            }
            // Runs however the loop ends. Clearing _Lptest first lets the final BtnStopClick get
            // past its loop-test guard and send the stop command.
            this._StepDir = "";
            this._Lptest = false; SetCurrRow();
            //必须测试结束
            this.Invoke(new Action(() => {
                this.btnLStart.Text = Utility.RLang(197, "开始");
                this.btnLsa.Enabled = this.btnLop.Enabled = true;
                this.btnLset.Enabled = this.btnLclear.Enabled = true;
                if (this.btnStop.Enabled) this.BtnStopClick(this.btnStop, null);
            }));
        }
        #endregion

        
    }
}
