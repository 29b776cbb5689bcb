/*
 * Produces a string by reading an AddressGeneratorData object passed in through plugin settings,
 * rather than generating one itself. SetPluginSettings stores the object found under the
 * "DataGen:ReferencedData" key, or clears it. Execute later reads that stored object, so settings
 * must be applied before Execute for a non-empty result. Clone copies only the UI settings into a
 * fresh ReferenceSettingsUI.
 */
using DataGen.Generator.Resource;
using DataGen.Plugin;
using DataGen.Plugin.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace DataGen.Generator
{
    public sealed class AddressHKFuriganaGeneratorData : GeneratorData
    {
        public AddressHKFuriganaGeneratorData()
        {
            // Starts empty so that Execute returns an empty string when no referenced data is set.
            this.Value = string.Empty;
        }
    }

    public sealed class AddressHKFuriganaGenerator : GeneratorBase
    {
        #region プロパティメソッド
        public override string PluginName
        {
            get { return AddressHKFuriganaGeneratorResource.GeneratorName; }
        }

        public override DataGenerationType GenerationType
        {
            get { return DataGenerationType.Reference; }
        }

        public override Type GenerateDataType
        {
            get { return typeof(string); }
        }

        public override PluginUIBase PluginUI
        {
            get { return this.pluginUI; }
            protected set { this.pluginUI = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Initializes a new instance of the <see cref="AddressHKFuriganaGenerator"/> class.
        /// </summary>
        public AddressHKFuriganaGenerator()
        { }
        #endregion

        public override GeneratorBase Clone()
        {
            // Cloning a disposed generator throws instead of copying its UI settings.
            this.ThrowObjectDisposedException();

            var cloned = new AddressHKFuriganaGenerator();
            var newUI = new ReferenceSettingsUI();

            // Only the UI settings carry over; referencedData stays null in the clone, so its
            // Execute returns empty until SetPluginSettings is called on it.
            newUI.SetPluginSettings(this.PluginUI.GetPluginSettings());

            cloned.PluginUI = newUI;

            return cloned;
        }

        public override GeneratorData Execute()
        {
            var generatedAddress = new AddressHKFuriganaGeneratorData();

            if(this.referencedData != null)
            {
                // AddressAnk is used when it is not null; otherwise the prefecture, municipality
                // and town area Ank names are joined with no separator, so "A", "B" and "C" give
                // "ABC", and string.Format writes a null part as empty.
                generatedAddress.Value = referencedData.AddressAnk == null 
                    ? string.Format("{0}{1}{2}", this.referencedData.PrefectureNameAnk, this.referencedData.MunicipalityNameAnk, this.referencedData.TownAreaNameAnk)
                    : referencedData.AddressAnk;
            }

            return generatedAddress;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if(pluginSettings != null && pluginSettings.ContainsKey("DataGen:ReferencedData"))
            {
                // The as cast yields null when the stored value is not an AddressGeneratorData,
                // and Execute then returns an empty string.
                this.referencedData = pluginSettings["DataGen:ReferencedData"]
                    as AddressGeneratorData;
            }
            else
            {
                // Clearing here keeps a reference from an earlier call from being reused.
                this.referencedData = null;
            }
        }

        private PluginUIBase pluginUI = new ReferenceSettingsUI();
        private AddressGeneratorData referencedData;
    }

}
