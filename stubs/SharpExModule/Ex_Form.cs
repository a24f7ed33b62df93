// Stand-in for the closed SharpExModule library: message boxes, file dialogs, the input dialog,
// KeyPress filters and string/byte helpers, written from what VelbeVex calls of them.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SharpExModule
{
    public static class Ex_Form
    {
        public static void MsgError(string text, string title)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MsgInfo(string text, string title, bool topMost = true)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                topMost ? MessageBoxOptions.DefaultDesktopOnly : 0);
        }

        public static void MsgWarn(string text, string title)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool MsgOkCancel(string text, string title)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static bool MsgYesNo(string text, string title)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>Lets through control keys and digits.</summary>
        public static void TextBox_KeyPress_UInt(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        /// <summary>Lets through control keys, digits and one '.'.</summary>
        public static void TextBox_KeyPress_UDouble(object sender, KeyPressEventArgs e)
        {
            TextBox box = sender as TextBox;
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(e.KeyChar == '.' && box != null && !box.Text.Contains("."));
        }

        /// <summary>As TextBox_KeyPress_UDouble, and a leading '-'.</summary>
        public static void TextBox_KeyPress_Double(object sender, KeyPressEventArgs e)
        {
            TextBox box = sender as TextBox;
            TextBox_KeyPress_UDouble(sender, e);
            if (e.KeyChar == '-' && box != null && box.SelectionStart == 0 && !box.Text.Contains("-"))
                e.Handled = false;
        }
    }

    public static class FileEx
    {
        /// <summary>The chosen file, or "" on cancel.</summary>
        public static string ShowSelectFileDialog(string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        /// <summary>The chosen file, or "" on cancel.</summary>
        public static string ShowSaveFileDialog(string filter, string ext)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = filter;
                dialog.DefaultExt = ext;
                dialog.AddExtension = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        /// <summary>Appends a time-stamped line to the file.</summary>
        public static void EasyWriteLog(string path, string text, string timeFormat)
        {
            File.AppendAllText(path, DateTime.Now.ToString(timeFormat) + " " + text + Environment.NewLine);
        }
    }

    public static class InputDialog
    {
        public enum InputTypes { Text }

        /// <summary>The entered text, or value on cancel.</summary>
        public static string ShowInputDialog(InputTypes type, string title, string value, string hint, string okText, string cancelText)
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox { Text = value, Location = new Point(12, 30), Width = 260 };
                Button ok = new Button { Text = okText, DialogResult = DialogResult.OK, Location = new Point(116, 62) };
                Button cancel = new Button { Text = cancelText, DialogResult = DialogResult.Cancel, Location = new Point(197, 62) };
                form.Controls.AddRange(new Control[] { new Label { Text = hint, Location = new Point(12, 8), AutoSize = true }, box, ok, cancel });
                form.Text = title;
                form.ClientSize = new Size(284, 97);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? box.Text : value;
            }
        }
    }

    public static class Ex_String
    {
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The number, or 0 when the text is not one.</summary>
        public static double ToDouble(this string value)
        {
            return Types.Character.ToDouble(value, 0d);
        }

        /// <summary>The number, or 0 when the text is not one.</summary>
        public static int ToInt32(this string value)
        {
            return Types.Character.ToInt32(value, 0);
        }
    }

    public static class Ex_Byte
    {
        public static bool ByteArrayIsEqual(byte[] a, byte[] b)
        {
            if (a == null || b == null || a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i]) return false;
            }
            return true;
        }
    }
}
