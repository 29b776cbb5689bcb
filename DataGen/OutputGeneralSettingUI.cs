/*
 * A panel with two drop-down lists bound to fixed static lists of encodings and newline choices,
 * shared by every instance. GetSetting turns the selected items into names: the encoding's WebName
 * and the newline's display name. SetSetting goes the other way, resolving the setting's names
 * back into objects and finding them by equality. The WebNames "utf-16" and "utf-8" are the ones
 * OutputGeneralSetting.GetEncoding turns back into the same BOM-less instances, so a chosen
 * encoding survives the round trip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DataGen
{
    /// <summary>
    /// データ全般の設定用UI
    /// </summary>
    public partial class OutputGeneralSettingUI : PropertyUIBase
    {
        /// <summary>
        /// 選択可能な文字コードのリスト
        /// </summary>
        private static List<Encoding> encodings = new List<Encoding>()
        {
            Encoding.GetEncoding("Shift-JIS"),
            new UnicodeEncoding(false, false),
	        new UTF8Encoding(false)
        };

        /// <summary>
        /// 選択可能な改行コードのリスト
        /// </summary>
        private static List<NewlineCharacterInfo> newlines = new List<NewlineCharacterInfo>()
        {
            new NewlineCharacterInfo("CR+LF", "\r\n"),
            new NewlineCharacterInfo("CR", "\r"),
            new NewlineCharacterInfo("LF", "\n")
        };

        /// <summary>
        /// データ全般の設定用UIを初期化する。
        /// </summary>
        public OutputGeneralSettingUI()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // The list is bound directly, so a selected index is also an index into encodings.
            this.cmbTextEncoding.DataSource = encodings;
            // The name is read from each item: Mono binds DisplayMember to the first item's own
            // class (Shift-JIS), which fails for the UTF-16 and UTF-8 items.
            this.cmbTextEncoding.Format += (sender, e) => e.Value = ((Encoding)e.ListItem).EncodingName;

            // As with encodings, SelectedIndex lines up with positions in newlines.
            this.cmbNewlineCharacter.DataSource = newlines;
            this.cmbNewlineCharacter.DisplayMember = "NewlineCharacterName";
        }

        /// <summary>
        /// 編集後のデータ全般の設定を取得する。
        /// </summary>
        /// <returns>編集後のデータ全般の設定</returns>
        public override PropertyBase GetSetting()
        {
            OutputGeneralSetting generalSetting = new OutputGeneralSetting();
            // SelectedIndex is -1 when nothing is selected; the name then stays null.
            if (0 <= this.cmbTextEncoding.SelectedIndex)
            {
                // WebName gives lowercase names such as "utf-8", which OutputGeneralSetting's
                // lookup accepts.
                generalSetting.OutputEncodingName = encodings[this.cmbTextEncoding.SelectedIndex].WebName;
            }
            if (0 <= this.cmbNewlineCharacter.SelectedIndex)
            {
                // This stores the display name, for example "CR+LF", which GetNewlineCharacter
                // maps to "\r\n" through its default branch.
                generalSetting.NewlineCharacterName = newlines[cmbNewlineCharacter.SelectedIndex].NewlineCharacterName;
            }
            return generalSetting;
        }

        /// <summary>
        /// プロジェクト設定をユーザーインタフェースに表示する。
        /// </summary>
        /// <param name="setting">プロジェクト設定</param>
        public override void SetSetting(PropertyBase setting)
        {
            OutputGeneralSetting generalSetting = setting as OutputGeneralSetting;
            // IndexOf compares with Equals, so an encoding that is not in the list gives -1, which
            // clears the selection.
            this.cmbTextEncoding.SelectedIndex = encodings.IndexOf(generalSetting.OutputEncoding);
            // Matches on the newline string, not the name. When nothing matches, SingleOrDefault
            // gives null, IndexOf(null) gives -1, and the selection is cleared. For example, "LF"
            // gives "\n", which is index 2.
            this.cmbNewlineCharacter.SelectedIndex = newlines.IndexOf(newlines.Where(nl => nl.NewlineCharacter == generalSetting.NewlineCharacter).SingleOrDefault());
        }
    }
}
