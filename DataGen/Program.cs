/*
 * The entry point. It registers reporting for exceptions that nothing else handles, both on the UI
 * thread and on other threads, and then starts the main form. Both handlers end in
 * ShowErrorMessage. That method finds the failing assembly from the exception's Source, reads its
 * company attribute as the developer, and shows a modal ErrorForm with the developer, source,
 * message and stack trace.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DataGen
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // UIスレッドの未処理例外ハンドラを登録
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // それ以外のスレッドの未処理例外ハンドラを登録
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Program_UnhandledException);

            // The handlers are attached before MainForm is constructed and the message loop
            // starts, so failures from then on are reported.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        private static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject can be something that is not an Exception; such objects are not
            // shown.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                ShowErrorMessage(ex);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowErrorMessage(e.Exception);
        }

        private static void ShowErrorMessage(Exception ex)
        {
            StringBuilder message = new StringBuilder();
            string exeName = string.Empty;

            // The names are compared case-insensitively. A match means the exception came from the
            // executable; otherwise the source is taken as a plugin DLL. For example, Source
            // "Sample" gives "plugin\Sample.dll", relative to the current directory.
            if (ex.Source.ToLower() == Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower())
            {
                exeName = Path.GetFileName(Application.ExecutablePath);
            }
            else
            {
                // どのプラグインで発生したか判定し、設計者情報を示す
                exeName = Path.Combine("plugin", ex.Source + ".dll");
            }
            string pluginName = string.Empty;
            // When that file does not exist, the developer section is left out of the message.
            if (File.Exists(exeName))
            {
                try
                {
                    // If the assembly has no company attribute, company is null and reading
                    // Company throws; the catch below then reports an unknown developer.
                    AssemblyCompanyAttribute company = Attribute.GetCustomAttribute(Assembly.LoadFrom(exeName), typeof(AssemblyCompanyAttribute)) as AssemblyCompanyAttribute;
                    if (!string.IsNullOrWhiteSpace(company.Company))
                    {
                        message.AppendLine(AppResource.Developer);
                        message.AppendLine(company.Company);
                        message.AppendLine();
                    }
                    else
                    {
                        message.AppendLine(AppResource.Developer);
                        message.AppendLine(AppResource.UnknownDeveloper);
                        message.AppendLine();
                    }
                }
                catch
                {
                    message.AppendLine(AppResource.Developer);
                    message.AppendLine(AppResource.UnknownDeveloper);
                    message.AppendLine();
                }
            }
            // The source, message and stack trace sections are appended whether or not a developer
            // section was written.
            message.AppendLine(AppResource.ErrorSource);
            message.AppendLine(ex.Source);
            message.AppendLine();

            message.AppendLine(AppResource.ErrorContent);
            message.AppendLine(ex.Message);
            message.AppendLine();

            message.AppendLine(AppResource.StackTrace);
            message.AppendLine(ex.StackTrace);

            ErrorForm f = new ErrorForm(message.ToString());
            // ShowDialog is modal, so the handler does not return until the user closes the error
            // form.
            f.ShowDialog();
        }
    }
}
