/*
 * Tests the help menu, the report for an unhandled exception, and the logging of plug-in load
 * errors, each against a MainForm started through StartMainForm with a DialogDriver. The About box
 * and the error form are modal forms that the driver finds on its timer, records in Forms, passes
 * to OnForm and then closes. The error test therefore reads the report text inside OnForm, before
 * the form is closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataGen.Plugin;
using Xunit;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    public class HelpAndErrorTest
    {
        /// <summary>Help > Version shows the About box; the help file is shipped beside DataGen.exe.</summary>
        [Fact]
        public void VersionShowsTheAboutBoxAndTheHelpFileIsThere()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    // The About box is modal, so this click returns only after the driver has
                    // closed it.
                    Click(form, "tsmHelp_Version_Click");
                    Click(form, "tsmHelp_ShowHelp_Click");

                    // Single also shows that ShowHelp opened no other modal form.
                    Assert.IsType<AboutForm>(driver.Forms.Single());
                    string helpFile = ((HelpProvider)Get(form, "helpProvider1")).HelpNamespace;
                    Assert.Contains("DataGen", File.ReadAllText(Path.Combine(BinFolder, helpFile)));
                }
            });
        }

        /// <summary>
        /// An unhandled exception from a plug-in shows ErrorForm with the plug-in's company as
        /// developer, then the source, the message and the stack trace.
        /// </summary>
        [Fact]
        public void UnhandledExceptionShowsTheReport()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    // An OrderListedStringGenerator with no settings throws on Execute, and that
                    // real plug-in exception is what gets reported.
                    Exception error = Assert.ThrowsAny<Exception>(() => Plugins(form).Plugins.Single(p => p.ClassName == "DataGen.Generator.OrderListedStringGenerator").GetPluginInstance().Execute());
                    string report = null;
                    // Set before the report is shown, because the driver hands the form to OnForm
                    // only once and closes it afterwards.
                    driver.OnForm = f => report = ((TextBox)Get(f, "txtErrorReport")).Text;

                    // ShowErrorMessage is reached by reflection on the Program type.
                    Call(typeof(MainForm).Assembly.GetType("DataGen.Program"), "ShowErrorMessage", error);

                    string[] lines = report.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    // The first ten lines are a heading, a value and a blank line for each of
                    // developer, source and message, then the stack trace heading. The trace
                    // itself varies, so it is not compared.
                    Assert.Equal(new[] { AppResource.Developer, "DataGen", "", AppResource.ErrorSource, "OrderListedStringGenerator", "", AppResource.ErrorContent, error.Message, "", AppResource.StackTrace }, lines.Take(10));
                }
            });
        }

        /// <summary>With outputErrorReport=1 (this run's config), a DLL that fails to load is written to error.log.</summary>
        [Fact]
        public void PluginLoadErrorsGoToTheErrorLog()
        {
            OnUiThread(() =>
            {
                string folder = NewFolder();
                // A text file with a .dll name cannot be loaded as an assembly.
                File.WriteAllText(Path.Combine(folder, "Broken.dll"), "not an assembly");
                // Removes any log left in the working folder so the assertion sees only this
                // load's error; File.Delete does nothing when the file is absent.
                File.Delete("error.log");
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    Plugins(form).LoadPlugins(folder, SearchOption.AllDirectories);

                    // The broken file adds no plug-in.
                    Assert.Empty(Plugins(form).Plugins);
                    Assert.NotEqual("", File.ReadAllText("error.log").Trim());
                }
            });
        }
    }
}
