using System.Xml.Serialization;

namespace DataGen
{
    /// <summary>
    /// プロパティの編集用UIを保持するプロパティを表す。
    /// </summary>
    public abstract class PropertyItemBase : PropertyBase
    {
        /// <summary>
        /// 設定編集用UIを取得する。
        /// </summary>
        [XmlIgnore]
        public abstract PropertyUIBase SettingUI { get; }

        /// <summary>
        /// ユーザーインタフェースから、設定の値を更新する。
        /// </summary>
        public abstract void UpdateFromUI();
    }
}
