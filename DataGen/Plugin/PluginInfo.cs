/*
 * Wraps a plugin type that must implement the interface T or derive from the class T, and checks
 * this in the constructor. The constructor also creates one instance, which answers the name,
 * assembly and class queries. GetPluginInstance creates a separate new instance on each call for
 * actual use. CompareTo orders entries by plugin name, so a list of them can be sorted; a null
 * name sorts before any non-null name.
 */
using System;
using System.Reflection;

namespace DataGen.Plugin
{
    /// <summary>
    /// プラグインファイルに関する情報を提供する。
    /// </summary>
    /// <typeparam name="T">プラグイン関係のクラス</typeparam>
    internal sealed class PluginInfo<T> : IComparable<PluginInfo<T>>
        where T : class, IPlugin
    {
        /// <summary>
        /// Created once in the constructor and used only by the descriptive properties;
        /// GetPluginInstance never hands it out. Assembly.CreateInstance returns null when it
        /// cannot find the type, which is why every getter checks for null.
        /// </summary>
        private T innerInstance;

        /// <summary>
        /// Kept so that GetPluginInstance can create further instances of the same type.
        /// </summary>
        private Type pluginType;

        /// <summary>
        /// プラグインの名前を取得する。
        /// </summary>
        public string PluginName
        {
            get
            {
                if (this.innerInstance != null)
                {
                    return this.innerInstance.PluginName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// アセンブリ名を取得する。
        /// </summary>
        public string AssemblyName
        {
            get
            {
                if (this.innerInstance != null)
                {
                    return this.innerInstance.GetType().Assembly.GetName().Name;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// プラグインのクラス名(名前空間を含む)を取得する。
        /// </summary>
        public string ClassName
        {
            get
            {
                if (this.innerInstance != null)
                {
                    Type inst = this.innerInstance.GetType();
                    // For a closed generic type, FullName spells out assembly-qualified type
                    // arguments, while ToString gives a shorter form such as
                    // "System.Collections.Generic.List`1[System.Int32]".
                    if(inst.IsGenericType)
                    {
                        return inst.ToString();
                    }
                    else
                    {
                        return inst.FullName;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// プラグイン保持クラスをT型のインスタンスで初期化する。
        /// </summary>
        /// <param name="pluginType">プラグインの型情報</param>
        public PluginInfo(Type pluginType)
        {
            if (pluginType == null)
            {
                throw new ArgumentNullException("pluginType");
            }
            // Interfaces are checked by looking up the full name among the interfaces that
            // pluginType implements.
            if (typeof(T).IsInterface && (pluginType.GetInterface(typeof(T).FullName) == null))
            {
                throw new ArgumentException(string.Format("specified pluginType do not inherited {0}.", typeof(T)), "pluginType");
            }
            // IsSubclassOf is false for T itself, so a class T accepts only strictly derived
            // types.
            if (typeof(T).IsClass && !pluginType.IsSubclassOf(typeof(T)))
            {
                throw new ArgumentException(string.Format("specified pluginType do not inherited {0}.", typeof(T)), "pluginType");
            }

            this.pluginType = pluginType;

            try
            {
                // Any failure, such as a missing public parameterless constructor, an exception
                // thrown by the constructor or a failed cast, is rethrown wrapped with the
                // original as the inner exception.
                innerInstance = (T)pluginType.Assembly.CreateInstance(pluginType.FullName);
            }
            catch(Exception ex)
            {
                throw new Exception("create plugin instance failed.", ex);
            }
        }

        /// <summary>
        /// プラグイン情報表示用のインスタンスと同じクラスのインスタンスを取得する。
        /// </summary>
        /// <returns>プラグインのインスタンス</returns>
        public T GetPluginInstance()
        {
            try
            {
                // Failures are not thrown here; the caller gets null, because default(T) is null
                // for a class type.
                return (T)pluginType.Assembly.CreateInstance(pluginType.FullName);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// プラグインの比較
        /// </summary>
        /// <param name="other">比較対象のプラグイン情報</param>
        /// <returns>比較結果が0=同一、-1=降順、1=昇順</returns>
        public int CompareTo(PluginInfo<T> other)
        {
            // A null other counts as smaller, so this entry sorts after it.
            if (other == null)
            {
                return 1;
            }
            if (this.PluginName == null)
            {
                if (other.PluginName == null)
                {
                    return 0;
                }
                else
                {
                    // string.CompareTo(null) returns 1, and multiplying by -1 gives -1, so a null
                    // name sorts before a non-null one.
                    return other.PluginName.CompareTo(this.PluginName) * -1;
                }
            }
            // Uses the culture-sensitive string comparison; if other.PluginName is null the result
            // is 1.
            return this.PluginName.CompareTo(other.PluginName);
        }
    }
}
