using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace VelbeVex.Tests
{
    /// <summary>One DevBox tab, as MainForm joins it, driving the tester stand-in.</summary>
    public class DevBoxTests
    {
        private static T Get<T>(DevBox box, string name) where T : Control
        {
            return Ui.Find<T>(box, name);
        }

        private static void Connect(DevBox box)
        {
            ComboBox port = Get<ComboBox>(box, "cbxProt");
            port.Items.Add(Ui.Line);
            port.SelectedItem = Ui.Line;
            Get<Button>(box, "btnConnect").PerformClick();
            // the first reading sets the mode and values from the tester
            Assert.True(Ui.Pump(() => (int)Ui.Field(box, "UpdateDataCnt") == 999, 10));
        }

        /// <summary>How many KeyPress filters the text box has.</summary>
        private static int KeyFilters(TextBox box)
        {
            object key = typeof(Control).GetField("KeyPressEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box, null);
            return events[key] == null ? 0 : events[key].GetInvocationList().Length;
        }

        [Fact]
        public void ParametersAreSavedToAndLoadedFromYdbFile()
        {
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            using (form)
            {
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ydb");
                box.ChartTitle = "Cell A";
                Get<ComboBox>(box, "cbxMode").SelectedIndex = 1;
                Get<TextBox>(box, "txbCurr").Text = "2.5";
                Get<TextBox>(box, "txbSvol").Text = "4.20";
                Get<TextBox>(box, "txbTime").Text = "0.1";
                Ui.Answer(Ui.File(file));
                box.SaveParam();

                box.ChartTitle = "other";
                Get<ComboBox>(box, "cbxMode").SelectedIndex = 0;
                Get<TextBox>(box, "txbCurr").Text = "9";
                Ui.Answer(Ui.File(file));
                box.LoadParam();

                Assert.Equal("Cell A", box.ChartTitle);
                Assert.Equal(1, Get<ComboBox>(box, "cbxMode").SelectedIndex);
                Assert.Equal(new[] { "2.5", "4.20", "0.1" }, new[] { "txbCurr", "txbSvol", "txbTime" }.Select(n => Get<TextBox>(box, n).Text));
            }
        }

        [Fact]
        public void ConnectShowsReadingsMonitorsAndDisconnects()
        {
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            using (form)
            {
                Connect(box);
                DataGridView dgv = Get<DataGridView>(box, "dgv");
                Assert.Equal("YPSDZ-0550", dgv.Rows[0].Cells[0].Value);
                Assert.NotEqual("0.000", Get<Label>(box, "labVol").Text);
                Assert.True(Ui.Pump(() => ((SharpExModule.YFControls.RoundLight)Ui.Field(box, "light")).AutoFlicker, 5));
                Assert.False(Get<ComboBox>(box, "cbxProt").Enabled);

                Chart chart = Get<Chart>(box, "chart1");
                Get<Button>(box, "btnMonitor").PerformClick();
                Assert.True(Ui.Pump(() => chart.Series[0].Points.Count >= 2, 10));
                Assert.Equal(1, KeyFilters(Get<TextBox>(box, "txbTime")));   // the mode set from the tester filters its keys once

                Get<Button>(box, "btnConnect").PerformClick();
                Assert.Equal("连接", Get<Button>(box, "btnConnect").Text);
                Assert.True(Get<ComboBox>(box, "cbxProt").Enabled);
                Assert.Equal("未连接", dgv.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void RunIsAdjustedEndsByItselfIsSavedAndOpensInOpenForm()
        {
            Utility._Config.WriteBool("sf.auto", true);
            Utility._Config.WriteText("sf.formt", "csv");
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            using (form)
            {
                Connect(box);
                DateTime start = DateTime.Now.AddSeconds(-1);
                Get<ComboBox>(box, "cbxMode").SelectedIndex = 0;
                Get<TextBox>(box, "txbCurr").Text = "1.0";
                Get<TextBox>(box, "txbSvol").Text = "0.00";
                Get<TextBox>(box, "txbTime").Text = "2";        // two minutes
                Get<Button>(box, "btnStart").PerformClick();
                Assert.True(Ui.Pump(() => Get<Label>(box, "labCurr").Text == "01.00", 10));
                Get<TextBox>(box, "txbCurr").Text = "2.0";
                Get<Button>(box, "btnAdjust").PerformClick();
                Assert.True(Ui.Pump(() => Get<Label>(box, "labCurr").Text == "02.00", 10));
                // a version frame in the run: the next reading sets the mode and values from the tester again
                Get<TextBox>(box, "txbCurr").Text = "5";
                Ui.Call(Ui.Field(box, "_Batester"), "Send", (byte)0x01, 0.0, 0.0, 0.0);
                Assert.True(Ui.Pump(() => Get<TextBox>(box, "txbCurr").Text == "2.0", 10));
                Assert.Equal(0, Get<ComboBox>(box, "cbxMode").SelectedIndex);
                Assert.True(Ui.Pump(() => Get<Button>(box, "btnStart").Enabled, 40));
                Assert.True(Get<Chart>(box, "chart1").Series[0].Points.Count >= 3);

                // auto-save: Data/<tab>/<minute>/ holds the data and the picture
                FileInfo csv = new DirectoryInfo(Path.Combine(Application.StartupPath, "Data", "设备 1"))
                    .GetFiles("*.csv", SearchOption.AllDirectories).Where(f => f.LastWriteTime >= start).Single();
                Assert.Single(csv.Directory.GetFiles("*.jpg"));
                string[] rows = File.ReadAllLines(csv.FullName, System.Text.Encoding.Unicode);
                int data = rows.Length - 1 - Array.IndexOf(rows, "Time(S)\tCurr(A)\tVol(V)");
                Assert.True(data >= 3);

                // File > 保存数据, then 打开数据 draws it
                string saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
                Ui.Answer(Ui.File(saved));
                box.SaveData(null);
                OpenForm.ShowBox(form);
                OpenForm open = Application.OpenForms.OfType<OpenForm>().Last();
                using (open)
                {
                    Ui.Answer(Ui.File(saved));
                    Ui.Call(open, "MenOpendtClick", null, EventArgs.Empty);
                    Chart chart = (Chart)Ui.Field(open, "chart1");
                    Assert.Equal(data, chart.Series[0].Points.Count);
                    Assert.Equal(2.0, chart.Series[1].Points.Max(p => p.YValues[0]), 6);
                    DataGridViewCellCollection cells = ((DataGridView)Ui.Field(open, "dgv")).Rows[0].Cells;
                    Assert.Equal("YPSDZ-0550", cells[0].Value);
                    string time = File.ReadAllLines(saved, System.Text.Encoding.Unicode)[7];
                    Assert.Equal(time.Substring(time.IndexOf(':') + 1).Trim(), cells[6].Value);
                }
            }
        }

        [Fact]
        public void LoopTestRunsItsStepsPausesAndRepeats()
        {
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            using (form)
            {
                Connect(box);
                Get<ComboBox>(box, "cbxMode").SelectedIndex = 2;   // a CC step keeps its run time after another mode
                Ui.Call(box, "SetDgvs", "1;恒流放;0;1.0;0.00;1;\n2;暂停;3;;;0;\n3;循环;4;;;2;\n");
                Get<TabControl>(box, "tabControl1").SelectedIndex = 1;
                Get<Button>(box, "btnLStart").PerformClick();
                Assert.True(Ui.Pump(() => !(bool)Ui.Field(box, "_Lptest") && Get<Button>(box, "btnLStart").Text == "开始", 120));

                DataGridView lp = Get<DataGridView>(box, "dgvLp");
                Assert.Equal(new[] { "1-1", "1-2", "2-1", "2-2" }, lp.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sp"].Value));
                Assert.True(double.Parse((string)lp.Rows[0].Cells["ah"].Value) > 0);
            }
        }
    }
}
