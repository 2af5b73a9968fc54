using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Keikoku_Kitutuki_App.Tests
{
    /// <summary>
    /// Drives MainForm as Program starts it: private handlers and fields through reflection, the
    /// message loop through DoEvents, and dialogs (message boxes, file dialogs) by a timer that
    /// records their text and answers them.
    /// </summary>
    static class TestHelper
    {
        public static List<string> Dialogs = new List<string>();
        public static string FileName;   // a file dialog answers this name, or is cancelled when null
        static System.Windows.Forms.Timer closer;

        public static MainForm NewForm()
        {
            if (closer == null)
            {
                closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => AnswerDialogs();
                closer.Start();
            }
            Dialogs.Clear();
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        static void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                List<Control> controls = AllControls(dialog).ToList();
                Dialogs.Add(dialog.Text + ":" + string.Join("|", controls.Select(c => c.Text)));
                if (controls.Any(c => c.GetType().Name == "MWFFileView"))
                {
                    // Mono's file dialog: the editable combo box takes the file name
                    ComboBox name = controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = FileName ?? "";
                    string answer = FileName == null ? "Cancel" : (dialog.Text == "ファイルを開く" ? "Open" : "Save");
                    controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                }
                else
                {
                    dialog.Close();
                }
            }
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                {
                    yield return child;
                }
            }
        }

        /// <summary>Picks the port in the COM port box as a user does and connects.</summary>
        public static void Connect(MainForm form, string port)
        {
            ComboBox cb = Get<ComboBox>(form, "cb_Comport");
            Call(form, "cb_Comport_DropDown", cb, EventArgs.Empty);
            if (!cb.Items.Contains(port))
            {
                cb.Items.Add(port);   // not root: the unit could not link itself as /dev/ttyUSB<n>
            }
            cb.SelectedItem = port;
            Assert.True(Get<Button>(form, "bt_connect").Enabled);
            Click(form, "bt_connect_Click");
        }

        /// <summary>Connects to the unit and reads its settings into the form.</summary>
        public static void ConnectAndRead(MainForm form, Unit unit)
        {
            Connect(form, unit.Port);
            Assert.True(Pump(() => Get<Button>(form, "bt_receive").Enabled));
            Click(form, "bt_receive_Click");
            Assert.True(Pump(() => Get<Button>(form, "bt_send").Enabled));
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static void Click(object sender, object form, string handler)
        {
            Call(form, handler, sender, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Runs the message loop until done() holds, for at most ms.</summary>
        public static bool Pump(Func<bool> done, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }
    }

    /// <summary>The stand-in unit from stubs/unit.py, run for one test.</summary>
    sealed class Unit : IDisposable
    {
        readonly Process process;
        readonly List<string> output = new List<string>();
        public readonly string Port;

        public Unit(string kind)
        {
            string script = Path.Combine(Root, "stubs", "unit.py");
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + kind)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Port = process.StandardOutput.ReadLine();
            new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lock (output) { output.Add(line); }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>What the unit noted on its output.</summary>
        public List<string> Log
        {
            get { lock (output) { return output.ToList(); } }
        }

        static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                return dir;
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Process.Start("kill", process.Id.ToString()).WaitForExit();   // SIGTERM: the unit removes its link
            }
            process.WaitForExit();
        }
    }
}
