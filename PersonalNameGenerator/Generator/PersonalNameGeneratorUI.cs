/*
 * Editor panel for the three dictionary paths. Each browse button opens a single-file dialog and
 * writes the chosen path into its text box. The settings methods move the three text-box values to
 * and from a dictionary of FilePath values keyed by the PersonalNameGeneratorConstants keys.
 * PersonalNameGenerator.Clone copies settings between two panels through this pair of methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataGen.Generator.Resource;
using DataGen.Plugin;

namespace DataGen.Generator
{
	public partial class PersonalNameGeneratorUI : DataGen.Plugin.PluginUIBase
	{
		/// <summary>
		/// The same instance is cleared and refilled on every GetPluginSettings call, so a
		/// dictionary returned earlier changes when the method is called again.
		/// </summary>
		private Dictionary<string, object> pluginSettings = new Dictionary<string, object>();

		public PersonalNameGeneratorUI()
		{
			this.InitializeComponent();
		}

		public override Dictionary<string, object> GetPluginSettings()
		{
			this.pluginSettings.Clear();
			// All three keys are added every time, even for an empty text box, so a round trip
			// through SetPluginSettings sets every box.
			this.pluginSettings.Add(PersonalNameGeneratorConstants.SurNameDictionaryPathKey, new FilePath(this.txtSurNameDictionaryPath.Text));
			this.pluginSettings.Add(PersonalNameGeneratorConstants.FemalePreNameDictionaryPathKey, new FilePath(this.txtFemaleNameDictionaryPath.Text));
			this.pluginSettings.Add(PersonalNameGeneratorConstants.MalePreNameDictionaryPathKey, new FilePath(this.txtMaleNameDictionaryPath.Text));
			return this.pluginSettings;
		}

		public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
		{
			if (pluginSettings == null) return;

			// An absent key leaves its text box unchanged; a present key whose value is not a
			// FilePath throws on the cast.
			if (pluginSettings.ContainsKey(PersonalNameGeneratorConstants.SurNameDictionaryPathKey))
			{
				this.txtSurNameDictionaryPath.Text =
					((FilePath)pluginSettings[PersonalNameGeneratorConstants.SurNameDictionaryPathKey]).Path;
			}

			if (pluginSettings.ContainsKey(PersonalNameGeneratorConstants.FemalePreNameDictionaryPathKey))
			{
				this.txtFemaleNameDictionaryPath.Text =
					((FilePath)pluginSettings[PersonalNameGeneratorConstants.FemalePreNameDictionaryPathKey]).Path;
			}

			if (pluginSettings.ContainsKey(PersonalNameGeneratorConstants.MalePreNameDictionaryPathKey))
			{
				this.txtMaleNameDictionaryPath.Text =
					((FilePath)pluginSettings[PersonalNameGeneratorConstants.MalePreNameDictionaryPathKey]).Path;
			}
		}

		private void btnSurNameDictBrowse_Click(object sender, EventArgs e)
		{
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = PersonalNameGeneratorResource.OpenFileDialogFilter;
				openFileDialog.Multiselect = false;

				// Cancelling the dialog leaves the current path untouched.
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.txtSurNameDictionaryPath.Text = openFileDialog.FileName;
				}
			}
		}

		private void btnFemaleNameDictBrowse_Click(object sender, EventArgs e)
		{
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = PersonalNameGeneratorResource.OpenFileDialogFilter;
				openFileDialog.Multiselect = false;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.txtFemaleNameDictionaryPath.Text = openFileDialog.FileName;
				}
			}
		}

		private void btnMaleNameDictBrowse_Click(object sender, EventArgs e)
		{
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = PersonalNameGeneratorResource.OpenFileDialogFilter;
				openFileDialog.Multiselect = false;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.txtMaleNameDictionaryPath.Text = openFileDialog.FileName;
				}
			}
		}
	}
}
