/*
 * Builds a reading string for an address by passing the Ank text of an AddressGeneratorData
 * produced elsewhere through KanaConverter.HalfKatakanaToKatakana. The record is handed over by
 * SetPluginSettings, which has to run before Execute; until then Execute returns an empty string.
 * Clone carries over only the UI settings in a new ReferenceSettingsUI, leaving the clone without
 * a referenced record until its own settings arrive.
 */
using System;
using System.Collections.Generic;
using DataGen.Core;
using DataGen.Generator.Resource;
using DataGen.Plugin;
using DataGen.Plugin.Common;

namespace DataGen.Generator {
    public sealed class AddressFKFuriganaGeneratorData : GeneratorData {
        public AddressFKFuriganaGeneratorData() {
            this.value = string.Empty;
        }
    }

    public sealed class AddressFKFuriganaGenerator : GeneratorBase {
        #region 非公開メンバ変数

        private PluginUIBase pluginUI = new ReferenceSettingsUI();
        private AddressGeneratorData referencedData;

        #endregion

        #region プロパティ

        public override string PluginName {
            get { return AddressFKFuriganaGeneratorResource.GeneratorName; }
        }

        public override DataGenerationType GenerationType {
            get { return DataGenerationType.Reference; }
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

            AddressFKFuriganaGenerator ret = new AddressFKFuriganaGenerator();

            ReferenceSettingsUI ui = new ReferenceSettingsUI();
            ui.SetPluginSettings(this.PluginUI.GetPluginSettings());
            ret.PluginUI = ui;

            return ret;
        }

        public override GeneratorData Execute() {
            AddressFKFuriganaGeneratorData ret = new AddressFKFuriganaGeneratorData();

            if(this.referencedData != null) {
                // AddressAnk is null for a record built from 15 or more columns, so the
                // prefecture, municipality and town area Ank parts are joined instead; an empty
                // default record has AddressAnk as an empty string and uses it directly.
                ret.Value = KanaConverter.HalfKatakanaToKatakana(this.referencedData.AddressAnk == null ? string.Format("{0}{1}{2}", this.referencedData.PrefectureNameAnk, this.referencedData.MunicipalityNameAnk, this.referencedData.TownAreaNameAnk) :
                                                                                                          this.referencedData.AddressAnk);
            }

            return ret;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings) {
            if(pluginSettings != null && pluginSettings.ContainsKey("DataGen:ReferencedData")) {
                // The as cast turns a value of the wrong type into null, which Execute treats the
                // same as a missing key.
                this.referencedData = pluginSettings["DataGen:ReferencedData"] as AddressGeneratorData;
            }
            else {
                this.referencedData = null;
            }
        }
    }
}
