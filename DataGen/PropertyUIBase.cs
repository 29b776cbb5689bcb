using System.Windows.Forms;

namespace DataGen
{
    /// <summary>
    /// プロジェクト設定画面に表示される設定編集用UIの基底クラス
    /// </summary>
    public abstract class PropertyUIBase : UserControl
    {
        /// <summary>
        /// 編集後の設定を取得する。
        /// </summary>
        /// <returns>編集後の設定</returns>
        public abstract PropertyBase GetSetting();

        /// <summary>
        /// 設定をユーザーインタフェースに表示する。
        /// </summary>
        /// <param name="setting">設定</param>
        public abstract void SetSetting(PropertyBase setting);
    }
}
