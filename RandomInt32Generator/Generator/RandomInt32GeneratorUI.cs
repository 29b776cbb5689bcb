/*
 * A WinForms control whose two numeric boxes and text box hold the lower limit, the upper limit
 * and the format pattern. These are exchanged with the generator as a string-keyed dictionary.
 */
using DataGen.Generator.Resource;
using DataGen.Plugin;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows.Forms;

namespace DataGen.Generator
{
    public sealed partial class RandomInt32GeneratorUI : PluginUIBase
    {
        public RandomInt32GeneratorUI()
        {
            InitializeComponent();
        }

        public override Dictionary<string, object> GetPluginSettings()
        {
            // The same dictionary instance is cleared and refilled on each call, so a reference
            // kept from an earlier call shows the newest values. The decimal box values are cast
            // down to int.
            pluginSettings.Clear();
            pluginSettings.Add(RandomInt32GeneratorConstants.LowerLimitKey, (int)nudLowerLimit.Value);
            pluginSettings.Add(RandomInt32GeneratorConstants.UpperLimitKey, (int)nudUpperLimit.Value);
            pluginSettings.Add(RandomInt32GeneratorConstants.FormatStringKey, this.txtFormatString.Text);
            return pluginSettings;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if (pluginSettings == null) { return; }
            // A missing key leaves its control unchanged. Limit values outside a box's Minimum and
            // Maximum make NumericUpDown throw.
            if (pluginSettings.ContainsKey(RandomInt32GeneratorConstants.LowerLimitKey))
            {
                this.nudLowerLimit.Value = (int)pluginSettings[RandomInt32GeneratorConstants.LowerLimitKey];
            }
            if (pluginSettings.ContainsKey(RandomInt32GeneratorConstants.UpperLimitKey))
            {
                this.nudUpperLimit.Value = (int)pluginSettings[RandomInt32GeneratorConstants.UpperLimitKey];
            }
            if (pluginSettings.ContainsKey(RandomInt32GeneratorConstants.FormatStringKey))
            {
                this.txtFormatString.Text = (string)pluginSettings[RandomInt32GeneratorConstants.FormatStringKey];
            }
        }

        private Dictionary<string, object> pluginSettings = new Dictionary<string, object>();
    }
}
