using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace UpdateMeTests
{
    /// <summary>
    /// Runs a test as the program runs: from the program folder, with the host tool's registry
    /// entry and the given command line, on one UI thread. Answers message boxes and
    /// records their texts; hands other modal dialogs to Dialog.
    /// </summary>
    static class Ui
    {
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        public static readonly string Config = Path.Combine(Folder, "UpdateManagerConfig.txt");
        public static readonly List<string> Messages = new List<string>();
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public static Action<Form> Dialog;
        static readonly HashSet<Form> handled = new HashSet<Form>();

        // Mono's WinForms posts to the thread that first used it, so every test runs on this one
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static bool bStarted;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                foreach (Action item in work.GetConsumingEnumerable())
                    item();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs body on the UI thread with the given command line.</summary>
        public static void Run(Action body, params string[] args)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try
                    {
                        // Application.StartupPath is the folder of the first command line argument
                        mono_runtime_set_main_args(args.Length + 1, new[] { Path.Combine(Folder, "UpdateMe.exe") }.Concat(args).ToArray());
                        Directory.SetCurrentDirectory(Folder);
                        if (!bStarted)
                        {
                            // the program's own window is made once, first, not in the middle of a test
                            bStarted = true;
                            RuntimeHelpers.RunClassConstructor(typeof(UpdateMe.UpdateMe).TypeHandle);
                            Get<System.Windows.Forms.Timer>(UpdateMe.UpdateMe.getInstance, "UMTimer").Stop();
                            EndQuitMessages();
                        }
                        Messages.Clear();
                        Answers.Clear();
                        body();
                    }
                    catch (Exception ex) { error = ex; }
                    Dialog = null;
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    EndQuitMessages();
                    done.Set();
                });
                done.WaitOne();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Each Application.Exit leaves a quit message that ends the next message loop: loops run
        /// until one ends by the message posted behind them.
        /// </summary>
        static void EndQuitMessages()
        {
            using (Form loop = new Form())
            {
                loop.Shown += (s, e) => loop.BeginInvoke((Action)(() => loop.DialogResult = DialogResult.OK));
                while (loop.ShowDialog() != DialogResult.OK) { }
            }
        }

        static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null)
                {
                    Dialog?.Invoke(form);
                    continue;
                }
                lock (Messages) Messages.Add((string)text.GetValue(form));
                DialogResult answer = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                // the box may belong to another thread, whose modal loop runs the answer
                form.BeginInvoke((Action)(() => form.DialogResult = answer));
            }
        }

        /// <summary>Pumps this thread's messages until done() or a time-out.</summary>
        public static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > 30) throw new TimeoutException("messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Shows the window as the program does and waits for the check that its load starts.</summary>
        public static UpdateMe.UpdateMe Start()
        {
            UpdateMe.UpdateMe window = new UpdateMe.UpdateMe();
            window.Show();
            WaitForCheck(window);
            return window;
        }

        public static void WaitForCheck(UpdateMe.UpdateMe window)
        {
            Pump(() => !Get<System.ComponentModel.BackgroundWorker>(window, "bgWrk_WebDownload").IsBusy
                && Get<Button>(window, "checkForUpdate_bttn").Enabled);
        }

        public static void SetEntry(string site, string toolName = "inp", string engToolVersion = "EngineeringTool")
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ETools"))
            {
                key.SetValue("ToolName", toolName);
                key.SetValue("ToolVersion", "9.2");
                if (engToolVersion == null) key.DeleteValue("EngToolVersion", false);
                else key.SetValue("EngToolVersion", engToolVersion);
                key.SetValue("WebURL", new Uri(site).AbsoluteUri + "/");
            }
        }

        /// <summary>Writes an update site folder holding UpdateInfo.txt and its files.</summary>
        public static string Site(string[] rows, params string[] files)
        {
            string site = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(site);
            File.WriteAllLines(Path.Combine(site, "UpdateInfo.txt"), rows);
            foreach (string file in files)
                File.WriteAllText(Path.Combine(site, file), "site bytes of " + file);
            return site;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(target, args);
        }

        public static string[] Items(UpdateMe.UpdateMe window, string list)
        {
            return Get<ListBox>(window, list).Items.Cast<object>().Select(item => item.ToString().TrimEnd()).ToArray();
        }
    }
}
