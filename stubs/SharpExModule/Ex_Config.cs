// Stand-in for the closed SharpExModule library: Ex_Config, an INI-style settings file,
// written from what VelbeVex calls of it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace SharpExModule
{
    public class Ex_Config
    {
        private const string DefaultSection = "Config";
        private readonly string _Path;

        /// <summary>The program's own settings file beside the exe.</summary>
        public Ex_Config() : this(Path.Combine(System.Windows.Forms.Application.StartupPath, "Config.ini")) { }

        public Ex_Config(string path)
        {
            _Path = path;
        }

        public string ReadText(string key, string defaultValue = "", string section = null, string path = null)
        {
            List<string> lines = ReadLines(path ?? _Path);
            int start = FindSection(lines, section ?? DefaultSection);
            int row = start < 0 ? -1 : FindKey(lines, start, key);
            return row < 0 ? defaultValue : lines[row].Substring(lines[row].IndexOf('=') + 1);
        }

        public bool ReadBool(string key, bool defaultValue = false, string section = null)
        {
            bool value;
            return bool.TryParse(ReadText(key, "", section), out value) ? value : defaultValue;
        }

        public int ReadInt(string key, int defaultValue = 0, string section = null)
        {
            int value;
            return int.TryParse(ReadText(key, "", section), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public double ReadDouble(string key, double defaultValue = 0d, string section = null)
        {
            double value;
            return double.TryParse(ReadText(key, "", section), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public Color ReadColor(string key, Color defaultValue, string section = null)
        {
            int argb;
            return int.TryParse(ReadText(key, "", section), out argb) ? Color.FromArgb(argb) : defaultValue;
        }

        public void WriteText(string key, string value, string section = null)
        {
            List<string> lines = ReadLines(_Path);
            string line = key + "=" + (value ?? "").Replace("\r", "").Replace("\n", " ");
            section = section ?? DefaultSection;
            int start = FindSection(lines, section);
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            else
            {
                int row = FindKey(lines, start, key);
                if (row >= 0)
                    lines[row] = line;
                else
                {
                    int end = start + 1;
                    while (end < lines.Count && !lines[end].TrimStart().StartsWith("[")) end++;
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0) end--;
                    lines.Insert(end, line);
                }
            }
            File.WriteAllLines(_Path, lines);
        }

        public void WriteBool(string key, bool value, string section = null)
        {
            WriteText(key, value.ToString(), section);
        }

        public void WriteInt(string key, int value, string section = null)
        {
            WriteText(key, value.ToString(CultureInfo.InvariantCulture), section);
        }

        public void WriteColor(string key, Color value, string section = null)
        {
            WriteText(key, value.ToArgb().ToString(CultureInfo.InvariantCulture), section);
        }

        private static List<string> ReadLines(string path)
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        /// <summary>The row of "[section]", or -1.</summary>
        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (string.Equals(lines[i].Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>The row of "key=" inside the section that starts at row start, or -1.</summary>
        private static int FindKey(List<string> lines, int start, string key)
        {
            for (int i = start + 1; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
