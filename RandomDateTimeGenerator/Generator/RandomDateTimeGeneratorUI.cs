/*
 * Windows Forms panel where each limit is edited with one date picker and one time picker,
 * alongside a text box for the format pattern. GetPluginSettings joins each date picker's date
 * with its time picker's time of day into a single DateTime. SetPluginSettings splits stored
 * limits back into the two pickers. Time pickers always carry the fixed date 1753-01-01, so only
 * their time part means anything.
 */
using DataGen.Plugin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DataGen.Generator
{
    public sealed partial class RandomDateTimeGeneratorUI : PluginUIBase
    {
        public RandomDateTimeGeneratorUI()
        {
            InitializeComponent();

            // Defaults span 1753-01-01 00:00:00 to 9998-12-31 23:59:59.
            this.dtpLowerLimitDate.Value = RandomDateTimeGeneratorConstants.MinimumDate.Date;
            this.dtpLowerLimitTime.Value = RandomDateTimeGeneratorConstants.MinimumTime;

            this.dtpUpperLimitDate.Value = RandomDateTimeGeneratorConstants.MaximumDate.Date;
            this.dtpUpperLimitTime.Value = RandomDateTimeGeneratorConstants.MaximumTime;
        }

        /// <summary>
        /// One dictionary instance is cleared and refilled on every GetPluginSettings call, so an
        /// earlier returned reference changes along with it.
        /// </summary>
        Dictionary<string, object> pluginSettings = new Dictionary<string, object>();

        public override Dictionary<string, object> GetPluginSettings()
        {
            this.pluginSettings.Clear();
            
            this.pluginSettings.Add(RandomDateTimeGeneratorConstants.LowerLimitKey, GetLowerLimitDateTime());
            this.pluginSettings.Add(RandomDateTimeGeneratorConstants.UpperLimitKey, GetUpperLimitDateTime());
            this.pluginSettings.Add(RandomDateTimeGeneratorConstants.FormatStringKey, txtFormatString.Text);

            return this.pluginSettings;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            // Keys that are absent leave their controls unchanged.
            if (pluginSettings == null)
            {
                return;
            }

            if (pluginSettings.ContainsKey(RandomDateTimeGeneratorConstants.LowerLimitKey))
            {
                DateTime lowerLimit = (DateTime)pluginSettings[RandomDateTimeGeneratorConstants.LowerLimitKey];
                this.dtpLowerLimitDate.Value = lowerLimit.Date;
                // For a lower limit of 2020-05-03 14:30, the date picker gets 2020-05-03 and the
                // time picker gets 1753-01-01 14:30.
                this.dtpLowerLimitTime.Value = RandomDateTimeGeneratorConstants.MinimumDate.Add(lowerLimit.TimeOfDay);
            }

            if (pluginSettings.ContainsKey(RandomDateTimeGeneratorConstants.UpperLimitKey))
            {
                DateTime upperLimit = (DateTime)pluginSettings[RandomDateTimeGeneratorConstants.UpperLimitKey];
                this.dtpUpperLimitDate.Value = upperLimit.Date;
                this.dtpUpperLimitTime.Value = RandomDateTimeGeneratorConstants.MinimumDate.Add(upperLimit.TimeOfDay);
            }

            if (pluginSettings.ContainsKey(RandomDateTimeGeneratorConstants.FormatStringKey))
            {
                this.txtFormatString.Text = (string)pluginSettings[RandomDateTimeGeneratorConstants.FormatStringKey];
            }
        }

        private DateTime GetLowerLimitDateTime()
        {
            // Date picker 2020-05-03 plus time picker 1753-01-01 14:30 gives 2020-05-03 14:30.
            return this.dtpLowerLimitDate.Value.Date.Add(this.dtpLowerLimitTime.Value.TimeOfDay);
        }

        private DateTime GetUpperLimitDateTime()
        {
            return this.dtpUpperLimitDate.Value.Date.Add(this.dtpUpperLimitTime.Value.TimeOfDay);
        }
    }
}
