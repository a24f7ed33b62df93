/*
 * Talks to one tester over a serial port. Open opens the port at 8 data bits, no parity and one
 * stop bit, sends the connect command and starts a background ReadLoop thread; every command
 * method builds a 10-byte frame through Send. ReadLoop assembles 19-byte data frames and checks
 * their end byte and checksum, then raises OnConnectOk once and OnDataUpdate for each good frame,
 * on its own thread. _Lock serializes port access among ReadLoop, Send, WriteAndRead and Close,
 * and ReadLoop ends as soon as _Port no longer refers to the port it was started with.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace VelbeVex
{
    /// <summary>
    /// 测试仪串口通讯
    /// 指令帧10字节: FA 指令 值1(2) 值2(2) 值3(2) 校验 F8, 值为 hi*240+lo
    /// 数据帧19字节: FA 模式 ... 校验 F8, 由 RealTimeData 解析
    /// 校验: 帧头与校验之间各字节之和除以240的余数
    /// </summary>
    public class Battery
    {
        private const int FrameLength = 19;
        private const byte CmdConnect = 0x01, CmdDisconnect = 0x02, CmdStop = 0x03, CmdContinue = 0x04,
            CmdRest = 0x05, CmdRestEnd = 0x06, CmdStart = 0x10, CmdUpdate = 0x20;

        public event Action<Battery, RealTimeData> OnDataUpdate;
        public event Action<Battery> OnConnectOk;

        public int DevId { get; private set; }
        public string PortName { get; private set; }
        /// <summary>
        /// Reads _Port once, so a Close on another thread that nulls it between the two checks
        /// cannot cause a null reference.
        /// </summary>
        public bool IsOpen { get { SerialPort port = _Port; return port != null && port.IsOpen; } }
        /// <summary>固件升级时接收线程让出串口给 WriteAndRead</summary>
        public bool FwUpdate { get; set; }

        private SerialPort _Port;
        /// <summary>
        /// ReadLoop holds this lock for one ReadByte at a time, which returns within the 100 ms
        /// ReadTimeout, so a writer waits roughly one timeout at most.
        /// </summary>
        private readonly object _Lock = new object();

        public Battery(int devId)
        {
            DevId = devId;
        }

        public bool Open(string port, int baud)
        {
            PortName = port;
            SerialPort sp = new SerialPort(port, baud, Parity.None, 8, StopBits.One) { ReadTimeout = 100 };
            try
            {
                sp.Open();
            }
            catch (Exception)
            {
                return false;
            }
            _Port = sp;
            Send(CmdConnect);
            // The thread receives sp itself and stops once _Port differs from it, as after Close
            // or another Open.
            new Thread(ReadLoop) { IsBackground = true }.Start(sp);
            return true;
        }

        public void Close()
        {
            SerialPort port = _Port;
            if (port == null) return;
            // Disconnect goes out before _Port is cleared, because Send drops commands once _Port
            // is null.
            Send(CmdDisconnect);
            _Port = null;
            lock (_Lock) port.Close();
        }

        /// <summary>启动: mode 0恒流放(电流,终止电压,分钟) 1恒压充/2恒压放(电流,电压,终止电流)</summary>
        public void Start(int mode, double current, double voltage, double time)
        {
            // Values are scaled by 100 except mode 0's minutes: Start(0, 1.5, 3.2, 30) sends
            // command 0x10 with 150, 320 and 30, while mode 2 sends 0x12 with its end current also
            // times 100.
            Send((byte)(CmdStart + mode), current * 100, voltage * 100, mode == 0 ? time : time * 100);
        }

        /// <summary>调整运行中的参数</summary>
        public void Update(int mode, double current, double voltage, double time)
        {
            Send((byte)(CmdUpdate + mode), current * 100, voltage * 100, mode == 0 ? time : time * 100);
        }

        public void Stop()
        {
            Send(CmdStop);
        }

        /// <summary>清空容量和时间</summary>
        public void Continue()
        {
            Send(CmdContinue);
        }

        /// <summary>搁置 minutes 分钟, -1 结束搁置</summary>
        public void Suspended(int minutes)
        {
            if (minutes < 0) Send(CmdRestEnd);
            else Send(CmdRest, minutes);
        }

        /// <summary>写入后读取 readLength 字节, 超时返回已读到的</summary>
        public byte[] WriteAndRead(byte[] values, int readLength, int timeout)
        {
            List<byte> read = new List<byte>();
            SerialPort port = _Port;
            if (port == null) return read.ToArray();
            lock (_Lock)
            {
                port.DiscardInBuffer();
                Utility.WritePortLog(DevId, values);
                port.Write(values, 0, values.Length);
                // Each ReadByte may block up to the 100 ms ReadTimeout, so the call can run that
                // much past timeout; a short reply comes back shorter than readLength.
                DateTime end = DateTime.Now.AddMilliseconds(timeout);
                while (read.Count < readLength && DateTime.Now < end)
                {
                    try { read.Add((byte)port.ReadByte()); }
                    catch (TimeoutException) { }
                }
            }
            return read.ToArray();
        }

        private void Send(byte cmd, double val1 = 0, double val2 = 0, double val3 = 0)
        {
            SerialPort port = _Port;
            if (port == null || !port.IsOpen) return;
            byte[] values = new byte[10];
            values[0] = 0xFA;
            values[1] = cmd;
            double[] vals = { val1, val2, val3 };
            for (int i = 0; i < 3; i++)
            {
                // Each value is clamped to 0..57599 and split into base-240 digits, e.g. 320 gives
                // 1 and 80; since data bytes and the checksum stay below 240, they can never equal
                // 0xFA or 0xF8.
                int v = (int)Math.Round(Math.Max(0, Math.Min(vals[i], 239 * 240 + 239)));
                values[2 + i * 2] = (byte)(v / 240);
                values[3 + i * 2] = (byte)(v % 240);
            }
            values[8] = Check(values, 8);
            values[9] = 0xF8;
            lock (_Lock) port.Write(values, 0, values.Length);
        }

        private static byte Check(byte[] values, int index)
        {
            int sum = 0;
            for (int i = 1; i < index; i++) sum += values[i];
            return (byte)(sum % 240);
        }

        /// <summary>接收线程: 每个有效数据帧触发 OnDataUpdate, 第一帧先触发 OnConnectOk</summary>
        private void ReadLoop(object state)
        {
            SerialPort port = (SerialPort)state;
            List<byte> frame = new List<byte>();
            bool connected = false;
            while (port == _Port)
            {
                int b;
                lock (_Lock)
                {
                    // While FwUpdate is set the port is left untouched; any read error other than
                    // a timeout, such as a closed port, ends the thread.
                    if (FwUpdate || !port.IsOpen) b = -1;
                    else try { b = port.ReadByte(); }
                        catch (TimeoutException) { b = -1; }
                        catch (Exception) { break; }
                }
                if (b < 0)
                {
                    // The partial frame is dropped and the sleep happens outside the lock, so
                    // WriteAndRead can take the port.
                    if (FwUpdate) { frame.Clear(); Thread.Sleep(20); }
                    continue;
                }
                if (frame.Count == 0 && b != 0xFA) continue;
                frame.Add((byte)b);
                if (frame.Count < FrameLength) continue;
                byte[] values = frame.ToArray();
                frame.Clear();
                if (values[FrameLength - 1] != 0xF8 || values[FrameLength - 2] != Check(values, FrameLength - 2))
                {
                    //失步: 从下一个帧头重新开始
                    int next = Array.IndexOf(values, (byte)0xFA, 1);
                    // Example: if a bad frame holds another 0xFA at index 7, bytes 7..18 become
                    // the start of the next frame; with none, all 19 bytes are dropped.
                    if (next > 0) for (int i = next; i < values.Length; i++) frame.Add(values[i]);
                    continue;
                }
                try
                {
                    // Handlers run on this thread; an exception from either is swallowed and
                    // reading goes on.
                    if (!connected && OnConnectOk != null) OnConnectOk(this);
                    connected = true;
                    if (OnDataUpdate != null) OnDataUpdate(this, new RealTimeData(values));
                }
                catch (Exception)
                {
                    //窗体已关闭时不再处理
                }
            }
        }
    }
}
