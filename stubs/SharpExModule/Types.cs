// Stand-in for the closed SharpExModule library: number, byte and hex conversions (all big-endian)
// and the debug trace, written from what VelbeVex calls of them.
using System;
using System.Globalization;
using System.Text;

namespace SharpExModule.Types
{
    public static class Character
    {
        public static int ToInt32(string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : defaultValue;
        }

        public static double ToDouble(string value, double defaultValue)
        {
            double result;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out result) ? result : defaultValue;
        }
    }

    public static class CByte
    {
        public static byte[] ToBytes(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        public static byte[] ToBytes(ushort value)
        {
            return new byte[] { (byte)(value >> 8), (byte)value };
        }

        public static ushort ToUshort(byte[] values)
        {
            return (ushort)((values[0] << 8) | values[1]);
        }
    }

    public static class CHexadecimal
    {
        /// <summary>Upper-case hex, no separator.</summary>
        public static string byteArrayToHex(byte[] values)
        {
            StringBuilder sb = new StringBuilder(values.Length * 2);
            foreach (byte b in values) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        public static byte[] HexToByteArray(string hex)
        {
            hex = hex.Replace(" ", "");
            byte[] values = new byte[hex.Length / 2];
            for (int i = 0; i < values.Length; i++)
                values[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return values;
        }

        /// <summary>"0A1B" with " " gives "0A 1B".</summary>
        public static string FormatHexText(string hex, string separator)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hex.Length; i += 2)
            {
                if (i > 0) sb.Append(separator);
                sb.Append(hex, i, Math.Min(2, hex.Length - i));
            }
            return sb.ToString();
        }
    }
}

namespace SharpExModule.Debug
{
    public static class Debug
    {
        /// <summary>Writes a debug trace line.</summary>
        public static void DebugOut(object value)
        {
            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + value);
        }
    }
}
