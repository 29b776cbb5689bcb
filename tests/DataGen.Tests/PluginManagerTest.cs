/*
 * Checks plug-in loading in two ways. A PluginManager reading PluginFolder must find seventeen
 * generators, each with a name and a distinct class name. A MainForm built without StartMainForm
 * must find none, show one message and disable editing.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataGen.Plugin;
using Xunit;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    public class PluginManagerTest
    {
        [Fact]
        public void LoadsEveryGeneratorFromThePluginFolder()
        {
            OnUiThread(() =>
            {
                PluginManager<GeneratorBase> manager = new PluginManager<GeneratorBase>();
                manager.LoadPlugins(TestEnvironment.PluginFolder, SearchOption.AllDirectories);

                Assert.Equal(17, manager.Plugins.Count);
                Assert.DoesNotContain(manager.Plugins, p => string.IsNullOrEmpty(p.PluginName));
                // Seventeen distinct class names as well as seventeen plug-ins in total, so no
                // class is loaded twice.
                Assert.Equal(17, manager.Plugins.Select(p => p.ClassName).Distinct().Count());
            });
        }

        /// <summary>
        /// Under the test host DataGen's own folder has no plugin/: the start says so and leaves
        /// only Exit and Help.
        /// </summary>
        [Fact]
        public void StartWithoutPluginsSaysSoAndDisablesEditing()
        {
            OnUiThread(() =>
            {
                // The driver is created before the form, whose constructor shows the message box;
                // otherwise no timer would be running to answer it.
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = new MainForm())
                {
                    Assert.Equal(new[] { AppResource.PluginIsNothing }, driver.Messages);
                    Assert.False(((Button)Get(form, "btnGenerate")).Enabled);
                    Assert.False(((ToolStripMenuItem)Get(form, "tsmEdit_ColumnSettings")).Enabled);
                    Assert.True(((ToolStripMenuItem)Get(form, "tsmHelp_Version")).Enabled);
                }
            });
        }
    }
}
