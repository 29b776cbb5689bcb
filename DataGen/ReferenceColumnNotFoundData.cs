/*
 * Generator data whose value is the fixed text "(NotFound)".
 */
using DataGen.Plugin;

namespace DataGen
{
    /// <summary>
    /// データ生成プラグインが見つからない場合に流すデータクラス。
    /// </summary>
    class ReferenceColumnNotFoundData : GeneratorData
    {
        /// <summary>
        /// ReferenceColumnNotFoundDataの新しいインスタンスを生成する。
        /// </summary>
        public ReferenceColumnNotFoundData()
        {
            value = "(NotFound)";
        }
    }
}
