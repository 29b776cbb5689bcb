/*
 * Produces the same string on every call to Execute. SetPluginSettings stores the value found
 * under the fixed-value key, and Execute wraps that value in a new data object each time. Clone
 * copies only the control's settings, so the copy's value stays empty until SetPluginSettings runs
 * on it.
 */
using DataGen.Generator.Resource;
using DataGen.Plugin;
using System;
using System.Collections.Generic;

namespace DataGen.Generator
{
    public sealed class FixedStringGenerator : GeneratorBase
    {
        private PluginUIBase pluginUI = new FixedStringGeneratorUI();
        /// <summary>
        /// Returned by every Execute; starts empty and changes only through SetPluginSettings.
        /// </summary>
        private String fixedValue = String.Empty;
        public FixedStringGenerator() { }

        public override String PluginName
        {
            get { return FixedStringGeneratorResource.GeneratorName; }
        }

        public override DataGenerationType GenerationType
        {
            get { return DataGenerationType.Normal; }
        }

        public override Type GenerateDataType
        {
            get { return typeof(String); }
        }


        public override PluginUIBase PluginUI
        {
            get
            {
                return this.pluginUI;
            }
            protected set
            {
                this.pluginUI = value;
            }
        }
        public override GeneratorBase Clone()
        {
            // The base check runs first, so nothing is built for an object it rejects.
            base.ThrowObjectDisposedException();

            FixedStringGenerator fixedStringGenerator = new FixedStringGenerator();
            FixedStringGeneratorUI fixedStringGeneratorUI = new FixedStringGeneratorUI();
            // The clone gets its own text box, and the settings carry over through the dictionary.
            fixedStringGeneratorUI.SetPluginSettings(this.PluginUI.GetPluginSettings());
            fixedStringGenerator.PluginUI = fixedStringGeneratorUI;
            return fixedStringGenerator;
        }
        public override GeneratorData Execute()
        {
            FixedStringGeneratorData generatorData = new FixedStringGeneratorData();
            generatorData.Value = this.fixedValue;
            return generatorData;
        }
        public override void SetPluginSettings(Dictionary<String, Object> pluginSettings)
        {
            // A null dictionary or a missing key keeps the current value; a stored object is
            // turned into text with ToString.
            if (pluginSettings != null)
            {
                if (pluginSettings.ContainsKey(FixedStringGeneratorConstants.FixedValueKey))
                {
                    this.fixedValue = pluginSettings[FixedStringGeneratorConstants.FixedValueKey].ToString();
                }
            }
        }

    }
}
