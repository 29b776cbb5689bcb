/*
 * Builds a panel with a label, a path text box and a browse button. The text box is the only
 * state: it is filled by typing, by the file dialog or by SetPluginSettings, and GetPluginSettings
 * reads it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DataGen.Plugin.Common
{
    /// <summary>
    /// 辞書ファイルを 1 つ選ぶジェネレータの設定 UI。設定のキーは "DictionaryPath" (FilePath)。
    /// </summary>
    public class DictionarySettingsUI : PluginUIBase
    {
        /// <summary>
        /// GetPluginSettings writes under this key and SetPluginSettings reads under it, so
        /// SetPluginSettings ignores a value stored under any other key.
        /// </summary>
        private const string DictionaryPathKey = "DictionaryPath";

        private TextBox txtDictionaryPath = new TextBox();

        public DictionarySettingsUI()
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(8, 12);
            label.Text = "辞書ファイル (Shift-JIS, CSV)";

            this.txtDictionaryPath.Location = new Point(10, 32);
            this.txtDictionaryPath.Size = new Size(260, 19);

            Button btnBrowse = new Button();
            btnBrowse.Location = new Point(276, 30);
            btnBrowse.Size = new Size(75, 23);
            btnBrowse.Text = "参照...";
            btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

            this.Controls.Add(label);
            this.Controls.Add(this.txtDictionaryPath);
            this.Controls.Add(btnBrowse);
        }

        public override Dictionary<string, object> GetPluginSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            // The path is wrapped in FilePath rather than stored as a string, and an empty box
            // still yields a FilePath whose path is empty.
            settings.Add(DictionaryPathKey, new FilePath(this.txtDictionaryPath.Text));
            return settings;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            // A null dictionary or a missing key leaves the current text unchanged, and the as
            // cast below skips any value that is not a FilePath, such as a plain string.
            if (pluginSettings != null && pluginSettings.ContainsKey(DictionaryPathKey))
            {
                FilePath path = pluginSettings[DictionaryPathKey] as FilePath;
                if (path != null)
                {
                    this.txtDictionaryPath.Text = path.Path;
                }
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after each browse.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "辞書ファイル (*.csv;*.txt)|*.csv;*.txt|すべてのファイル (*.*)|*.*";
                // Cancelling the dialog keeps the previous path.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.txtDictionaryPath.Text = openFileDialog.FileName;
                }
            }
        }
    }
}
