/*
 * Holds one output column's name and its data generator, and keeps the generator's identity
 * (assembly and class name) and parameter snapshot in serializable properties. The live generator
 * and the plug-in name are excluded from XML, so a reloaded setting carries only the names and
 * parameters. UpdateGenerator must then be called with a plug-in manager to rebuild the generator
 * from them. Assigning Generator goes the other way and overwrites the saved names and parameters
 * from the new instance.
 */
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DataGen.Plugin;

namespace DataGen
{
    public sealed class ColumnSetting
    {
        public string ColumnName { get; set; }

        // プラグイン名は必要な時のみ取得。保存はしない。
        [XmlIgnoreAttribute]
        public string PluginName {
            get { return this.pluginName; }
            set { this.pluginName = value; }
        }


        // アセンブリ名とクラス名はデータ生成を実施する際に必要となり、
        // ジェネレータの保持に使う。
        // このため、列を追加した際 (ジェネレータが代入された時) にセットされる
        public string GeneratorAssemblyName {
            get { return this.generatorAssemblyName; }
            set { this.generatorAssemblyName = value; }
        }
        public string GeneratorClassName {
            get { return this.generatorClassName; }
            set { this.generatorClassName = value; }
        }
        public SerializableDictionary<string, object> GeneratorParameters {
            get { return this.generatorParameters; }
            set { this.generatorParameters = value; }
        }

        // 書き出し用に実行時に生成するインスタンス。
        // この值を代入した時に Assembly/ClassName, Parameterを設定する。
        [XmlIgnoreAttribute]
        public GeneratorBase Generator
        {
            get
            {
                return this.generator;
            }

            // Each assignment, null included, rewrites all four saved values through
            // UpdateGeneratorInfo.
            set 
            {
                this.generator = value;
                this.UpdateGeneratorInfo();
            }
        }

        internal void UpdateGeneratorInfo() 
        {
            if (this.generator != null)
            {
                this.pluginName = this.generator.PluginName;
                // Only the simple assembly name is kept: a full name with version, culture and key
                // becomes just the part before the first comma. UpdateGenerator compares this
                // value with the plug-in's AssemblyName.
                this.generatorAssemblyName = new AssemblyName(this.generator.GetType().Assembly.FullName).Name;
                this.generatorClassName = this.generator.GetType().FullName;
                // Snapshots the plugin UI's current settings.
                this.generatorParameters = new SerializableDictionary<string, object>(this.generator.PluginUI.GetPluginSettings());
            }
            else
            {
                // With no generator, the names become empty strings rather than null, and the
                // parameters become null.
                this.pluginName = string.Empty;
                this.generatorAssemblyName = string.Empty;
                this.generatorClassName = string.Empty;
                this.generatorParameters = null;
            }

        }

        internal void UpdateGenerator
            (PluginManager<GeneratorBase> pluginManager)
        {
            // If either name is empty, nothing happens and any current generator is left as it is.
            if (string.IsNullOrEmpty(this.generatorAssemblyName) == false
                && string.IsNullOrEmpty(this.generatorClassName) == false)
            {
                
                // アセンブリ名、クラス名が一致するプラグイン情報を取得
                var scope = 
                    from p in pluginManager.Plugins
                    where (p.AssemblyName == this.generatorAssemblyName
                        && p.ClassName == this.generatorClassName)
                    select p;

                // The first matching plug-in is used. If none matches, or GetPluginInstance
                // returns null, the column keeps its previous generator and plug-in name.
                var info = scope.FirstOrDefault();

                if (info != null)
                {
                    var generator = info.GetPluginInstance();
                    if (generator != null)
                    {
                        // プラグインをもとに初期化し、パラメータを設定
                        generator.PluginUI.SetPluginSettings(this.generatorParameters);
                        // Assigned to the field, not the property, so the loaded parameters are
                        // not overwritten by UpdateGeneratorInfo; the plug-in name, which is not
                        // saved, is taken here.
                        this.generator = generator;
                        this.pluginName = generator.PluginName;
                    }
                }
            }
        }

        internal ColumnSetting Clone()
        {
            ColumnSetting dst = new ColumnSetting();
            dst.ColumnName = this.ColumnName;
            
            // Generatorをクローンして代入＆更新
            if (this.Generator != null)
            {
                dst.Generator = this.Generator.Clone();
            }
            // This call repeats what the Generator setter already did when there is a generator.
            // When there is none, the clone gets empty names and null parameters, not the source's
            // saved assembly and class names.
            dst.UpdateGeneratorInfo();

            return dst;
            
        }

        // プラグイン名を内部保持
        private string pluginName;

        private string generatorAssemblyName;
        private string generatorClassName;
        /// <summary>
        /// Passed as-is to the plug-in UI's SetPluginSettings when the generator is rebuilt.
        /// </summary>
        private SerializableDictionary<string, object> generatorParameters;

        private DataGen.Plugin.GeneratorBase generator;
    }
}
