// Stand-in for the tester device (YPSDZ-0550 / YPSDZ-3010): a plain simulation on the far end of the
// virtual serial line. It answers the commands of VelbeVex.Battery and the firmware exchange of
// FwupForm, and reports from a simple battery model. It is not the tester's firmware.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace VelbeVex.Tester
{
    public static class Program
    {
        private static readonly object Lock = new object();
        private static FileStream _Out;
        private static double _Speed = 1, _Capacity = 2, _Charge, _Ah, _Wh, _SetCur, _SetVol, _EndVal, _Elapsed, _Cur, _Vol;
        private static byte _Prod = 10;
        private static int _Mode = -1;          // 0 CC discharge, 1 CV charge, 2 CV discharge
        private static bool _Running, _Connected, _Firmware;
        private static int _Packets, _Bytes;
        private static readonly DateTime PowerOn = DateTime.Now;
        private const double Resistance = 0.05;

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Tester.exe LINE [--speed N] [--prod 10|11] [--capacity AH]");
                return 2;
            }
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                double v = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
                if (args[i] == "--speed") _Speed = v;
                else if (args[i] == "--prod") _Prod = (byte)v;
                else if (args[i] == "--capacity") _Capacity = v;
            }
            _Charge = _Capacity;
            FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            _Out = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(Report) { IsBackground = true }.Start();
            Console.WriteLine("tester: product {0}, speed x{1}, on {2}", _Prod, _Speed, args[0]);

            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[256];
            int n;
            while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
            {
                for (int i = 0; i < n; i++) buf.Add(chunk[i]);
                lock (Lock) Parse(buf);
            }
            return 0;
        }

        /// <summary>Takes whole frames off the front of buf: FA … F8 commands, 23 … firmware packets.</summary>
        private static void Parse(List<byte> buf)
        {
            while (buf.Count > 0)
            {
                int len;
                if (buf[0] == 0xFA) len = 10;
                else if (buf[0] != 0x23) { buf.RemoveAt(0); continue; }
                else if (buf.Count < 2) return;
                else len = (buf[1] & 0x80) != 0 ? 138 : 10;   // data packets 23 86 …, others 23 06 …
                if (buf.Count < len) return;
                byte[] frame = buf.GetRange(0, len).ToArray();
                if (frame[0] == 0xFA && frame[9] != 0xF8) { buf.RemoveAt(0); continue; }
                buf.RemoveRange(0, len);
                if (frame[0] == 0xFA) Command(frame);
                else Firmware(frame);
            }
        }

        private static int Value(byte[] f, int i)
        {
            return f[i] * 240 + f[i + 1];
        }

        private static void Command(byte[] f)
        {
            if (f[8] != Check(f, 8))
            {
                // not a command of Battery: the firmware update request carries PackInfo's own check byte
                int x = 0;
                for (int i = 1; i < 8; i++) x ^= f[i];
                if (f[8] != (byte)(x < 240 ? x : x + 10)) return;
                Console.WriteLine("update request");
                _Firmware = true;
                Write(new byte[] { 0xFA, 0xAA, 0x55, 0xF0, 0x91, 0x00, 0x00, 0x00, 0x9E, 0xF8 });
                return;
            }
            byte cmd = f[1];
            Console.WriteLine("command {0:X2} {1} {2} {3}", cmd, Value(f, 2), Value(f, 4), Value(f, 6));
            if (cmd == 0x01) { _Connected = true; _Firmware = false; Write(Frame(true)); }
            else if (cmd == 0x02) _Connected = false;
            else if (cmd == 0x03 || cmd == 0x05) _Running = false;
            else if (cmd == 0x04) { _Ah = _Wh = 0; _Elapsed = 0; }
            else if (cmd >= 0x10 && cmd <= 0x12 || cmd >= 0x20 && cmd <= 0x22 && _Running && cmd - 0x20 == _Mode)
            {
                // start sets all three values; adjust the current and voltage of the run
                _Mode = cmd & 0x0F;
                _SetCur = Value(f, 2) / 100d;
                _SetVol = Value(f, 4) / 100d;
                if (cmd < 0x20) { _EndVal = _Mode == 0 ? Value(f, 6) : Value(f, 6) / 100d; _Running = true; _Elapsed = 0; }
            }
        }

        /// <summary>Firmware packets: answers with status 0 when the packet's check byte is right.</summary>
        private static void Firmware(byte[] f)
        {
            if (f[2] == 0xA4)
            {
                Console.WriteLine("firmware: {0} packets, {1} bytes, restarting", _Packets, _Bytes);
                _Firmware = _Connected = _Running = false;
                _Packets = _Bytes = 0;
                return;
            }
            byte status = 0;
            if (f[2] == 0xA2)
            {
                status = (byte)(SumVal(f, f.Length - 1) == f[f.Length - 1] ? 0 : 1);
                if (status == 0) { _Packets++; _Bytes += f.Length; }
            }
            else if (f[2] == 0xA3) _Packets = _Bytes = 0;
            byte[] answer = f[2] == 0xA0 ? new byte[] { 0x23, status, f[2], 0, 0, 0x24, 0 } : new byte[] { 0x23, status, f[2], 0x24, 0 };
            answer[answer.Length - 1] = SumVal(answer, answer.Length - 1);
            Write(answer);
        }

        /// <summary>The check byte of commands and frames: the sum of the bytes from 1 to end, mod 240.</summary>
        private static byte Check(byte[] f, int end)
        {
            int sum = 0;
            for (int i = 1; i < end; i++) sum += f[i];
            return (byte)(sum % 240);
        }

        /// <summary>Utility.SumVal: the two's complement of the sum of the first count bytes.</summary>
        private static byte SumVal(byte[] f, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++) sum += f[i];
            return (byte)(-sum);
        }

        private static void Write(byte[] values)
        {
            _Out.Write(values, 0, values.Length);
            _Out.Flush();
        }

        /// <summary>Once a second: advances the battery model and sends a frame.</summary>
        private static void Report()
        {
            while (true)
            {
                Thread.Sleep(1000);
                lock (Lock)
                {
                    Step(_Speed);
                    if (_Connected && !_Firmware) Write(Frame(false));
                }
            }
        }

        private static double Ocv()
        {
            return 3.0 + 1.2 * Math.Max(0, Math.Min(1, _Charge / _Capacity));
        }

        /// <summary>seconds of simulated time: current and voltage by mode, Ah and Wh summed, end conditions.</summary>
        private static void Step(double seconds)
        {
            double ocv = Ocv();
            _Cur = 0;
            if (_Running && _Mode == 0) _Cur = _SetCur;
            else if (_Running && _Mode == 1) _Cur = Math.Max(0, Math.Min(_SetCur, (_SetVol - ocv) / Resistance));
            else if (_Running && _Mode == 2) _Cur = Math.Max(0, Math.Min(_SetCur, (ocv - _SetVol) / Resistance));
            bool charging = _Running && _Mode == 1;
            _Vol = charging ? ocv + _Cur * Resistance : Math.Max(0, ocv - _Cur * Resistance);
            if (!_Running) return;
            double ah = _Cur * seconds / 3600;
            _Charge += charging ? ah : -ah;
            _Ah += ah;
            _Wh += ah * _Vol;
            _Elapsed += seconds;
            if (_Mode == 0 && (_Vol <= _SetVol || _EndVal > 0 && _Elapsed >= _EndVal * 60 || _Charge <= 0)
                || _Mode != 0 && _Cur <= _EndVal)
            {
                _Running = false;
                Console.WriteLine("end of run: {0:0.000} V, {1:0.00} A, {2:0.00} Ah", _Vol, _Cur, _Ah);
            }
        }

        /// <summary>The 19-byte frame that RealTimeData reads; version frame: model 100, version in SetCur, minutes and seconds on.</summary>
        private static byte[] Frame(bool version)
        {
            bool fine = _Ah * 100 < 57600 && _Wh * 100 < 57600;
            int[] model = { 0, 2, 1 };
            TimeSpan on = DateTime.Now - PowerOn;
            int[] values = version
                ? new[] { 0, (int)(_Vol * 1000), 0, 0, 102, (int)on.TotalMinutes, on.Seconds * 240 }
                : new[] { (int)Math.Round(_Cur * 100), (int)Math.Round(_Vol * 1000), 0, 0,
                    (int)Math.Round(_SetCur * 100), (int)Math.Round(_SetVol * 100), (int)Math.Round(_Mode == 0 ? _EndVal : _EndVal * 100) };
            values[2] = (int)Math.Round(_Ah * (fine ? 100 : 10));
            values[3] = (int)Math.Round(_Wh * (fine ? 100 : 10));
            byte[] f = new byte[19];
            f[0] = 0xFA;
            f[1] = (byte)(version ? 100 : _Mode < 0 ? 0 : model[_Mode] + (_Running ? 10 : 0));
            for (int i = 0; i < 7; i++)
            {
                int v = Math.Max(0, Math.Min(values[i], 239 * 240 + 239));
                f[2 + i * 2] = (byte)(v / 240);
                f[3 + i * 2] = (byte)(v % 240);
            }
            f[16] = (byte)((fine ? 0x20 : 0x00) | _Prod);
            f[17] = Check(f, 17);
            f[18] = 0xF8;
            return f;
        }
    }
}
