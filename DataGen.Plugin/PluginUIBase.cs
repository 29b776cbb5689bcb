using System.Collections.Generic;
using System.Windows.Forms;

namespace DataGen.Plugin
{
    /// <summary>
    /// 列設定画面に表示されるジェネレータの設定 UI の基底クラス。
    /// </summary>
    public abstract class PluginUIBase : UserControl
    {
        /// <summary>
        /// UI で編集された設定を取得する。
        /// </summary>
        /// <returns>プラグイン設定</returns>
        public abstract Dictionary<string, object> GetPluginSettings();

        /// <summary>
        /// 設定を UI に表示する。
        /// </summary>
        /// <param name="pluginSettings">プラグイン設定</param>
        public abstract void SetPluginSettings(Dictionary<string, object> pluginSettings);
    }
}
