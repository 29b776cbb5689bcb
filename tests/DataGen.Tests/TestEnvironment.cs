using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataGen.Plugin;

namespace DataGen.Tests
{
    /// <summary>
    /// Where the test run finds DataGen's layout (plugin/ is copied beside the tests by the build),
    /// and the reflection that reaches the handlers a user triggers.
    /// </summary>
    internal static class TestEnvironment
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();
        private static Thread uiThread;
        private static Exception uiError;

        public static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift-JIS");

        public static string BinFolder
        {
            get { return Path.GetDirectoryName(typeof(MainForm).Assembly.Location); }
        }

        public static string PluginFolder
        {
            get { return Path.Combine(BinFolder, "plugin"); }
        }

        /// <summary>
        /// Runs a test on the one thread that owns every form of the run, as DataGen has one UI
        /// thread (Mono's WinForms marshals every Invoke and worker report to the first such
        /// thread).
        /// </summary>
        public static void OnUiThread(Action test)
        {
            lock (uiWork)
            {
                if (uiThread == null)
                {
                    uiThread = new Thread(() =>
                    {
                        // As DataGen's Program does, take exceptions from event handlers (Mono
                        // would otherwise exit the application): they fail the test.
                        Application.ThreadException += (sender, e) => uiError = uiError ?? e.Exception;
                        foreach (Action action in uiWork.GetConsumingEnumerable())
                        {
                            action();
                        }
                    });
                    uiThread.IsBackground = true;
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.Start();
                }
            }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        uiError = null;
                        test();
                        error = uiError;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Under the test host DataGen's own folder has no plugin/, so the start reports that (the
        /// driver answers it); the main window then loads the generators laid out beside the tests.
        /// </summary>
        public static MainForm StartMainForm(DialogDriver driver)
        {
            MainForm form = new MainForm();
            Plugins(form).LoadPlugins(PluginFolder, SearchOption.AllDirectories);
            form.Show();
            driver.Messages.Clear();
            return form;
        }

        public static PluginManager<GeneratorBase> Plugins(MainForm form)
        {
            return (PluginManager<GeneratorBase>)Get(form, "pluginManager");
        }

        public static DataGenProjectSettings Project(MainForm form)
        {
            return (DataGenProjectSettings)Get(form, "projectSettings");
        }

        /// <summary>
        /// Clicks a menu item or button through its handler (the menus of a form that is not
        /// focused do not take synthetic clicks).
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static object Get(object target, string name)
        {
            return target.GetType().GetField(name, Members).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Members).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            try
            {
                return type.GetMethod(name, Members).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Lets the message loop run (the worker's progress and completion, the driver's timer)
        /// until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                if (limit < DateTime.Now)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DataGenTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A dictionary file as DataGen reads it: Shift-JIS, CRLF lines.</summary>
        public static string WriteDictionary(string folder, string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", ShiftJis);
            return path;
        }
    }
}
