using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VelbeVex.Tests
{
    /// <summary>System > 固件升级: FwupForm with Battery and the tester stand-in.</summary>
    public class FirmwareUpgradeTests
    {
        private static bool Upgrade(string file, List<string> messages, bool corrupt = false)
        {
            Battery dev = new Battery(1);
            Assert.True(dev.Open(Ui.Line, 9600));
            try
            {
                Ui.Answer(
                    Ui.On<FwupForm>(f => Ui.Find<Button>(f, "btnFile").PerformClick()),
                    Ui.File(file),
                    Ui.On<FwupForm>(f => Ui.Find<TextBox>(f, "txbFile").Text != "" || Ui.MessageShown, f =>
                    {
                        if (Ui.Find<TextBox>(f, "txbFile").Text == "") return;
                        if (corrupt) ((PackInfo)Ui.Field(f, "_info")).cmds[1][137] ^= 0x5A;
                        Ui.Find<Button>(f, "btnStart").PerformClick();
                    }),
                    Ui.Message("OK", messages),
                    Ui.On<FwupForm>(f => f.DialogResult != DialogResult.OK, f => f.Close()));
                return FwupForm.ShowBox(dev);
            }
            finally
            {
                dev.Close();
            }
        }

        [Fact]
        public void HexFileIsUpgradedPacketByPacket()
        {
            List<string> messages = new List<string>();
            Assert.True(Upgrade(FirmwareFileTests.WriteHex(), messages));
            Assert.Equal(new[] { "升级固件完成" }, messages);
        }

        [Fact]
        public void WrongFileBadPacketAndNoConnectionAreRefused()
        {
            List<string> messages = new List<string>();
            string text = Path.GetTempFileName();
            File.WriteAllText(text, "hello");
            Assert.False(Upgrade(text, messages));
            Assert.Equal(new[] { "请选择正确的固件文件" }, messages);

            messages.Clear();
            Assert.False(Upgrade(FirmwareFileTests.WriteHex(), messages, true));
            Assert.Equal(new[] { "设备返回数据,状态位异常!" }, messages);

            messages.Clear();
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            Ui.Answer(Ui.Message("OK", messages));
            box.UpdateFw();
            form.Dispose();
            Assert.Equal(new[] { "请先连接设备, 再执行升级操作!" }, messages);
        }
    }
}
