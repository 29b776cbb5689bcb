using System.IO;

namespace DataGen.Tests
{
    /// <summary>
    /// Where the test run finds DataGen's layout: plugin/ is copied beside the tests by the build.
    /// </summary>
    internal static class TestEnvironment
    {
        public static string BinFolder
        {
            get { return Path.GetDirectoryName(typeof(MainForm).Assembly.Location); }
        }

        public static string PluginFolder
        {
            get { return Path.Combine(BinFolder, "plugin"); }
        }
    }
}
