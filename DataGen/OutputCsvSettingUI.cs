/*
 * A Windows Forms panel that shows and edits CSV options by mapping radio buttons and a check box
 * to an OutputCsvSetting. SetSetting pushes a setting into the controls, and GetSetting reads the
 * controls back into a new setting object. Both directions use the same encoding: quoting is null,
 * true or false for the auto, always and not-always buttons, and the separator is 0 for comma and
 * 1 for tab. Until SetSetting runs, the controls keep their designer defaults of comma and auto.
 */
using System.Windows.Forms;

namespace DataGen
{
    /// <summary>
    /// CSVデータ出力設定のユーザーインタフェース
    /// </summary>
    public partial class OutputCsvSettingUI : DataGen.PropertyUIBase
    {
        /// <summary>
        /// CSVデータ出力設定UIを初期化する。
        /// </summary>
        public OutputCsvSettingUI()
        {
            InitializeComponent();
            // Fill makes the panel take up all of its host container's client area.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 編集後のCSVデータ出力設定を取得する。
        /// </summary>
        /// <returns>編集後のCSVデータ出力設定</returns>
        public override PropertyBase GetSetting()
        {
            // Null stands for automatic quoting; it stays null when the auto button, or no button,
            // is checked.
            bool? escapeCharacter = null;

            if (this.rdbEscapeNotAlways.Checked)
            {
                escapeCharacter = false;
            }
            else if (this.rdbEscapeAlways.Checked)
            {
                escapeCharacter = true;
            }
            // Comma (0) is the default; only the tab button gives 1.
            int separator = 0;
            if (rdbSeparatorTab.Checked)
            {
                separator = 1;
            }
            // A new object is returned on each call; OutputCsvSetting.UpdateFromUI copies its
            // values and drops it.
            return new OutputCsvSetting()
            {
                EnclosingDataFieldInDoubleQuote = escapeCharacter,
                SeparatorCharacter = separator,
                OutputFieldNamesOnFirstRow = this.chkOutputFieldNameOnFirstRow.Checked
            };
        }

        /// <summary>
        /// プロジェクト設定をユーザーインタフェースに表示する。
        /// </summary>
        /// <param name="setting">CSVデータ出力設定</param>
        public override void SetSetting(PropertyBase setting)
        {
            // A null argument, or one of another type, leaves every control unchanged.
            OutputCsvSetting csvSetting = setting as OutputCsvSetting;
            if (csvSetting != null)
            {
                // Checking a radio button unchecks the other buttons in its group box, so one
                // assignment per group is enough.
                if (csvSetting.EnclosingDataFieldInDoubleQuote == null)
                {
                    this.rdbEscapeAuto.Checked = true;
                }
                else if (csvSetting.EnclosingDataFieldInDoubleQuote.Value)
                {
                    this.rdbEscapeAlways.Checked = true;
                }
                else
                {
                    this.rdbEscapeNotAlways.Checked = true;
                }
                // Any value other than 1, including out-of-range ones, selects comma.
                switch (csvSetting.SeparatorCharacter)
                {
                    case 1:
                        this.rdbSeparatorTab.Checked = true;
                        break;
                    default:
                        this.rdbSeparatorComma.Checked = true;
                        break;
                }
                this.chkOutputFieldNameOnFirstRow.Checked = csvSetting.OutputFieldNamesOnFirstRow;
            }
        }
    }
}
