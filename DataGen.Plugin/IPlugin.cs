namespace DataGen.Plugin
{
    /// <summary>
    /// DataGen が plugin フォルダから読み込むプラグインの共通インタフェース。
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// プラグインの名前を取得する。
        /// </summary>
        string PluginName { get; }
    }
}
