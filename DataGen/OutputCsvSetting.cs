/*
 * Holds the CSV output options and moves them between the project settings, an OutputCsvSettingUI
 * editing panel and itself. The constructor that takes project settings copies the project values
 * in, turns the separator string into an index (tab is 1, anything else 0), and then loads those
 * values into a new panel. UpdateFromUI copies the panel's current choices into this object, and
 * UpdateTo writes them back to the project settings and reports whether anything changed. For
 * edits in the panel to reach the project, UpdateFromUI has to run before UpdateTo.
 */
using System.Xml.Serialization;

namespace DataGen
{
    /// <summary>
    /// CSVデータ出力設定
    /// </summary>
    public class OutputCsvSetting : PropertyItemBase
    {
        /// <summary>
        /// Editing panel paired with this setting; both constructors create one, so it is set once
        /// construction finishes.
        /// </summary>
        private PropertyUIBase settingUI;

        /// <summary>
        /// 設定名を取得する。
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get { return OutputCsvSettingResource.SettingName; }
        }

        /// <summary>
        /// CSVデータ出力設定を取得する。
        /// </summary>
        [XmlIgnore]
        public override PropertyUIBase SettingUI
        {
            get { return this.settingUI; }
        }

        /// <summary>
        /// フィールド間の区切り文字の種類を取得または設定する。
        /// </summary>
        public int SeparatorCharacter { set; get; }

        /// <summary>
        /// データフィールドをダブルクオーテーションで囲む規則を取得または設定する。
        /// </summary>
        public bool? EnclosingDataFieldInDoubleQuote { get; set; }

        /// <summary>
        /// 最初の行のフィールドにフィールド名を出力するかどうか。
        /// </summary>
        public bool OutputFieldNamesOnFirstRow { get; set; }

        /// <summary>
        /// CSVデータ出力設定を初期化する。
        /// </summary>
        public OutputCsvSetting()
        {
            // Used by OutputCsvSettingUI.GetSetting; the panel created here is not loaded from
            // this object, so it shows its designer defaults of comma and automatic quoting.
            this.settingUI = new OutputCsvSettingUI();
        }

        /// <summary>
        /// データ全般の設定を初期化をする。
        /// </summary>
        /// <param name="projectSettings">プロジェクト設定</param>
        public OutputCsvSetting(DataGenProjectSettings projectSettings)
        {
            this.EnclosingDataFieldInDoubleQuote = projectSettings.EnclosingStringInDoubleQuote;
            // Only an exact tab string maps to 1; a comma, any other string or null maps to 0. So
            // a separator such as ";" read from the project becomes "," once UpdateTo writes it
            // back.
            this.SeparatorCharacter = projectSettings.SeparatorCharacter == "\t" ? 1 : 0;
            this.OutputFieldNamesOnFirstRow = projectSettings.OutputFieldNamesOnFirstRow;
            
            OutputCsvSettingUI settingUI = new OutputCsvSettingUI();
            // The panel is loaded only after all three properties are set, so it shows the project
            // values rather than defaults.
            settingUI.SetSetting(this);
            this.settingUI = settingUI;
        }

        /// <summary>
        /// 引数で渡したプロジェクト設定に、この設定を反映させる。
        /// </summary>
        /// <param name="projectSettings">プロジェクト設定</param>
        /// <returns>プロジェクトファイルに変更があるか、ないか</returns>
        public override bool UpdateTo(DataGenProjectSettings projectSettings)
        {
            bool result = false;

            // This is a nullable comparison, so null (automatic) against false counts as a change,
            // while null against null does not.
            if (projectSettings.EnclosingStringInDoubleQuote != this.EnclosingDataFieldInDoubleQuote)
            {
                projectSettings.EnclosingStringInDoubleQuote = this.EnclosingDataFieldInDoubleQuote;
                result = true;
            }
            // Mirrors the constructor's mapping: index 1 gives a tab and every other index gives a
            // comma.
            string separator = SeparatorCharacter == 1 ? "\t" : ",";
            if (separator != projectSettings.SeparatorCharacter)
            {
                projectSettings.SeparatorCharacter = separator;
                result = true;
            }
            if (projectSettings.OutputFieldNamesOnFirstRow != this.OutputFieldNamesOnFirstRow)
            {
                projectSettings.OutputFieldNamesOnFirstRow = this.OutputFieldNamesOnFirstRow;
                result = true;
            }
            // True if at least one of the three values was written to the project settings.
            return result;
        }

        /// <summary>
        /// ユーザーインタフェースから、設定の値を更新する。
        /// </summary>
        public override void UpdateFromUI()
        {
            // GetSetting builds a new OutputCsvSetting from the panel's controls. The cast holds
            // because both constructors give settingUI an OutputCsvSettingUI, whose GetSetting
            // returns that type.
            OutputCsvSetting settingInUI = settingUI.GetSetting() as OutputCsvSetting;
            this.EnclosingDataFieldInDoubleQuote = settingInUI.EnclosingDataFieldInDoubleQuote;
            this.SeparatorCharacter = settingInUI.SeparatorCharacter;
            this.OutputFieldNamesOnFirstRow = settingInUI.OutputFieldNamesOnFirstRow;
        }
   }
}
