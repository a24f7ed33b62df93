/*
 * Writes small Intel HEX firmware files to the temp folder and checks how PackInfo turns them into
 * device packets. The data rows are laid out from address 0 in 128-byte blocks, each sent as a
 * 138-byte packet, and a 5-byte row at 0x4000 supplies the update request. WriteHex is also the
 * file fed to the upgrade dialog in FirmwareUpgradeTests. A file without the 0x4000 row, a text
 * file and a missing path each leave IsOk false.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace VelbeVex.Tests
{
    public class FirmwareFileTests
    {
        private static string Row(int address, int type, byte[] data)
        {
            // A record is length, address high and low, type, the data, then a checksum; the
            // checksum is the negated byte sum, so all bytes add to 0 mod 256, e.g. the end record
            // 00 00 00 01 sums to 1 and gets FF.
            List<byte> bytes = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
            bytes.AddRange(data);
            bytes.Add((byte)-bytes.Sum(b => b));
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        private static byte[] Data(int row, int count)
        {
            // Row r holds the values r*16, r*16+1, ..., so each byte equals its own address mod
            // 256 and payloads can be compared with Enumerable.Range.
            return Enumerable.Range(row * 16, count).Select(i => (byte)i).ToArray();
        }

        /// <summary>Ten data rows from 0x0000 (the ninth of 8 bytes only), the update row at 0x4000 and the end row.</summary>
        internal static string WriteHex(bool withUpdateRow = true)
        {
            // Row 8 carries only 8 bytes, leaving 0x88 to 0x8F unwritten before row 9 at 0x90; the
            // data ends at 0xA0, 160 bytes, which fills one block and 32 bytes of a second.
            List<string> rows = Enumerable.Range(0, 10).Select(i => Row(i * 16, 0, Data(i, i == 8 ? 8 : 16))).ToList();
            if (withUpdateRow) rows.Add(Row(0x4000, 0, new byte[] { 0x12, 0x34, 0x56, 0x78, 0x9A }));
            rows.Add(":00000001FF");
            // A random name in the temp folder keeps each call's file separate.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".hex");
            File.WriteAllText(path, string.Join("\r\n", rows) + "\r\n");
            return path;
        }

        [Fact]
        public void HexFileBecomesCheckedPacketsOfA128ByteBlockAndAnUpdateRequest()
        {
            PackInfo info = new PackInfo(WriteHex());

            Assert.True(info.IsOk);
            // The request holds the five bytes of the 0x4000 row after 0xFA, then two zeros and
            // two further bytes.
            Assert.Equal(new byte[] { 0xFA, 0x12, 0x34, 0x56, 0x78, 0x9A, 0, 0, 0x92, 0xF8 }, info.ToUpdateReq());
            Assert.Equal(2, info.cmds.Count);
            // The two packet headers differ only in byte 6, 0x00 then 0x80, the same as each
            // block's start offset in the data.
            Assert.Equal(new byte[] { 0x23, 0x86, 0xA2, 0, 0, 0, 0x00, 0x80 }, info.cmds[0].Take(8));
            Assert.Equal(new byte[] { 0x23, 0x86, 0xA2, 0, 0, 0, 0x80, 0x80 }, info.cmds[1].Take(8));
            Assert.Equal(Enumerable.Range(0, 128).Select(i => (byte)i), info.cmds[0].Skip(8).Take(128));
            // the short row is filled up to the next row's address, the block's end with FF
            Assert.Equal(Data(8, 8).Concat(Enumerable.Repeat((byte)0xFF, 8)).Concat(Data(9, 16)), info.cmds[1].Skip(8).Take(32));
            // After 0x9F the file has no data, so packet bytes 40 to 135, 96 in all, are FF.
            Assert.All(info.cmds[1].Skip(40).Take(96), b => Assert.Equal(0xFF, b));
            foreach (byte[] cmd in info.cmds)
            {
                // Every packet is 8 header bytes, 128 data bytes, 0x24 at index 136 and a last
                // byte that makes the whole packet sum to 0 mod 256.
                Assert.Equal(138, cmd.Length);
                Assert.Equal(0x24, cmd[136]);
                Assert.Equal(0, cmd.Sum(b => b) & 0xFF);
            }
        }

        [Fact]
        public void FileThatIsNotFirmwareIsRefused()
        {
            string text = Path.GetTempFileName();
            File.WriteAllText(text, "not\na\nfirmware\nfile\n");

            Assert.False(new PackInfo(text).IsOk);
            // A valid hex file lacking only the 0x4000 row is refused as well.
            Assert.False(new PackInfo(WriteHex(false)).IsOk);
            Assert.False(new PackInfo(text + ".missing").IsOk);
        }
    }
}
