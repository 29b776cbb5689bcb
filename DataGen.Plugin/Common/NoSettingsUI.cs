/*
 * Shows one explanatory label and no inputs. GetPluginSettings returns an empty dictionary, and
 * SetPluginSettings ignores whatever it receives.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DataGen.Plugin.Common
{
    /// <summary>
    /// 設定項目を持たないジェネレータの設定 UI。
    /// </summary>
    public class NoSettingsUI : PluginUIBase
    {
        public NoSettingsUI()
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(8, 12);
            label.Text = "このデータ型に設定項目はありません。";
            this.Controls.Add(label);
        }

        public override Dictionary<string, object> GetPluginSettings()
        {
            // A fresh dictionary is returned on each call, so a caller that adds entries does not
            // affect later calls.
            return new Dictionary<string, object>();
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
        }
    }
}
