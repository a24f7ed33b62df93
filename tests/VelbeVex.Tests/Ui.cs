/*
 * Lets tests drive the program's Windows Forms UI on the test thread as a user would. Answer
 * queues Steps and works them off from a 200 ms UI timer, so a step can act on a modal dialog put
 * up by a later ShowBox call; On, File and Message build the usual Steps, and Pump runs the
 * message loop until a condition holds. Field and Call reach private members by reflection, and
 * ShowDevBox hosts a DevBox in a tab of a shown window. The assembly attribute runs tests one at a
 * time, as they share the static timer, the open forms and Utility's config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelbeVex.Tests
{
    /// <summary>Drives the program's windows as a user would: answers its modal dialogs and pumps its messages.</summary>
    internal static class Ui
    {
        /// <summary>The line of the tester stand-in, started by tests/run.sh.</summary>
        public static string Line { get { return Environment.GetEnvironmentVariable("VELBEVEX_LINE"); } }

        /// <summary>Each step waits for a shown form that it matches, then acts on it.</summary>
        public static void Answer(params Step[] steps)
        {
            if (_Answer != null) _Answer.Dispose();   // steps left by an earlier test
            Queue<Step> queue = new Queue<Step>(steps);
            // A Windows Forms timer ticks on the UI thread, also inside any modal loop on that
            // thread, which is how steps reach dialogs while ShowBox blocks.
            System.Windows.Forms.Timer timer = _Answer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Once the queue is empty the timer disposes itself.
                if (queue.Count == 0) { timer.Dispose(); return; }
                // Only the head step is tried, against the most recently opened visible form it
                // matches; one step runs per tick, so steps are at least 200 ms apart.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && queue.Peek().Match(f));
                if (form == null) return;
                Action<Form> act = queue.Dequeue().Act;
                // BeginInvoke runs the action after this tick returns, so an action that opens a
                // dialog of its own does not hold up the tick.
                form.BeginInvoke(new Action(() => act(form)));
            };
            timer.Start();
        }

        private static System.Windows.Forms.Timer _Answer;

        public static bool MessageShown
        {
            // Matched by type name only, as the message box form type is not referenced here.
            get { return Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"); }
        }

        public class Step
        {
            public Func<Form, bool> Match;
            public Action<Form> Act;
        }

        /// <summary>A form of type T once ready holds.</summary>
        public static Step On<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            // The type check comes before ready, so ready only ever sees a T.
            return new Step { Match = f => f is T && ready((T)f), Act = f => act((T)f) };
        }

        public static Step On<T>(Action<T> act) where T : Form
        {
            return On<T>(f => true, act);
        }

        public static Step File(string path)
        {
            return new Step
            {
                Match = f => f.GetType().FullName.Contains("DialogForm"),
                Act = f =>
                {
                    // The path goes into the dialog's focused combo box, then whichever of Save or
                    // Open the dialog has is clicked.
                    f.Controls.OfType<ComboBox>().First(c => c.Focused).Text = path;
                    f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            };
        }

        /// <summary>Clicks a button of a message box, and keeps its text in the list.</summary>
        public static Step Message(string button, List<string> texts = null)
        {
            return new Step
            {
                Match = f => f.GetType().FullName.Contains("MessageBoxForm"),
                Act = f =>
                {
                    // The text is read from the box's msgbox_text field before the click closes
                    // it.
                    if (texts != null) texts.Add((string)Field(f, "msgbox_text"));
                    f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
        }

        /// <summary>Pumps messages until the condition holds; false after the time-out.</summary>
        public static bool Pump(Func<bool> until, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before the deadline, so one already true returns true even
            // with zero seconds.
            while (!until())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; a missing name throws on [0] instead of returning null.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static object Field(object target, string name)
        {
            // The search walks up base types, so a field declared on a base class is found too.
            Type type = target.GetType();
            FieldInfo field;
            while ((field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)) == null) type = type.BaseType;
            return field.GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Only non-public instance methods are looked up.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>A DevBox as MainForm joins it: in the tab "设备 1" of a shown window.</summary>
        public static DevBox ShowDevBox(out Form form)
        {
            form = new Form { Width = 900, Height = 640 };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(new TabPage("设备 1"));
            DevBox box = new DevBox(1);
            tabs.TabPages[0].Controls.Add(box);
            form.Controls.Add(tabs);
            form.Show();
            // Disposing the host also closes the DevBox's Battery, so the line is free for the
            // next test.
            form.Disposed += (s, e) => ((Battery)Field(box, "_Batester")).Close();
            // UpdateCfg applies the current config to the new box before any test reads it.
            box.UpdateCfg();
            return box;
        }
    }
}
