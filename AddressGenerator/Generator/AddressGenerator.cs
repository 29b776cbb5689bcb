/*
 * Picks a random address record from a dictionary file whose path comes from the plugin settings.
 * The file is read on the first Execute, parsed line by line into AddressGeneratorData objects and
 * cached; later calls only draw from the cache until Reset clears it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DataGen.Core;
using DataGen.Generator.Resource;
using DataGen.Plugin;
using DataGen.Plugin.Common;

namespace DataGen.Generator {
    public sealed class AddressGenerator : GeneratorBase {
        #region 非公開メンバ変数

        private List<AddressGeneratorData> loadedStrings;
        private PluginUIBase pluginUI = new DictionarySettingsUI();
        private int maxIndex;
        private string dictionaryPath;

        #endregion

        #region プロパティ

        public override string PluginName {
            get { return AddressGeneratorResource.GeneratorName; }
        }

        public override DataGenerationType GenerationType {
            get { return DataGenerationType.Normal; }
        }

        public override Type GenerateDataType {
            get { return typeof(string); }
        }

        /// <summary>
        /// プラグインのUI画面
        /// </summary>
        public override PluginUIBase PluginUI {
            get { return this.pluginUI; }
            protected set { this.pluginUI = value; }
        }

        #endregion

        public override GeneratorBase Clone() {
            this.ThrowObjectDisposedException();

            AddressGenerator ret = new AddressGenerator();

            DictionarySettingsUI ui = new DictionarySettingsUI();
            ui.SetPluginSettings(this.PluginUI.GetPluginSettings());
            ret.PluginUI = ui;

            return ret;
        }

        public override GeneratorData Execute() {
            AddressGeneratorData ret = null;

            // Loading runs only while the cache is null, so a new path set by SetPluginSettings
            // takes effect only after Reset; a missing file leaves the cache null and is checked
            // again on every call.
            if(this.loadedStrings == null && File.Exists(this.dictionaryPath)) {
                StreamReader sr = new StreamReader(this.dictionaryPath, Encoding.GetEncoding("Shift-JIS"));
                string lines = sr.ReadToEnd();
                sr.Close();

                // Only CRLF separates lines and blank lines are dropped; each remaining line is
                // split by CsvSplitter and mapped by column count in the AddressGeneratorData
                // constructor.
                this.loadedStrings = lines.Split(new string[] { "\r\n" }, StringSplitOptions.None)
                                          .Where(d => !string.IsNullOrEmpty(d))
                                          .Select(d => new AddressGeneratorData(CsvSplitter.SplitCsv(d)))
                                          .ToList();
                this.maxIndex = this.loadedStrings.Count - 1;
            }

            // With no file, a missing path or no entries, each call returns a new empty record
            // rather than null.
            if(this.loadedStrings == null || this.maxIndex < 0) {
                ret = new AddressGeneratorData();
            }
            else {
                // The index runs from 0 to maxIndex inclusive, and the cached object itself is
                // returned, so the same instance can come back on later calls.
                ret = this.loadedStrings[Randomizer.GetRandomInt32(0, this.maxIndex, 4)];
            }

            return ret;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings) {
            // The settings must contain a DictionaryPath entry holding a FilePath, since the
            // indexer and cast are applied without checks.
            this.dictionaryPath = ((FilePath)pluginSettings["DictionaryPath"]).Path;
        }

        public override void Reset() {
            this.loadedStrings = null;
        }
    }
}
