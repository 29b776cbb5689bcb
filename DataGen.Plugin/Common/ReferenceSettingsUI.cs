/*
 * Panel with a label and one text box for the column name. The box text goes out through
 * GetPluginSettings as a plain string and comes back in through SetPluginSettings.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DataGen.Plugin.Common
{
    /// <summary>
    /// 同じ行の他の列の値を参照するジェネレータの設定 UI。
    /// 参照する列名をキー "DataGen:ReferenceColumnName" で返す。
    /// </summary>
    public class ReferenceSettingsUI : PluginUIBase
    {
        private const string ReferenceColumnNameKey = "DataGen:ReferenceColumnName";

        private TextBox txtReferenceColumnName = new TextBox();

        public ReferenceSettingsUI()
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(8, 12);
            label.Text = "参照する列名";

            this.txtReferenceColumnName.Location = new Point(10, 32);
            this.txtReferenceColumnName.Size = new Size(200, 19);

            this.Controls.Add(label);
            this.Controls.Add(this.txtReferenceColumnName);
        }

        public override Dictionary<string, object> GetPluginSettings()
        {
            // 生成時に DataGen が "DataGen:ReferencedData" を書き足すので、毎回新しい辞書を返す。
            Dictionary<string, object> settings = new Dictionary<string, object>();
            // The text is stored as a string, not a FilePath, and is not validated here, so a
            // blank box gives an empty string.
            settings.Add(ReferenceColumnNameKey, this.txtReferenceColumnName.Text);
            return settings;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            // A null dictionary, a missing key or a null value all leave the box as it is. Any
            // other value is shown through ToString, so a value that is not a string still
            // appears.
            if (pluginSettings != null && pluginSettings.ContainsKey(ReferenceColumnNameKey) && pluginSettings[ReferenceColumnNameKey] != null)
            {
                this.txtReferenceColumnName.Text = pluginSettings[ReferenceColumnNameKey].ToString();
            }
        }
    }
}
