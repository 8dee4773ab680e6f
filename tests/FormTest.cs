using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MyWallpapersDirectory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesktopBackgroundTuner.Tests
{
    /// <summary>
    /// Starts Form1 as Main does, on the home and machine registry that test.runsettings names,
    /// with the stand-ins of stubs/ on PATH, and answers its dialogs in code.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected const string Groups = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Wallpapers\knownfolders";
        protected static readonly string Home = Environment.GetEnvironmentVariable("HOME");
        protected static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        protected Form1 form;
        static readonly BlockingCollection<Action> ui = new BlockingCollection<Action>();
        static readonly List<System.Windows.Forms.Timer> waiting = new List<System.Windows.Forms.Timer>();

        static FormTest()
        {
            if (Directory.Exists(Home)) Directory.Delete(Home, true);
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("APPDATA", Path.Combine(Home, "AppData/Roaming"));
            Environment.SetEnvironmentVariable("USERPROFILE", Home);
            Thread thread = new Thread(delegate () { foreach (Action steps in ui.GetConsumingEnumerable()) steps(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs a test's steps on the one thread that all forms share, as the program's Main
        /// thread would be, so that a message one step posts is met by the next.
        /// </summary>
        protected static void OnUI(Action steps)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            ui.Add(delegate
            {
                try { steps(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            done.WaitOne();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        protected FormTest()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Groups, false);
            Registry.LocalMachine.DeleteSubKeyTree(Groups, false);
            // Not a first start, unless a test removes it: no backup is made.
            Directory.CreateDirectory(BackupDir);
        }

        public void Dispose()
        {
            // A step that a failed test left waiting must not answer the next test's dialogs.
            OnUI(delegate
            {
                waiting.ForEach(t => t.Dispose());
                waiting.Clear();
                if (form != null) form.Dispose();
            });
        }

        protected static string BackupDir
        {
            get { return (string)typeof(Form1).GetField("BackupDir", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        protected void Start()
        {
            form = new Form1();
            form.Show();
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected TreeView Tree
        {
            get { return Field<TreeView>("treeView1"); }
        }

        protected void Click(string toolStripButton)
        {
            Field<ToolStripButton>(toolStripButton).PerformClick();
        }

        /// <summary>Writes a key with string values given as name, value pairs.</summary>
        protected static void Write(RegistryKey hive, string path, params string[] values)
        {
            using (RegistryKey key = hive.CreateSubKey(path))
                for (int i = 0; i < values.Length; i += 2)
                    key.SetValue(values[i], values[i + 1]);
        }

        protected static object Read(RegistryKey hive, string path, string name)
        {
            using (RegistryKey key = hive.OpenSubKey(path))
                return key == null ? null : key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
        }

        protected static string[] ValueNames(RegistryKey hive, string path)
        {
            using (RegistryKey key = hive.OpenSubKey(path))
                return key.GetValueNames();
        }

        /// <summary>Acts on the next modal form of type T that matches, once it shows.</summary>
        protected static void When<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            waiting.Add(timer);
            timer.Tick += delegate
            {
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));
                if (shown == null) return;
                timer.Stop();
                act(shown);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the button of that text; returns its message.</summary>
        protected static Func<string> Answer(string button)
        {
            string text = null;
            When<Form>(box => box.GetType().Name == "MessageBoxForm", delegate (Form box)
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            });
            return () => text;
        }

        protected static T Control<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        /// <summary>True while a reg.exe stand-in, such as the first start's backup, is running.</summary>
        protected static bool RegRunning()
        {
            return Directory.GetDirectories("/proc").Any(delegate (string process)
            {
                try { return File.ReadAllText(process + "/cmdline").Contains("reg.exe\0"); }
                catch (Exception) { return false; }
            });
        }

        /// <summary>Pumps the UI thread until the condition holds, for at most 20 seconds.</summary>
        protected static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }
    }
}
