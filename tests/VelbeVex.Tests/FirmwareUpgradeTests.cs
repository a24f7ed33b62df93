using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VelbeVex.Tests
{
    /// <summary>System > 固件升级: FwupForm with Battery and the tester stand-in.</summary>
    public class FirmwareUpgradeTests
    {
        private static bool Upgrade(string file, List<string> messages, bool corrupt = false, string line = null)
        {
            // The Battery is opened before the dialog is shown; finally closes it so the line is
            // released even when an assertion fails.
            Battery dev = new Battery(1);
            Assert.True(dev.Open(line ?? Ui.Line, 9600));
            try
            {
                // Steps in order: click btnFile, fill the file dialog, wait until the file box has
                // text or a message box is up, then start; the message step records the text, and
                // the last step closes the dialog unless it already set DialogResult.OK.
                Ui.Answer(
                    Ui.On<FwupForm>(f => Ui.Find<Button>(f, "btnFile").PerformClick()),
                    Ui.File(file),
                    Ui.On<FwupForm>(f => Ui.Find<TextBox>(f, "txbFile").Text != "" || Ui.MessageShown, f =>
                    {
                        // An empty file box means the file was refused and a message box is
                        // showing; returning here leaves that message to the next queued step.
                        if (Ui.Find<TextBox>(f, "txbFile").Text == "") return;
                        // Flipping bits of byte 137, the last byte, of the second packet makes
                        // that packet's sum non-zero.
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

        /// <summary>A tester on a line of its own that answers the firmware exchange, and the step (A0 start-up, A3 clear) with status 1.</summary>
        private static Process Refusing(byte step, out string line)
        {
            // socat links two pseudo-terminals: the Battery opens near and the thread reads and
            // writes near.far; both links must exist before they are opened, hence the five-second
            // pump.
            string near = line = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + near + " pty,raw,echo=0,link=" + near + ".far");
            Assert.True(Ui.Pump(() => File.Exists(near) && File.Exists(near + ".far"), 5));
            // Separate read and write streams with a 1-byte buffer, and Flush after each answer,
            // so replies reach the line at once.
            FileStream input = new FileStream(near + ".far", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            FileStream output = new FileStream(near + ".far", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(() =>
            {
                byte[] f = new byte[138];
                // fill reads until f[from..to) is full, looping over partial reads, and returns
                // false at end of stream, which ends the loop below.
                Func<int, int, bool> fill = (from, to) =>
                {
                    for (int n; from < to; from += n) if ((n = input.Read(f, from, to - from)) < 1) return false;
                    return true;
                };
                try
                {
                    while (fill(0, 1))
                    {
                        byte[] answer;
                        // 0xFA frames are 10 bytes long; any that needs an answer gets the same
                        // fixed reply.
                        if (f[0] == 0xFA)
                        {
                            if (!fill(1, 10) || f[1] <= 0x02) continue;   // Battery's connect and disconnect have no answer
                            answer = new byte[] { 0xFA, 0xAA, 0x55, 0xF0, 0x91, 0x00, 0x00, 0x00, 0x9E, 0xF8 };
                        }
                        else
                        {
                            // 0x23 frames are 10 bytes, or 138 when bit 7 of byte 1 is set as in
                            // the data packets; any other first byte is dropped alone, and A4
                            // frames get no answer.
                            if (f[0] != 0x23 || !fill(1, 2) || !fill(2, (f[1] & 0x80) != 0 ? 138 : 10) || f[2] == 0xA4) continue;
                            // A0 gets a 7-byte answer, other steps 5 bytes; byte 1 is the status,
                            // 1 only for the chosen step, so with step A3 the start-up is answered
                            // 0 and the clear 1.
                            answer = f[2] == 0xA0 ? new byte[] { 0x23, 0, 0xA0, 0, 0, 0x24, 0 } : new byte[] { 0x23, 0, f[2], 0x24, 0 };
                            answer[1] = (byte)(f[2] == step ? 1 : 0);
                            // SumVal runs while the last byte is still 0, and its text result is
                            // parsed as hexadecimal.
                            answer[answer.Length - 1] = Convert.ToByte(Utility.SumVal(answer), 16);
                        }
                        output.Write(answer, 0, answer.Length);
                        output.Flush();
                    }
                }
                catch (IOException) { }
            }) { IsBackground = true }.Start();
            // The caller kills socat and deletes both links; the thread then ends on end of stream
            // or an IOException.
            return socat;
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
            // The text file leaves txbFile empty, so start is never clicked and only the file
            // message is recorded.
            Assert.False(Upgrade(text, messages));
            Assert.Equal(new[] { "请选择正确的固件文件" }, messages);

            messages.Clear();
            Assert.False(Upgrade(FirmwareFileTests.WriteHex(), messages, true));
            Assert.Equal(new[] { "设备返回数据,状态位异常!" }, messages);

            foreach (byte step in new byte[] { 0xA0, 0xA3 })   // start-up, then clear refused by the tester
            {
                messages.Clear();
                string line;
                Process tester = Refusing(step, out line);
                try
                {
                    Assert.False(Upgrade(FirmwareFileTests.WriteHex(), messages, false, line));
                }
                finally
                {
                    tester.Kill();
                    File.Delete(line);
                    File.Delete(line + ".far");
                }
                Assert.Equal(new[] { "设备返回数据,状态位异常!" }, messages);
            }

            messages.Clear();
            Form form;
            DevBox box = Ui.ShowDevBox(out form);
            // Without a connection UpdateFw shows only the message, so nothing else is queued.
            Ui.Answer(Ui.Message("OK", messages));
            box.UpdateFw();
            form.Dispose();
            Assert.Equal(new[] { "请先连接设备, 再执行升级操作!" }, messages);
        }
    }
}
