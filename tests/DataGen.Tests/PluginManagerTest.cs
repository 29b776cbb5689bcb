using System.IO;
using System.Linq;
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
                Assert.Equal(17, manager.Plugins.Select(p => p.ClassName).Distinct().Count());
            });
        }
    }
}
