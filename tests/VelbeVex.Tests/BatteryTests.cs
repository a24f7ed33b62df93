using System;
using System.Collections.Concurrent;
using System.Linq;
using Xunit;

namespace VelbeVex.Tests
{
    /// <summary>Battery against the tester stand-in on the virtual line.</summary>
    public class BatteryTests
    {
        private static RealTimeData Next(BlockingCollection<RealTimeData> frames, Func<RealTimeData, bool> match)
        {
            RealTimeData data;
            DateTime end = DateTime.Now.AddSeconds(8);
            while (frames.TryTake(out data, TimeSpan.FromSeconds(8)) && DateTime.Now < end)
            {
                if (match(data)) return data;
            }
            throw new TimeoutException("no such frame");
        }

        [Fact]
        public void ConnectReadFramesStartAndStop()
        {
            Battery dev = new Battery(1);
            BlockingCollection<RealTimeData> frames = new BlockingCollection<RealTimeData>();
            int connected = 0;
            dev.OnConnectOk += b => connected++;
            dev.OnDataUpdate += (b, d) => frames.Add(d);

            Assert.True(dev.Open(Ui.Line, 9600));
            try
            {
                Assert.Equal(100, Next(frames, d => true).Model);
                dev.Start(0, 1.0, 2.5, 0);
                RealTimeData run = Next(frames, d => d.Model == 10);
                Assert.Equal(1.0, run.SetCur, 6);
                Assert.Equal(2.5, run.SetVol, 6);
                Assert.Equal(1.0, Next(frames, d => d.Model == 10 && d.Cur > 0).Cur, 6);
                dev.Stop();
                Assert.Equal(0, Next(frames, d => d.Model < 10).Cur, 6);
                Assert.Equal(1, connected);
            }
            finally
            {
                dev.Close();
            }
            Assert.False(dev.IsOpen);
        }

        [Fact]
        public void ModesMapToTheTesterModelsAdjustAndRest()
        {
            Battery dev = new Battery(1);
            BlockingCollection<RealTimeData> frames = new BlockingCollection<RealTimeData>();
            dev.OnDataUpdate += (b, d) => frames.Add(d);
            Assert.False(new Battery(2).Open("/dev/no-such-port", 9600));
            Assert.True(dev.Open(Ui.Line, 9600));
            try
            {
                dev.Start(1, 0.5, 4.5, 0.05);     // 恒压充 → 12
                RealTimeData charge = Next(frames, d => d.Model == 12);
                Assert.Equal(4.5, charge.SetVol, 6);
                Assert.Equal(0.05, charge.EndVal, 6);
                dev.Start(2, 0.5, 1.0, 0.01);     // 恒压放 → 11
                Next(frames, d => d.Model == 11);
                dev.Start(0, 1.0, 0, 0);          // 恒流放 → 10, then adjusted to 2 A
                Next(frames, d => d.Model == 10);
                dev.Update(0, 2.0, 0, 0);
                Assert.Equal(2.0, Next(frames, d => d.SetCur == 2.0 && d.Cur > 0).Cur, 6);
                dev.Suspended(1);                 // rest: no current, still reporting
                Assert.Equal(0, Next(frames, d => d.Model == 0).Cur, 6);
                dev.Suspended(-1);
                dev.Continue();                   // 清空: Ah back to 0
                Assert.Equal(0, Next(frames, d => d.Ah == 0).Wh, 6);
            }
            finally
            {
                dev.Close();
            }
        }
    }
}
