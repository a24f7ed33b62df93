/*
 * Starts the real MainForm and checks its first tester tab, the question asked on closing, and the
 * English texts. Start shows the window and pumps messages until tabDev holds one page, giving up
 * after five seconds. The English test first checks that every literal RLang id in the sources has
 * an entry in English.lan, then starts the window with English selected and restores Chinese in
 * finally. Dispose clears Utility._MainForm after each test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace VelbeVex.Tests
{
    public class MainFormTests : System.IDisposable
    {
        /// <summary>Tips of later tests are shown without the closed main window.</summary>
        public void Dispose()
        {
            Utility._MainForm = null;
        }

        private static MainForm Start()
        {
            MainForm main = new MainForm();
            main.Show();
            // The tab is added after Show, so messages are pumped until it appears.
            Assert.True(Ui.Pump(() => ((TabControl)Ui.Field(main, "tabDev")).TabPages.Count == 1, 5));
            return main;
        }

        [Fact]
        public void MainWindowOpensWithTheFirstTesterAndExitAsks()
        {
            MainForm main = Start();
            TabPage page = ((TabControl)Ui.Field(main, "tabDev")).TabPages[0];
            Assert.Equal("设备 1", page.Text);
            Assert.IsType<DevBox>(page.Controls[0]);

            // Cancel on the exit question keeps the window open; OK lets it close and be disposed.
            Ui.Answer(Ui.Message("Cancel"));
            main.Close();
            Assert.True(main.Visible);
            Ui.Answer(Ui.Message("OK"));
            main.Close();
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void EnglishHasEveryTextAndIsShownAfterRestart()
        {
            // Five levels above the output folder is taken to be the folder that holds src.
            string src = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "..", "..", "..", "src"));
            // Keys are the text before the first '=' of each line that has one.
            HashSet<string> english = new HashSet<string>(File.ReadAllLines(Path.Combine(Application.StartupPath, "English.lan"))
                .Where(l => l.Contains("=")).Select(l => l.Substring(0, l.IndexOf('='))));
            // Only numbers passed literally to RLang are found; ids computed at run time are not
            // checked.
            IEnumerable<string> used = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"RLang\((\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Empty(used.Where(id => !english.Contains(id)).Distinct());

            // Both language flags are set so the new MainForm starts in English; finally sets them
            // back and calls SetLang(false).
            Utility._Config.WriteBool("lang.en", true);
            Utility._Config.WriteBool("lang.cn", false);
            try
            {
                MainForm main = Start();
                Assert.Equal("Battery Test System", main.Text);
                Assert.Equal("&File", ((ToolStripMenuItem)Ui.Field(main, "mensFile")).Text);
                Assert.Equal("Device 1", ((TabControl)Ui.Field(main, "tabDev")).TabPages[0].Text);
                // OK answers the exit question so the English window closes.
                Ui.Answer(Ui.Message("OK"));
                main.Close();
            }
            finally
            {
                Utility._Config.WriteBool("lang.en", false);
                Utility._Config.WriteBool("lang.cn", true);
                Utility.SetLang(false);
            }
        }
    }
}
