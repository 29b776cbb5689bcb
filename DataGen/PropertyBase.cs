namespace DataGen
{
    /// <summary>
    /// プロパティの基底クラス
    /// </summary>
    public abstract class PropertyBase
    {
        /// <summary>
        /// プロパティの名前を取得する。
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// 引数で渡したプロジェクト設定に、この設定を反映させる。
        /// </summary>
        /// <param name="projectSettings">プロジェクト設定</param>
        /// <returns>プロジェクトファイルに変更があるか、ないか</returns>
        public abstract bool UpdateTo(DataGenProjectSettings projectSettings);
    }
}
