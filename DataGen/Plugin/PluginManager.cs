/*
 * Finds plugin classes by scanning a directory for DLL files, loading each as an assembly and
 * keeping every class that implements T (when T is an interface) or derives from T (when T is a
 * class). Matches go into one list exposed through a read-only view. LoadPlugins clears that list,
 * loads file by file, then sorts. A file that fails to load or enumerate raises PluginLoadError,
 * while failures on single types are ignored.
 */
using System;

namespace DataGen.Plugin
{
    internal sealed class PluginManager <T> where T : class, IPlugin
    {
        public event EventHandler<PluginLoadErrorEventArgs> PluginLoadError;

        private void OnPluginLoadError(Exception e)
        {
            // Errors are reported only when a handler is attached; with none they are dropped.
            if (PluginLoadError != null)
                PluginLoadError(this, new PluginLoadErrorEventArgs(e));
        }

        public class PluginLoadErrorEventArgs : EventArgs
        {
            public Exception Error { get; private set; }
            public PluginLoadErrorEventArgs(Exception e) { Error = e; }
        }

        System.Collections.Generic.List <PluginInfo <T>> plugins;
        System.Collections.ObjectModel.ReadOnlyCollection
                     <PluginInfo <T>> readOnlyPlugins;
        public System.Collections.ObjectModel.ReadOnlyCollection
                         <PluginInfo <T>> Plugins { get { return readOnlyPlugins; } }

        public PluginManager()
        {
            plugins = new System.Collections.Generic.List <PluginInfo <T>>();
            // The read-only view wraps the same list, so Plugins shows later loads and clears
            // without being rebuilt.
            readOnlyPlugins =
                new System.Collections.ObjectModel.ReadOnlyCollection
                    <PluginInfo <T>> (plugins);
        }

        // パスを指定してAssemblyを読み込む
        public void LoadPlugins (string rootPath, System.IO.SearchOption searchOption)
        {
            // Clearing first makes each call replace the previous results; a missing rootPath
            // therefore leaves Plugins empty.
            plugins.Clear();
            if (System.IO.Directory.Exists (rootPath)) {
                string[] files = System.IO.Directory.GetFiles
                                 (rootPath, "*.dll", searchOption);
                foreach (string file in files) {
                    LoadPluginsFromAssembly (file);
                }
                // Sorting runs once, after all files, using the default comparison of
                // PluginInfo<T>.
                plugins.Sort();
            }
        }

        // Assemblyの読み込み
        private void LoadPluginsFromAssembly(string assemblyFile)
        {
            try {
                System.Reflection.Assembly asm =
                    System.Reflection.Assembly.LoadFrom (assemblyFile);
                // If GetTypes throws, the outer catch reports the whole file and none of its types
                // are added.
                foreach (System.Type type in asm.GetTypes()) {
                    try {
                        // Catching per type lets one failing type be skipped without losing the
                        // other types in the same file.
                        LoadPluginFromType (type);
                    } catch (Exception) {
                        // 無視する
                    }
                }
            }
            catch (Exception e) {
                OnPluginLoadError (e);
            }
        }

        // TypeからPluginを探して追加
        private void LoadPluginFromType(Type type)
        {
            // Only IsClass is checked, so abstract classes that match are added too.
            if (type.IsClass) {
                if (typeof (T).IsInterface) {
                    if (type.GetInterface (typeof(T).FullName) != null) {
                        // T がインタフェースの場合：
                        // T を実装したクラスのみを対象とする。
                        plugins.Add (new PluginInfo<T> (type));
                    }
                } else if (type.IsSubclassOf (typeof (T))) {
                    // T がクラスの場合： T の派生クラスのみを対象とする。
                    plugins.Add (new PluginInfo<T> (type));
                }
            }
        }

    } // class PluginManager

} // namespace DataGen.Plugin
