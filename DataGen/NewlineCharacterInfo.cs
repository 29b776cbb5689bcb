/*
 * Pairs a display name for a line ending with its actual character sequence, and treats two
 * instances as equal when both strings match.
 */
namespace DataGen
{
    /// <summary>
    /// 改行コード文字列情報。
    /// </summary>
    public class NewlineCharacterInfo
    {
        /// <summary>
        /// 改行コードの表示専用の名称を取得する。
        /// </summary>
        public string NewlineCharacterName { get; private set; }

        /// <summary>
        /// 改行コードの文字列を取得する。
        /// </summary>
        public string NewlineCharacter { get; private set; }

        /// <summary>
        /// NewlineCharacterInfoの新しいインスタンスを生成する。
        /// </summary>
        /// <param name="name">改行コードの表示専用の名称</param>
        /// <param name="newline">改行コードの文字列</param>
        public NewlineCharacterInfo(string name, string newline)
        {
            // Both values are set only here, so an instance never changes after construction.
            this.NewlineCharacterName = name;
            this.NewlineCharacter = newline;
        }

        /// <summary>
        /// オブジェクトを比較する。
        /// 
        /// <para>NewlineCharacterNameとNewlineCharacterが一致していたらtrue。</para>
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>一致していたらtrue</returns>
        public override bool Equals(object obj)
        {
            NewlineCharacterInfo other = obj as NewlineCharacterInfo;
            if (other == null)
            {
                // Null and objects of other types are never equal to this instance.
                return false;
            }

            // Both strings are compared by value, so two separately built ("LF", "\n") instances
            // are equal, while ("LF", "\r\n") differs from them.
            return this.NewlineCharacterName == other.NewlineCharacterName && this.NewlineCharacter == other.NewlineCharacter;
        }
    }
}
