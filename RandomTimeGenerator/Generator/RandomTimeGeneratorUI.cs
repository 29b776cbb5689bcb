/*
 * Settings panel with two time pickers for the limits and a text box for the format.
 * GetPluginSettings turns the controls into the dictionary that the generator reads, and
 * SetPluginSettings puts such a dictionary back into the controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using DataGen.Plugin;

namespace DataGen.Generator
{
    public sealed partial class RandomTimeGeneratorUI : PluginUIBase
    {
        #region Local member
        /// <summary>
        /// Reused on every call: GetPluginSettings clears and refills this same instance, so a
        /// dictionary returned earlier changes on the next call.
        /// </summary>
        private Dictionary<String, Object> pluginSettings = new Dictionary<String, Object>();

        #endregion

        #region Constructors & Destructors


        public RandomTimeGeneratorUI()
        {
            InitializeComponent();

            // Starts with the range set to the whole day.
            this.dtpLowerLimitTime.Value = RandomTimeGeneratorConstants.MinimumTime;
            this.dtpUpperLimitTime.Value = RandomTimeGeneratorConstants.MaximumTime;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods From UIBase

        public override Dictionary<string, object> GetPluginSettings()
        {
            pluginSettings.Clear();

            pluginSettings.Add(RandomTimeGeneratorConstants.LowerLimitKey, this.dtpLowerLimitTime.Value);
            pluginSettings.Add(RandomTimeGeneratorConstants.UpperLimitKey, this.dtpUpperLimitTime.Value);
            // Stores the raw text; the generator wraps it as a format item itself.
            pluginSettings.Add(RandomTimeGeneratorConstants.FormatStringKey, this.txtFormatString.Text);

            return pluginSettings;
        }

        /// <summary>
        /// A null dictionary is ignored, and each missing key leaves its control unchanged.
        /// </summary>
        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if (pluginSettings == null)
            {
                return;
            }

            if (pluginSettings.ContainsKey(RandomTimeGeneratorConstants.LowerLimitKey))
            {
                // The cast throws if the stored value is not a DateTime.
                this.dtpLowerLimitTime.Value = (DateTime)pluginSettings[RandomTimeGeneratorConstants.LowerLimitKey];
            }

            if (pluginSettings.ContainsKey(RandomTimeGeneratorConstants.UpperLimitKey))
            {
                this.dtpUpperLimitTime.Value = (DateTime)pluginSettings[RandomTimeGeneratorConstants.UpperLimitKey];
            }

            if (pluginSettings.ContainsKey(RandomTimeGeneratorConstants.FormatStringKey))
            {
                this.txtFormatString.Text = (String)pluginSettings[RandomTimeGeneratorConstants.FormatStringKey];
            }
        }


        #endregion
    }
}
