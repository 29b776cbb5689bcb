namespace DataGen.Plugin
{
    /// <summary>
    /// プラグイン設定に含まれるファイルパス。
    /// プロジェクト保存時に DataGen がプロジェクトファイルからの相対パスに変換する。
    /// </summary>
    public class FilePath
    {
        /// <summary>
        /// ファイルパスを取得または設定する。
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// XML シリアライズ用のコンストラクタ。
        /// </summary>
        public FilePath()
        {
        }

        /// <summary>
        /// パスを指定して FilePath を初期化する。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        public FilePath(string path)
        {
            this.Path = path;
        }
    }
}
