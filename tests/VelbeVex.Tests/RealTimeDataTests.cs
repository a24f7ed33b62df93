/*
 * Builds 19-byte tester frames and checks how RealTimeData decodes them into readings, set values,
 * model name and, for a version frame, the version and total time. Frame writes seven values as
 * base-240 byte pairs after the start byte and model, with flags at byte 16 and the end byte at
 * 18. The flags byte sets the scale of the energy readings, and frames shorter than 19 bytes or
 * null are rejected.
 */
using Xunit;

namespace VelbeVex.Tests
{
    public class RealTimeDataTests
    {
        /// <summary>A tester frame: each value two bytes, hi*240+lo.</summary>
        internal static byte[] Frame(byte model, int[] values, byte flags)
        {
            byte[] f = new byte[19];
            f[0] = 0xFA;
            f[1] = model;
            for (int i = 0; i < 7; i++)
            {
                // Each value is split as high = value / 240 and low = value % 240, e.g. 3700
                // becomes 15 and 100, since 15*240+100 = 3700.
                f[2 + i * 2] = (byte)(values[i] / 240);
                f[3 + i * 2] = (byte)(values[i] % 240);
            }
            // Byte 17 is left at 0.
            f[16] = flags;
            f[18] = 0xF8;
            return f;
        }

        [Fact]
        public void FrameIsDecodedIntoReadingsAndSettings()
        {
            // Value slots in order are Cur, Vol, Ah, Wh, SetCur, SetVol, EndVal; with flags 0x2B
            // they read as hundredths except Vol in thousandths, e.g. 4567 gives 45.67 and 3700
            // gives 3.700.
            RealTimeData data = new RealTimeData(Frame(10, new[] { 150, 3700, 1234, 4567, 150, 300, 5 }, 0x2B));

            Assert.True(data.isOk);
            Assert.Equal(10, data.Model);
            Assert.Equal(1.50, data.Cur, 6);
            Assert.Equal(3.700, data.Vol, 6);
            Assert.Equal(12.34, data.Ah, 6);
            Assert.Equal(45.67, data.Wh, 6);
            Assert.Equal(1.50, data.SetCur, 6);
            Assert.Equal(3.00, data.SetVol, 6);
            Assert.Equal(0.05, data.EndVal, 6);
            Assert.Equal("YPSDZ-3010", data.GetModel());
        }

        [Fact]
        public void ScaleProductVersionTimeAndShortFrame()
        {
            // Flags 0x1A give Ah and Wh in tenths instead: 1234 gives 123.4 and 10 gives 1.0.
            RealTimeData coarse = new RealTimeData(Frame(0, new[] { 0, 0, 1234, 10, 0, 0, 0 }, 0x1A));
            Assert.Equal(123.4, coarse.Ah, 6);
            Assert.Equal(1.0, coarse.Wh, 6);
            Assert.Equal("YPSDZ-0550", coarse.GetModel());

            // Model 0 with flags 0x25 has no model name.
            Assert.Equal("", new RealTimeData(Frame(0, new int[7], 0x25)).GetModel());

            // version frame: minutes in SetVol, seconds in byte 14
            RealTimeData version = new RealTimeData(Frame(100, new[] { 0, 0, 0, 0, 102, 3, 25 * 240 }, 0x2A));
            // Model 100 marks a version frame: slot 4 (102) reads back as SetCur 1.02, slot 5 is 3
            // minutes and slot 6 is 25*240, so frame byte 14 is 25 seconds, 3*60+25 = 205.
            Assert.Equal(1.02, version.SetCur, 6);
            Assert.Equal(3 * 60 + 25, version.TotalTime, 6);

            // An 18-byte frame, one short, and a null frame both leave isOk false.
            Assert.False(new RealTimeData(new byte[18]).isOk);
            Assert.False(new RealTimeData(null).isOk);
        }
    }
}
