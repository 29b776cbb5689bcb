/*
 * Generates random times between two configured limits, each returned either as a Time or as a
 * string in the configured format. SetPluginSettings copies the limits and the format from a
 * settings dictionary into fields, and Execute uses those fields with Randomizer, so settings must
 * be applied before generating. GenerateDataType instead reads the UI's current settings directly.
 * Clone gives the copy its own UI holding the same settings, but the copy's fields keep their
 * defaults until SetPluginSettings is called on it.
 */
using System;
using System.Collections.Generic;
using DataGen.Plugin;

namespace DataGen.Generator
{
    public sealed class RandomTimeGenerator : GeneratorBase
    {
        /// <summary>
        /// Both limits default to DateTime.MinValue, so Execute before any settings are applied
        /// always yields that value.
        /// </summary>
        private DateTime lowerLimit = DateTime.MinValue;
        private DateTime upperLimit = DateTime.MinValue;
        private string formatString = String.Empty;

        private PluginUIBase pluginUI = new RandomTimeGeneratorUI();

        /// <summary>
        /// Number of random bytes used per draw, which sets how finely the range between the limits
        /// is divided.
        /// </summary>
        private const int DateTimeDivision = 8;

        public override Type GenerateDataType
        {
            get
            {
                // Reads the UI state rather than the fields, so the reported type follows whatever
                // is currently entered in the UI.
                Dictionary<string, object> settings = pluginUI.GetPluginSettings();

                if (settings.ContainsKey(RandomTimeGeneratorConstants.FormatStringKey) &&
                    !String.IsNullOrEmpty((String)settings[RandomTimeGeneratorConstants.FormatStringKey]))
                {
                    return typeof(String);
                }
                else
                {
                    return typeof(Time);
                }
            }
        }

        public override GeneratorData Execute()
        {
            var data = new RandomTimeGeneratorData();

            // An empty format means none was given, so the value is returned as a Time.
            if (String.IsNullOrEmpty(formatString))
            {
                data.Value = new Time(Core.Randomizer.GetRandomDateTime(lowerLimit, upperLimit, DateTimeDivision));
            }
            else
            {
                DateTime temp = Core.Randomizer.GetRandomDateTime(lowerLimit, upperLimit, DateTimeDivision);

                try
                {
                    // formatString already has the "{0:...}" form built in SetPluginSettings, so
                    // the random DateTime is passed as argument 0.
                    data.Value = String.Format(formatString, temp);
                }
                catch
                {
                    // If the format text is invalid, String.Format throws and the value falls back
                    // to a Time, so the value's type can differ from what GenerateDataType
                    // reports.
                    data.Value = new Time(temp);
                }
            }

            return data;
        }

        public override void SetPluginSettings(Dictionary<String, Object> pluginSettings)
        {
            if (pluginSettings != null)
            {
                if (pluginSettings.ContainsKey(RandomTimeGeneratorConstants.LowerLimitKey))
                {
                    lowerLimit = (DateTime)pluginSettings[RandomTimeGeneratorConstants.LowerLimitKey];
                }
                if (pluginSettings.ContainsKey(RandomTimeGeneratorConstants.UpperLimitKey))
                {
                    upperLimit = (DateTime)pluginSettings[RandomTimeGeneratorConstants.UpperLimitKey];
                }
                if (pluginSettings.ContainsKey(RandomTimeGeneratorConstants.FormatStringKey))
                {
                    // Any key that is absent leaves its field unchanged.
                    String temp = pluginSettings[RandomTimeGeneratorConstants.FormatStringKey].ToString();
                    if (!String.IsNullOrEmpty(temp))
                    {
                        // Wraps the text as a format item, e.g. "HH:mm" becomes "{0:HH:mm}". An
                        // empty value clears any earlier format.
                        formatString = "{0:" + temp + "}";
                    }
                    else
                    {
                        formatString = String.Empty;
                    }
                }
            }
        }

        public override DataGenerationType GenerationType
        {
            get { return DataGenerationType.Normal; }
        }

        public override String PluginName
        {
            get { return Resource.RandomTimeGeneratorResource.GeneratorName; }
        }

        public override PluginUIBase PluginUI
        {
            get
            {
                return pluginUI;
            }
            protected set
            {
                pluginUI = value;
            }
        }

        public override GeneratorBase Clone()
        {
            // Cloning a disposed generator throws instead of copying its state.
            this.ThrowObjectDisposedException();

            RandomTimeGenerator generatorClone = new RandomTimeGenerator();
            RandomTimeGeneratorUI uiClone = new RandomTimeGeneratorUI();            

            // GetPluginSettings returns a dictionary it reuses, so the values are copied into the
            // new UI's controls right away.
            uiClone.SetPluginSettings(pluginUI.GetPluginSettings());

            generatorClone.PluginUI = uiClone;

            return generatorClone;
        }
    }
}
