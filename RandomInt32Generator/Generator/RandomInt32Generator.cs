/*
 * Draws a random Int32 between a lower and an upper limit, both included, and can render it
 * through a numeric format pattern. Settings flow from the UI control's dictionary into
 * SetPluginSettings, which stores the limits and a wrapped composite format in fields. Execute
 * reads only those fields, so it must run after SetPluginSettings. GenerateDataType instead reads
 * the UI directly to report string or Int32.
 */
using DataGen.Core;
using DataGen.Generator.Resource;
using DataGen.Plugin;
using System;
using System.Collections.Generic;

namespace DataGen.Generator
{
    public sealed class RandomInt32GeneratorData : GeneratorData
    {
        /// <summary>
        /// Holds one generated value, which starts at 0.
        /// </summary>
        public RandomInt32GeneratorData()
        {
            this.value = 0;
        }
    }

    public sealed class RandomInt32Generator : GeneratorBase
    {
        public override string PluginName
        {
            get { return RandomInt32GeneratorResource.GeneratorName; }
        }

        public override DataGenerationType GenerationType
        {
            get { return DataGenerationType.Normal; }
        }

        public override Type GenerateDataType
        {
            get
            {
                // This is decided from the live UI settings, not from the stored formatString
                // field: a non-empty pattern means Execute yields strings.
                Dictionary<string, object> pluginSettings = this.pluginUI.GetPluginSettings();

                if (pluginSettings.ContainsKey(RandomInt32GeneratorConstants.FormatStringKey))
                {
                    if (!String.IsNullOrEmpty((string)pluginSettings[RandomInt32GeneratorConstants.FormatStringKey]))
                    {
                        return typeof(string);
                    }
                }

                return typeof(Int32);
            }
        }

        public sealed override PluginUIBase PluginUI
        {
            get { return this.pluginUI; }
            protected set { this.pluginUI = value; }
        }

        public override GeneratorBase Clone()
        {
            base.ThrowObjectDisposedException();

            // Only the UI settings are copied. The clone's limits and pattern stay at their
            // defaults until SetPluginSettings is called on it.
            RandomInt32Generator cloneGenerator = new RandomInt32Generator();
            RandomInt32GeneratorUI cloneUI = new RandomInt32GeneratorUI();
            cloneUI.SetPluginSettings(this.PluginUI.GetPluginSettings());
            cloneGenerator.PluginUI = cloneUI;
            return cloneGenerator;
        }

        public override GeneratorData Execute()
        {
            RandomInt32GeneratorData generatedData = new RandomInt32GeneratorData();
            if (String.IsNullOrEmpty(this.formatString))
            {
                generatedData.Value = Randomizer.GetRandomInt32(this.lowerLimit, this.upperLimit, Int32Division);
            }
            else
            {
                int value = Randomizer.GetRandomInt32(this.lowerLimit, this.upperLimit, Int32Division);
                try
                {
                    // formatString already holds "{0:pattern}", so pattern D5 and value 42 give
                    // "00042". Any exception from an invalid pattern falls back to storing the
                    // plain int.
                    generatedData.Value = String.Format(this.formatString, value);
                }
                catch
                {
                    generatedData.Value = value;
                }
            }
            return generatedData;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if (pluginSettings != null)
            {
                // Each key is optional, and a missing key keeps the previous field value. Values
                // must be boxed ints, as the UI supplies them, or the unboxing cast throws.
                if (pluginSettings.ContainsKey(RandomInt32GeneratorConstants.LowerLimitKey))
                {
                    this.lowerLimit = (int)pluginSettings[RandomInt32GeneratorConstants.LowerLimitKey];
                }
                if (pluginSettings.ContainsKey(RandomInt32GeneratorConstants.UpperLimitKey))
                {
                    this.upperLimit = (int)pluginSettings[RandomInt32GeneratorConstants.UpperLimitKey];
                }
                if (pluginSettings.ContainsKey(RandomInt32GeneratorConstants.FormatStringKey))
                {
                    string tmpFormatString = pluginSettings[RandomInt32GeneratorConstants.FormatStringKey].ToString();
                    // An empty pattern clears the pattern already set.
                    if (!String.IsNullOrEmpty(tmpFormatString))
                    {
                        // The pattern is wrapped as a format item for argument 0 so that Execute
                        // can pass it straight to String.Format.
                        this.formatString = "{0:" + tmpFormatString + "}";
                    }
                    else
                    {
                        this.formatString = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Four random bytes give 2^32 possible fractions per draw.
        /// </summary>
        private const int Int32Division = 4;
        private PluginUIBase pluginUI = new RandomInt32GeneratorUI();
        private string formatString = String.Empty;
        private int lowerLimit;
        private int upperLimit;
    }
}
