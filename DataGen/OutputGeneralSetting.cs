/*
 * Keeps the output encoding and the newline choice as name strings, which are what gets
 * serialized. The XmlIgnore properties OutputEncoding and NewlineCharacter turn those names into
 * an Encoding and a newline string each time they are read. As with the CSV setting, the
 * constructor that takes project settings loads an OutputGeneralSettingUI panel, UpdateFromUI
 * copies the panel's choices into the names, and UpdateTo writes the names back to the project
 * with a changed flag.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace DataGen
{
    /// <summary>
    /// 一般設定
    /// </summary>
    public class OutputGeneralSetting : PropertyItemBase
    {
        private PropertyUIBase settingUI;

        /// <summary>
        /// 設定の名前を取得する。
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get { return OutputGeneralSettingResource.SettingName; }
        }

        /// <summary>
        /// 設定UIを取得する。
        /// </summary>
        [XmlIgnore]
        public override PropertyUIBase SettingUI
        {
            get { return this.settingUI; }
        }

        /// <summary>
        /// 出力エンコーディングの名称を取得または設定する。
        /// </summary>
        public string OutputEncodingName { get; set; }

        /// <summary>
        /// 出力エンコーディングを取得する。
        /// </summary>
        [XmlIgnore]
        public Encoding OutputEncoding
        {
            // Computed from OutputEncodingName on every read, so a new Encoding object is built
            // each time and always matches the current name.
            get { return this.GetEncoding(this.OutputEncodingName); }
        }

        /// <summary>
        /// 出力するデータの改行文字コードを取得する。
        /// </summary>
        /// <remarks>
        /// 改行文字は¥r=CR、¥n=LF、¥r¥n=CRLFが設定されている。
        /// </remarks>
        [XmlIgnore]
        public string NewlineCharacter
        {
            // Computed from NewlineCharacterName on every read; for example, "LF" gives "\n".
            get { return GetNewlineCharacter(this.NewlineCharacterName); }
        }


        /// <summary>
        /// 出力するデータの改行文字名を取得または設定する。
        /// </summary>
        public string NewlineCharacterName { get; set; }

        /// <summary>
        /// 一般設定を初期化する。
        /// </summary>
        public OutputGeneralSetting()
        {
            // Used by OutputGeneralSettingUI.GetSetting; both names stay null unless the panel
            // assigns them.
            this.settingUI = new OutputGeneralSettingUI();
        }

        /// <summary>
        /// データ全般の設定を初期化をする。
        /// </summary>
        /// <param name="projectSettings">プロジェクト設定</param>
        public OutputGeneralSetting(DataGenProjectSettings projectSettings)
        {
            this.OutputEncodingName = projectSettings.OutputEncodingName;
            this.NewlineCharacterName = projectSettings.NewlineCharacterName;

            this.settingUI = new OutputGeneralSettingUI();
            // SetSetting reads OutputEncoding, so the encoding name is resolved here. A name that
            // Encoding.GetEncoding does not recognise makes this constructor throw.
            settingUI.SetSetting(this);
        }

        /// <summary>
        /// 引数で渡したプロジェクト設定に、この設定を反映させる。
        /// </summary>
        /// <param name="projectSettings">プロジェクト設定</param>
        /// <returns>プロジェクトファイルに変更があるか、ないか</returns>
        public override bool UpdateTo(DataGenProjectSettings projectSettings)
        {
            bool result = false;
            // This is an ordinal, case-sensitive string comparison, so "UTF-8" against "utf-8"
            // counts as a change.
            if (projectSettings.OutputEncodingName != this.OutputEncodingName)
            {
                projectSettings.OutputEncodingName = this.OutputEncodingName;
                result = true;
            }
            if (projectSettings.NewlineCharacterName != this.NewlineCharacterName)
            {

                projectSettings.NewlineCharacterName = this.NewlineCharacterName;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// ユーザーインタフェースから、設定の値を更新する。
        /// </summary>
        public override void UpdateFromUI()
        {
            OutputGeneralSetting settingInUI = settingUI.GetSetting() as OutputGeneralSetting;
            this.OutputEncodingName = settingInUI.OutputEncodingName;
            this.NewlineCharacterName = settingInUI.NewlineCharacterName;
        }

        private Encoding GetEncoding(string name)
        {
            // Matching is case-insensitive. UTF-8 and UTF-16 are built by hand without a byte
            // order mark, and UTF-16 is little-endian. These are the same settings as the panel's
            // encoding list, so Equals can match them there. Any other name, such as "shift_jis",
            // goes to Encoding.GetEncoding.
            switch (name.ToLower())
            {
                case "utf-8":
                    return new System.Text.UTF8Encoding(false);
                case "utf-16":
                    return new System.Text.UnicodeEncoding(false, false);
                default:
                    return Encoding.GetEncoding(name);
            }
        }

        /// <summary>
        /// 予約語の改行コードから、改行コード文字を取得する。
        /// </summary>
        /// <remarks>
        /// 予約語の改行文字は¥r=CR、¥n=LF、それ以外=CRLFが設定されている。
        /// </remarks>
        /// <param name="name">改行コードの名称</param>
        private static string GetNewlineCharacter(string name)
        {
            // Matching is case-insensitive: "CR" gives "\r" and "LF" gives "\n". Anything else,
            // including the panel's "CR+LF", falls to the default and gives "\r\n".
            switch (name.ToLower())
            {
                case "cr":
                    return "\r";
                case "lf":
                    return "\n";
                default:
                    return "\r\n";
            }
        }
    }
}
