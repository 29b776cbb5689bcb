/*
 * Plugin generator that draws one random date-time between a lower and upper limit on each Execute
 * call. It returns the value either as an SDGDateTime or, when a format is set, as a formatted
 * string. The UI owns the editable settings, and its GetPluginSettings dictionary has to be passed
 * to SetPluginSettings before Execute, because Execute reads only the fields stored there.
 * GenerateDataType instead reads the UI directly to report which result type to expect.
 */
using System;
using System.Collections.Generic;
using DataGen.Plugin;
using DataGen.Generator.Resource;
using DataGen.Core;

namespace DataGen.Generator
{
    public sealed class RandomDateTimeGenerator : GeneratorBase
    {
        /// <summary>
        /// Both limits stay at DateTime.MinValue until SetPluginSettings supplies them, so every
        /// draw before that returns DateTime.MinValue.
        /// </summary>
        DateTime lowerLimit   = DateTime.MinValue;
        DateTime upperLimit   = DateTime.MinValue;
        string   formatString = string.Empty;

        PluginUIBase pluginUI = new RandomDateTimeGeneratorUI();

        /// <summary>
        /// Eight random bytes per draw give the fraction up to 256^8 − 1 steps before double
        /// rounding, which is finer than the tick span of any DateTime range.
        /// </summary>
        const int DateTimeDivision = 8;

        #region Properties

        public override string PluginName
        {
            get { return RandomDateTimeGeneratorResource.GeneratorName; }
        }

        public override DataGenerationType GenerationType
        {
            get { return DataGenerationType.Normal; }
        }

        public override Type GenerateDataType
        {
            get 
            {
                var pluginSetting = this.pluginUI.GetPluginSettings();
                // String is reported only when the format key exists and holds a non-empty string;
                // a missing or empty format means SDGDateTime.
                if (pluginSetting.ContainsKey(RandomDateTimeGeneratorConstants.FormatStringKey)
                    && !string.IsNullOrEmpty((string)pluginSetting[RandomDateTimeGeneratorConstants.FormatStringKey]))
                {
                    return typeof(String);
                }
                return typeof(SDGDateTime);
            }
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

        #endregion Properties

        public override GeneratorData Execute()
        {
            RandomDateTimeGeneratorData addOnGenData = new RandomDateTimeGeneratorData();

            if (string.IsNullOrEmpty(this.formatString))
            {
                addOnGenData.Value = new SDGDateTime(Randomizer.GetRandomDateTime(lowerLimit, upperLimit, DateTimeDivision));

                //      ・DatatimeセルにDate型の値を出力するとセルの表示形式がDate型となって設定値で出力されない
                //      ・Datatime型のAddOnGenData.ValueにDateTimeをセットすると
                // 　   　　Convert.ToString(DateTime)の仕様で ”2012/7/19 10:00:00”の
                // 　   　　ようなセル表示形式になってしまう
                // 　     ・AddOnGenerator.GenerateDataType をSDGDateTimeにする
                // 　  ※SDGDateTimeはInnerValueがプロパティになっており独自のフォーマットで表示する
            }
            else
            {
                DateTime crrDateTime = Randomizer.GetRandomDateTime(lowerLimit, upperLimit, DateTimeDivision);
                try
                {
                    // A bad pattern makes string.Format throw FormatException, which is caught
                    // below.
                    addOnGenData.Value = string.Format(this.formatString, crrDateTime);
                }
                catch
                {
                    // The fallback keeps the same drawn instant but wraps it the way the no-format
                    // path does.
                    addOnGenData.Value = new SDGDateTime(crrDateTime);
                }

            }

            return addOnGenData;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if (pluginSettings != null)
            {
                if (pluginSettings.ContainsKey(RandomDateTimeGeneratorConstants.LowerLimitKey))
                {
                    // The stored object must be a boxed DateTime, otherwise the cast throws
                    // InvalidCastException.
                    lowerLimit = (DateTime)pluginSettings[RandomDateTimeGeneratorConstants.LowerLimitKey];                   
                }

                if (pluginSettings.ContainsKey(RandomDateTimeGeneratorConstants.UpperLimitKey))
                {
                    upperLimit = (DateTime)pluginSettings[RandomDateTimeGeneratorConstants.UpperLimitKey];
                }

                if (pluginSettings.ContainsKey(RandomDateTimeGeneratorConstants.FormatStringKey))
                {
                    string strFormat = pluginSettings[RandomDateTimeGeneratorConstants.FormatStringKey].ToString();
                    // An empty format clears a format that was set earlier.
                    if (!string.IsNullOrEmpty(strFormat))
                    {
                        // Wrapping the pattern makes it a composite format item, so "yyyy-MM"
                        // becomes "{0:yyyy-MM}" and string.Format applies it to argument zero.
                        this.formatString = "{0:" + strFormat + "}";
                    }
                    else
                    {
                        this.formatString = string.Empty;
                    }
                }
            }
        }

        public override GeneratorBase Clone()
        {
            base.ThrowObjectDisposedException();

            // The clone gets only a copy of the UI settings; its limit and format fields keep
            // their defaults until SetPluginSettings is called on it.
            RandomDateTimeGenerator clone = new RandomDateTimeGenerator();

            RandomDateTimeGeneratorUI ui = new RandomDateTimeGeneratorUI();
            ui.SetPluginSettings(this.PluginUI.GetPluginSettings());

            clone.PluginUI = ui;

            return clone;
        }
    }
}
