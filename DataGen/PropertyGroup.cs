/*
 * A named group of settings that behaves as a single PropertyBase. It keeps its members in a list
 * and forwards UpdateTo to each of them, combining their change flags. Groups can hold other
 * groups, so a whole settings tree can be written to the project with one call.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataGen
{
    /// <summary>
    /// プロパティのグループ
    /// </summary>
    public class PropertyGroup : PropertyBase
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private string name;

        /// <summary>
        /// プロパティのグループ名を取得する。
        /// </summary>
        public override string Name
        {
            get { return name; }
        }

        /// <summary>
        /// プロパティのリストを取得する。
        /// </summary>
        public List<PropertyBase> Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// The initializer runs first; the two-argument constructor then replaces the list with the
        /// caller's own list object, so later changes to that list show up in the group.
        /// </summary>
        private readonly List<PropertyBase> items = new List<PropertyBase>();

        /// <summary>
        /// グループを初期化する。
        /// </summary>
        public PropertyGroup()
        {
        }

        /// <summary>
        /// グループを指定して、プロパティグループを初期化する。
        /// </summary>
        /// <param name="name">グループ名</param>
        /// <param name="items">プロパティのリスト</param>
        public PropertyGroup(string name, List<PropertyBase> items)
        {
            this.name = name;
            this.items = items;
        }

        /// <summary>
        /// 引数で渡したプロジェクト設定に、グループ内の設定を反映させる。
        /// </summary>
        /// <param name="projectSettings">プロジェクト設定</param>
        /// <returns>プロジェクトファイルに変更があるか、ないか</returns>
        public override bool UpdateTo(DataGenProjectSettings projectSettings)
        {
            bool result = false;
            foreach (PropertyBase item in this.items)
            {
                // Uses |= rather than ||, so every item still runs UpdateTo after an earlier item
                // has reported a change.
                result |= item.UpdateTo(projectSettings);
            }
            return result;
        }
    }
}
