/*
 * Produces a postal code string by reading an AddressGeneratorData object passed in through plugin
 * settings, rather than generating one itself. SetPluginSettings stores the object found under the
 * "DataGen:ReferencedData" key, or clears it when the key or dictionary is missing. Execute then
 * reads PostalCode from that stored object, so settings must be applied first. Clone copies only
 * the UI settings into a fresh ReferenceSettingsUI.
 */
using DataGen.Generator.Resource;
using DataGen.Plugin;
using DataGen.Plugin.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace DataGen.Generator
{
    /// <summary>
    /// 郵便番号ジェネレータ出力オブジェクトクラス
    /// </summary>
    public sealed class PostalCodeGeneratorData : GeneratorData
    {
        public PostalCodeGeneratorData()
        {
            // Starts empty so that Execute returns an empty string when no referenced data is set.
            this.Value = string.Empty;
        }
    }

    /// <summary>
    /// <para>郵便番号ジェネレータクラス</para>
    /// </summary>
    public sealed class PostalCodeGenerator : GeneratorBase
    {
        #region プロパティメソッド
        public override string PluginName
        {
            get { return PostalCodeGeneratorResource.GeneratorName; }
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
        /// Initializes a new instance of the <see cref="PostalCodeGenerator"/> class.
        /// </summary>
        public PostalCodeGenerator()
        { }
        #endregion

        public override GeneratorBase Clone()
        {
            // Cloning a disposed generator throws instead of copying its UI settings.
            this.ThrowObjectDisposedException();

            var cloned = new PostalCodeGenerator();
            var newUI = new ReferenceSettingsUI();

            // Only the UI settings carry over; referencedData stays null in the clone until
            // SetPluginSettings is called on it.
            newUI.SetPluginSettings(this.PluginUI.GetPluginSettings());

            cloned.PluginUI = newUI;

            return cloned;
        }

        public override GeneratorData Execute()
        {
            var generatedAddress = new PostalCodeGeneratorData();

            if(this.referencedData != null)
            {
                // PostalCode is copied as it is with no fallback, so a null PostalCode makes Value
                // null rather than empty.
                generatedAddress.Value = this.referencedData.PostalCode;
            }

            return generatedAddress;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if (pluginSettings != null && pluginSettings.ContainsKey("DataGen:ReferencedData"))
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
