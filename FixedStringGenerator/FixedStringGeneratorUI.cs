/*
 * Windows Forms control that edits the fixed string in one text box and moves it to and from a
 * settings dictionary under the shared key.
 */
using DataGen.Plugin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DataGen.Generator
{
    public sealed class FixedStringGeneratorUI : PluginUIBase
    {
        /// <summary>
        /// Every GetPluginSettings call returns this same dictionary, so each call overwrites the
        /// entry that earlier callers hold.
        /// </summary>
        private Dictionary<String, Object> pluginSettings = new Dictionary<string, object>();
        public FixedStringGeneratorUI()
        {
            this.InitializeComponent();
        }

        public override Dictionary<String, Object> GetPluginSettings()
        {
            if (this.pluginSettings.ContainsKey(FixedStringGeneratorConstants.FixedValueKey))
            {
                this.pluginSettings[FixedStringGeneratorConstants.FixedValueKey] = this.txtFixedValue.Text;
            }
            else
            {
                this.pluginSettings.Add(FixedStringGeneratorConstants.FixedValueKey, this.txtFixedValue.Text);
            }
            return this.pluginSettings;
        }
        public override void SetPluginSettings(Dictionary<String, Object> pluginSettings)
        {

            if (pluginSettings != null)
            {
                if (pluginSettings.ContainsKey(FixedStringGeneratorConstants.FixedValueKey))
                {
                    // The stored value must be a string or the cast throws; a null dictionary or a
                    // missing key leaves the text unchanged.
                    this.txtFixedValue.Text = (string)pluginSettings[FixedStringGeneratorConstants.FixedValueKey];
                }
            }
        }

        #region
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, and then the base
            // releases the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFixedValue;
        /// <summary>
        /// Takes the label's and text box's layout and text from the form's resources, with layout
        /// suspended until both are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixedStringGeneratorUI));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFixedValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtFixedValue
            // 
            resources.ApplyResources(this.txtFixedValue, "txtFixedValue");
            this.txtFixedValue.Name = "txtFixedValue";
            // 
            // FixedStringGeneratorUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFixedValue);
            this.Controls.Add(this.label1);
            this.Name = "FixedStringGeneratorUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
