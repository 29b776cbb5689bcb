/*
 * Windows Forms panel that edits the generator's settings and converts them to and from a
 * dictionary keyed by the ContinuousInt32GeneratorConstants strings. GetPluginSettings reads the
 * check box, the three numeric boxes and the format text box, and SetPluginSettings writes a
 * dictionary back into those controls.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using DataGen.Plugin;

namespace DataGen.Generator {
    public sealed partial class ContinuousInt32GeneratorUI : PluginUIBase {
        /// <summary>
        /// One dictionary is reused by every GetPluginSettings call, so a reference obtained
        /// earlier is cleared and refilled by the next call.
        /// </summary>
        private Dictionary<string, object> pluginSettings = new Dictionary<string, object>();

        public ContinuousInt32GeneratorUI() {
            InitializeComponent();
        }

        public override Dictionary<string, object> GetPluginSettings() {
            // Clear comes first because Add throws on a key that is already present.
            this.pluginSettings.Clear();
            this.pluginSettings.Add(ContinuousInt32GeneratorConstants.IsLoopKey, this.cbxIsLoop.Checked);
            // NumericUpDown values are decimal; the designer limits keep them within Int32, so the
            // casts fit.
            this.pluginSettings.Add(ContinuousInt32GeneratorConstants.StartValueKey, (int)this.nudStartValue.Value);
            this.pluginSettings.Add(ContinuousInt32GeneratorConstants.EndValueKey, (int)this.nudEndValue.Value);
            this.pluginSettings.Add(ContinuousInt32GeneratorConstants.StepKey, (int)this.nudStep.Value);
            this.pluginSettings.Add(ContinuousInt32GeneratorConstants.FormatStringKey, this.txtFormatString.Text);

            return this.pluginSettings;
        }
        
        public override void SetPluginSettings(Dictionary<string, object> pluginSettings) {
            // A null dictionary leaves all controls as they are.
            if (pluginSettings == null) {
                return;
            }
            
            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.IsLoopKey)) {
                this.cbxIsLoop.Checked = (bool)pluginSettings[ContinuousInt32GeneratorConstants.IsLoopKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.StartValueKey)) {
                // Assigning a value outside a control's Minimum or Maximum throws, for example a
                // step below 1.
                this.nudStartValue.Value = (int)pluginSettings[ContinuousInt32GeneratorConstants.StartValueKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.EndValueKey)) {
                this.nudEndValue.Value = (int)pluginSettings[ContinuousInt32GeneratorConstants.EndValueKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.StepKey)) {
                this.nudStep.Value = (int)pluginSettings[ContinuousInt32GeneratorConstants.StepKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.FormatStringKey)) {
                // The format value must be a string or null here, whereas the generator calls
                // ToString on it.
                this.txtFormatString.Text = (string)pluginSettings[ContinuousInt32GeneratorConstants.FormatStringKey];
            }
        }
    }
}
