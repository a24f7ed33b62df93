/*
 * Each test opens one of the program's modal dialogs through its static ShowBox, with Ui.Answer
 * queuing beforehand the edits and the button click that run once the dialog is visible. It then
 * checks what the accepted or cancelled dialog left behind: the DevBox chart after UpdateCfg, the
 * step table read back by reflection, or values in the shared static Utility._Config. Because
 * later tests read that same config, several tests write keys back at the end. Tests that need a
 * DevBox host it in a shown window from Ui.ShowDevBox and dispose that window on leaving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace VelbeVex.Tests
{
    /// <summary>The settings dialogs, the step editor, the tips and About, as their menus and buttons open them.</summary>
    public class DialogTests
    {
        [Fact]
        public void CoordinatesSetTheAxesAndCancelChangesNothing()
        {
            Form form;
            // Disposing form at the end of the using block also closes the box's Battery, through
            // the handler Ui.ShowDevBox adds.
            DevBox box = Ui.ShowDevBox(out form);
            using (form)
            {
                // Answer only queues the step; it runs from a timer tick once ShowBox below has
                // put the dialog up, which is why the dialog is shown after the answer is set.
                Ui.Answer(Ui.On<CorrdForm>(f =>
                {
                    // The dialog's single checkbox is cleared before the limits are typed; the
                    // first and third text boxes carry the maxima that reach AxisY and AxisY2.
                    f.Controls.OfType<CheckBox>().Single().Checked = false;
                    TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "20";
                    boxes[2].Text = "8";
                    f.AcceptButton.PerformClick();
                }));
                // ShowBox returns true after the accept button, but the chart changes only once
                // UpdateCfg reads the config again.
                Assert.True(CorrdForm.ShowBox(false));
                box.UpdateCfg();
                ChartArea area = Ui.Find<Chart>(box, "chart1").ChartAreas[0];
                Assert.Equal(20, area.AxisY.Maximum);
                Assert.Equal(8, area.AxisY2.Maximum);

                // Cancelling after typing 99 must return false and leave the stored Volh at 20, so
                // nothing from the first box is written.
                Ui.Answer(Ui.On<CorrdForm>(f =>
                {
                    f.Controls.OfType<TextBox>().First().Text = "99";
                    f.CancelButton.PerformClick();
                }));
                Assert.False(CorrdForm.ShowBox(false));
                Assert.Equal(20, Utility._Config.ReadInt("Volh", 0));

                // OpenForm's own limits: four boxes, section OpenData
                Ui.Answer(Ui.On<CorrdForm>(f =>
                {
                    Assert.Equal(4, f.Controls.OfType<TextBox>().Count());
                    f.Controls.OfType<TextBox>().First().Text = "12";
                    f.AcceptButton.PerformClick();
                }));
                // With true the same dialog writes to section OpenData: 12 lands there while Volh
                // in the default section keeps 20.
                Assert.True(CorrdForm.ShowBox(true));
                Assert.Equal(12, Utility._Config.ReadInt("Volh", 0, "OpenData"));
                Assert.Equal(20, Utility._Config.ReadInt("Volh", 0));
                // Sets cs.auto back to true after the checkbox was cleared above.
                Utility._Config.WriteBool("cs.auto", true);
            }
        }

        [Fact]
        public void DisplaySettingsRedrawTheCurve()
        {
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            using (form)
            {
                Ui.Answer(Ui.On<DisplayForm>(f =>
                {
                    f.Controls.OfType<Panel>().First().BackColor = Color.Black;
                    f.Controls.OfType<NumericUpDown>().Single().Value = 3;
                    f.Controls.OfType<ComboBox>().First().SelectedIndex = 0;
                    f.Controls.OfType<CheckBox>().Single().Checked = true;
                    f.AcceptButton.PerformClick();
                }));
                Assert.True(DisplayForm.ShowBox());
                box.UpdateCfg();
                Chart chart = Ui.Find<Chart>(box, "chart1");
                // Colours are compared by ToArgb because Color equality also compares the name,
                // and the colour the chart gets from config need not be the named Color.Black.
                Assert.Equal(Color.Black.ToArgb(), chart.BackColor.ToArgb());
                Assert.Equal(3, chart.Series[0].BorderWidth);
                // Index 0 of the first combo box is what gives a solid major grid on the X axis.
                Assert.Equal(ChartDashStyle.Solid, chart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle);
                Assert.True(chart.Legends[0].Enabled);

                // A cancelled DisplayForm returns false.
                Ui.Answer(Ui.On<DisplayForm>(f => f.CancelButton.PerformClick()));
                Assert.False(DisplayForm.ShowBox());
                // Empties these four keys after the checks, since later DevBox tests read the same
                // shared config.
                foreach (string key in new[] { "cl.back", "cs.width", "cs.main", "cs.tag" }) Utility._Config.WriteText(key, "");
            }
        }

        [Fact]
        public void StepsSetInSetFormComeBackToTheStepTable()
        {
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            using (form)
            {
                Ui.Answer(Ui.On<SetForm>(f =>
                {
                    // Each row has one mode combo and three text boxes, so row r (from 0) uses
                    // values[3r] to values[3r+2]: row 2 has values[3..5], row 3 values[6..8].
                    ComboBox[] modes = f.Controls.OfType<ComboBox>().ToArray();
                    TextBox[] values = f.Controls.OfType<TextBox>().ToArray();
                    modes[0].SelectedIndex = 2;      // 恒压充
                    values[0].Text = "1.5"; values[1].Text = "4.20"; values[2].Text = "0.05";
                    modes[1].SelectedIndex = 4;      // 暂停
                    // Mode index 4 disables the row's first value box; its one value goes in the
                    // third box.
                    Assert.False(values[3].Enabled);
                    values[5].Text = "2";
                    modes[2].SelectedIndex = 5;      // 循环
                    values[8].Text = "3";
                    f.AcceptButton.PerformClick();
                }));
                // BtnLsetClick is invoked by reflection as the button would be; the SetForm it
                // shows is answered by the queued step, and accepted rows reach the step table.
                Ui.Call(box, "BtnLsetClick", null, EventArgs.Empty);
                string steps = (string)Ui.Call(box, "GetDgvs");
                // GetDgvs gives one line per row with each field ending in ';': texts stay as
                // typed (4.20, not 4.2), unused boxes give empty fields and row 4 is empty; only
                // the start is checked.
                Assert.StartsWith("1;恒压充;1;1.5;4.20;0.05;\n2;暂停;3;;;2;\n3;循环;4;;;3;\n4;;;;;;\n", steps);

                Ui.Answer(Ui.On<SetForm>(f =>
                {
                    f.Controls.OfType<ComboBox>().First().SelectedIndex = 0;
                    f.CancelButton.PerformClick();
                }));
                // Cancelled after changing the first mode, the table string must be exactly as
                // before.
                Ui.Call(box, "BtnLsetClick", null, EventArgs.Empty);
                Assert.Equal(steps, (string)Ui.Call(box, "GetDgvs"));
            }
        }

        [Fact]
        public void SoftwareSettingsAreKeptAcrossARestart()
        {
            // No accept button is clicked here: closing SoftForm is enough for the changed
            // settings to be stored.
            Ui.Answer(Ui.On<SoftForm>(f =>
            {
                ((CheckBox)Ui.Field(f, "checkBox3")).Checked = false;
                ((ComboBox)Ui.Field(f, "comboBox1")).SelectedItem = "dat";
                f.Close();
            }));
            SoftForm.ShowBox();

            // A new Ex_Config, as a restarted program would create, must read sf.tips as false;
            // the default true makes a missing key fail the check.
            SharpExModule.Ex_Config restarted = new SharpExModule.Ex_Config();
            Assert.False(restarted.ReadBool("sf.tips", true));
            List<string> shown = new List<string>();
            Ui.Answer(Ui.On<SoftForm>(f =>
            {
                // The reopened form shows the stored values in its controls; a single entry in
                // shown proves the step ran once.
                shown.Add(((CheckBox)Ui.Field(f, "checkBox3")).Checked + " " + ((ComboBox)Ui.Field(f, "comboBox1")).Text);
                f.Close();
            }));
            SoftForm.ShowBox();
            Assert.Equal(new[] { "False dat" }, shown);
            // Restores both software settings for later tests.
            Utility._Config.WriteBool("sf.tips", true);
            Utility._Config.WriteText("sf.formt", "csv");
        }

        [Fact]
        public void OneTipAtATimeClosedByNullOrByItsTime()
        {
            using (Form owner = new Form())
            {
                owner.Show();
                // Only visible TipsForm instances count, so a hidden tip is treated as closed.
                Func<TipsForm[]> shown = () => Application.OpenForms.OfType<TipsForm>().Where(f => f.Visible).ToArray();
                TipsForm.ShowBox("a", 1, true, owner);
                // A second tip replaces the first: exactly one is visible and it shows b.
                TipsForm.ShowBox("b", 5, false, owner);
                Assert.Equal("b", shown().Single().Controls[0].Text);
                // A null text closes the tip that is showing.
                TipsForm.ShowBox(null, 2, true, owner);
                Assert.Empty(shown());

                TipsForm.ShowBox("c", 1, true, owner);
                // With a time of 1 the tip must disappear by itself within the five seconds
                // pumped.
                Assert.True(Ui.Pump(() => shown().Length == 0, 5));
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            List<string> shown = new List<string>();
            Ui.Answer(Ui.On<AboutForm>(f =>
            {
                shown.AddRange(f.Controls.OfType<Label>().Select(l => l.Text));
                f.Close();
            }));
            // The About form is answered by reading all its labels and closing it.
            AboutForm.ShowBox();
            // Exactly two labels, the program name and the version text built from
            // Utility.GetVersion.
            Assert.Equal(new[] { "测试系统软件", "版本 V" + Utility.GetVersion() }, shown);
        }
    }
}
