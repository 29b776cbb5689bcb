/*
 * Edits a list of output columns, each a name paired with a generator plugin whose settings
 * control is shown in the group box. The list box and columnSettings are kept index-aligned: every
 * add, remove and swap changes both at the same position. The text box is written back to a column
 * only when the selection moves or OK is pressed, using pastSelectedIndex to find the row that was
 * being edited. LoadPlugins must run before any column is added, and CopySettings fills the form
 * with copies of existing settings. ColumnSettings exposes the edited list once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DataGen.Plugin;

namespace DataGen
{
    public partial class ColumnSettingForm : Form
    {
        /// <summary>
        /// 列の最大数。
        /// </summary>
        private const int MaxColumnCount = 1024;

        /// <summary>
        /// 列設定。
        /// </summary>
        public List<ColumnSetting> ColumnSettings
        {
            get
            {
                // Returns the live list the form edits, not a copy, so reading it after Cancel
                // still shows whatever changed before closing.
                return columnSettings;
            }
        }

        /// <summary>
        /// 列設定。
        /// </summary>
        private List<ColumnSetting> columnSettings = new List<ColumnSetting>();

        /// <summary>
        /// 直前に選択された列名のインデックス。
        /// </summary>
        private int pastSelectedIndex = -1;

        /// <summary>
        /// プラグイン。
        /// </summary>
        private PluginManager<GeneratorBase> m_PluginManager;


        //=[ファンクション]=============================================================

        /// <summary>
        /// ColumnSettingFormの新しいインスタンスを生成する。
        /// </summary>
        public ColumnSettingForm()
        {
            InitializeComponent();
        }


        //=[イベントハンドラ]===========================================================

        /// <summary>
        /// 列一覧で任意のアイテムを選択すると、その列の設定に表示を更新する。
        /// </summary>
        private void lstColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler is detached because the code below may set lstColumns.SelectedIndex
            // itself, which would otherwise re-enter this method.
            SuspendColumnListSelectedIndexChangedEvent();
            
            // 現在保持している列名に更新する
            if (0 <= pastSelectedIndex && pastSelectedIndex < lstColumns.Items.Count)
            {
                // The first step saves the previous row's name and generator info before the new
                // row is shown.
                columnSettings[pastSelectedIndex].ColumnName = txtColumnName.Text;
                columnSettings[pastSelectedIndex].UpdateGeneratorInfo();

                // 列名の重複をチェックする
                int index = lstColumns.Items.IndexOf(txtColumnName.Text);
                // A match at another index means the typed name already belongs to a different
                // column. For example, editing row 0 to "Column2" while row 1 is "Column2" gives
                // index 1, so the selection is forced back to row 0.
                if (-1 < index && pastSelectedIndex != index)
                {
                    // 重複した列名が入力されていたらビープが鳴ってキャンセルできない
                    lstColumns.SelectedIndex = pastSelectedIndex;
                    MessageBox.Show(AppResource.ColumnNameDuplicated);
                    ResumeColumnListSelectedIndexChangedEvnet();
                    // pastSelectedIndex is left unchanged here, so the next selection change saves
                    // this row again.
                    return;
                }

                // リストボックスの列名も更新する
                lstColumns.Items[pastSelectedIndex] = txtColumnName.Text;
            }

            if (0 <= lstColumns.SelectedIndex)
            {
                // Suppressed so that setting SelectedItem to the column's current plugin below
                // does not run cmbDataType_SelectedIndexChanged, which would replace the column's
                // generator with a fresh instance.
                SuspendCmbDataTypeSelectedIndexChangedEvent();
                txtColumnName.Enabled = true;
                cmbDataType.Enabled = true;
                gbxColumnSetting.Controls.Clear();

                ColumnSetting columnSeting = columnSettings[lstColumns.SelectedIndex];

                // 列名を設定する
                txtColumnName.Text = columnSeting.ColumnName;

                // データ型を設定する
                if (columnSeting.Generator != null)
                {
                    // Plugins are matched by assembly and class name because the column's
                    // generator is a separate instance from the PluginInfo items in the combo box.
                    var q = cmbDataType.Items.Cast<PluginInfo<GeneratorBase>>().
                        Where(pi => pi.AssemblyName == columnSeting.Generator.AssemblyName && pi.ClassName == columnSeting.Generator.ClassName);
                    if (0 < q.Count())
                    {
                        // If several entries match, the first one wins.
                        cmbDataType.SelectedItem = q.ElementAt(0);

                        // 設定画面を表示する
                        UserControl settingUI = columnSeting.Generator.PluginUI;
                        // The column's own generator supplies the control, so the values it
                        // already holds are shown.
                        settingUI.Dock = DockStyle.Fill;
                        gbxColumnSetting.Controls.Add(settingUI);
                    }
                    else
                    {
                        // 必ずif文は通るはず
                        cmbDataType.SelectedItem = null;
                    }
                }
                else
                {
                    // A column with no generator, for example one added while no plugins were
                    // loaded, shows an empty data type and no settings control.
                    cmbDataType.SelectedItem = null;
                }
                // UpdateGeneratorInfoを呼び出さずに、右ペインに新しい列のプラグインが表示されていると、
                // 現在のプラグイン内でユーザーが入力した情報が引き継がれる不具合が発生してしまうので、
                // この位置で呼び出す。
                columnSettings[lstColumns.SelectedIndex].UpdateGeneratorInfo();

                ResumeCmbDataTypeSelectedIndexChangedEvent();
            }
            else
            {
                // 未選択状態にしたときの設定
                txtColumnName.Enabled = false;
                // Both inputs are disabled while no row is selected, so nothing can be typed that
                // has no row to be saved into.
                cmbDataType.Enabled = false;
                txtColumnName.Text = string.Empty;
                cmbDataType.SelectedItem = null;
                gbxColumnSetting.Controls.Clear();
            }

            // Recorded last, so the next call knows which row's text box contents to save.
            pastSelectedIndex = lstColumns.SelectedIndex;
            ResumeColumnListSelectedIndexChangedEvnet();
        }

        /// <summary>
        /// 列の追加ボタンを押すと列を追加する。
        /// </summary>
        private void btnAddColumn_Click(object sender, EventArgs e)
        {
            // Adding stops at MaxColumnCount (1024) rows.
            if (MaxColumnCount <= lstColumns.Items.Count)
            {
                MessageBox.Show(this, string.Format(AppResource.MaxColumnCountReached, MaxColumnCount));
                return;
            }

            // The new name comes from GetColumnName, so it never matches a name already in the
            // list.
            ColumnSetting columnSetting = new ColumnSetting();
            columnSetting.ColumnName = GetColumnName();

            // 最初のプラグインで初期化する
            columnSetting.Generator = (m_PluginManager.Plugins != null && 0 < m_PluginManager.Plugins.Count) ?
                m_PluginManager.Plugins[0].GetPluginInstance() : null;

            // リストに追加
            columnSettings.Add(columnSetting);
            // The name is added to the list box after columnSettings, keeping both at the same
            // index.
            lstColumns.Items.Add(columnSetting.ColumnName);
            // Selecting the new row runs lstColumns_SelectedIndexChanged, which saves the previous
            // row and shows the new one.
            lstColumns.SelectedIndex = lstColumns.Items.Count - 1;
        }

        /// <summary>
        /// 列の削除ボタンを押すと列を削除する。
        /// </summary>
        private void btnRemoveColumn_Click(object sender, EventArgs e)
        {
            // The removed row's edited name is not saved. Removing shifts indices, so
            // pastSelectedIndex is cleared first: the selection change that the removal fires
            // would otherwise write that name over the row now at the removed position.
            int selectedIndex = lstColumns.SelectedIndex;

            if (selectedIndex < 0)
            {
                // Returns without doing anything when no row is selected.
                return;
            }
            pastSelectedIndex = -1;

            // リストから削除
            lstColumns.Items.RemoveAt(selectedIndex);
            // Removing from both lists at the same index keeps them aligned.
            columnSettings.RemoveAt(selectedIndex);

            // 削除した位置の行を選択する
            if (selectedIndex < lstColumns.Items.Count)
            {
                // 削除した直後のindexの行を選択する
                lstColumns.SelectedIndex = selectedIndex;
            }
            else
            {
                // 一番下の行を選択する
                lstColumns.SelectedIndex = lstColumns.Items.Count - 1;
            }
        }

        /// <summary>
        /// 行入れ替えボタンを押すと行を入れ替える。
        /// </summary>
        private void btnMoveUpColumn_Click(object sender, EventArgs e)
        {
            if (lstColumns.SelectedItem != null)
            {
                // The row is located by its text, and MoveUpColumn uses the first row whose text
                // matches.
                MoveUpColumn(lstColumns.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// 行入れ替えボタンを押すと行を入れ替える。
        /// </summary>
        private void btnMoveDownColumn_Click(object sender, EventArgs e)
        {
            if (lstColumns.SelectedItem != null)
            {
                MoveDownColumn(lstColumns.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// データ型を選択すると選択した型の設定項目を表示する。
        /// </summary>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // アイテム変更時に毎回呼び出されるので、アイテム選択、列選択の確認をしておく
            if (cmbDataType.SelectedItem != null && 0 <= lstColumns.SelectedIndex && lstColumns.SelectedIndex < columnSettings.Count)
            {
                // The `as` cast yields null for an item of another type, and such an item is
                // ignored.
                PluginInfo<GeneratorBase> pluginInfo = cmbDataType.SelectedItem as PluginInfo<GeneratorBase>;
                if (pluginInfo != null)
                {
                    // A new generator instance is created on every change of type, so settings
                    // entered under the previous type are not carried over.
                    GeneratorBase generator = pluginInfo.GetPluginInstance();
                    gbxColumnSetting.Controls.Clear();

                    // 設定画面を表示する
                    UserControl settingUI = generator.PluginUI;
                    settingUI.Dock = DockStyle.Fill;
                    gbxColumnSetting.Controls.Add(settingUI);

                    // データ型を変更する
                    columnSettings[lstColumns.SelectedIndex].Generator = generator;
                    columnSettings[lstColumns.SelectedIndex].UpdateGeneratorInfo();
                }
            }
        }

        /// <summary>
        /// OKボタンを押すと現在表示している列名を上書きしてから設定を反映させて閉じる。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Detached so that nothing here can fire a save into a row. On the duplicate path it
            // is reattached; on success the form closes with the handler detached.
            lstColumns.SelectedIndexChanged -= new EventHandler(lstColumns_SelectedIndexChanged);
            int index = lstColumns.SelectedIndex;
            if (-1 < index && index < lstColumns.Items.Count)
            {
                int index2 = lstColumns.Items.IndexOf(txtColumnName.Text);
                // This is the same duplicate rule as in the selection handler. The dialog stays
                // open and the edited name is not saved.
                if (-1 < index2 && index != index2)
                {
                    MessageBox.Show(AppResource.ColumnNameDuplicated);
                    ResumeColumnListSelectedIndexChangedEvnet();
                    return;
                }

                columnSettings[index].ColumnName = txtColumnName.Text;
                columnSettings[index].UpdateGeneratorInfo();
            }
            this.DialogResult = DialogResult.OK;
            // The dialog closes with DialogResult.OK, which the caller can check before reading
            // ColumnSettings.
            Close();
        }

        /// <summary>
        /// キャンセルボタンを押すと閉じる。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }


        //=[コントロールメソッド]=======================================================

        /// <summary>
        /// プラグインコントロールを読み込む
        /// </summary>
        internal void LoadPlugins(PluginManager<GeneratorBase> pluginManager)
        {
            m_PluginManager = pluginManager;
            // Binding the data source can raise cmbDataType_SelectedIndexChanged, which does
            // nothing here because no column is selected yet.
            cmbDataType.DataSource = m_PluginManager.Plugins;
        }


        //=[メソッド]===================================================================

        /// <summary>
        /// 列一覧と重複しない「Column**」形式の列名を取得する。
        /// </summary>
        /// <returns>列名</returns>
        private string GetColumnName()
        {
            // The search checks only Column1 through ColumnN, where N is the row count. With rows
            // "Column1" and "Column3", i = 2 is free and "Column2" is returned.
            for (int i = 1; i <= lstColumns.Items.Count; ++i)
            {
                if (!lstColumns.Items.Contains("Column" + i))
                {
                    return "Column" + i;
                }
            }
            // This is reached only when Column1 through ColumnN are all taken, so ColumnN+1 is
            // free. With "Column1" and "Column2" it returns "Column3".
            return "Column" + (lstColumns.Items.Count + 1);
        }

        /// <summary>
        /// 列設定を複製したものを現在の表示に上書きする。
        /// </summary>
        public void CopySettings(List<ColumnSetting> settings)
        {
            // Only columnSettings is cleared. lstColumns is appended to, so the list box is
            // expected to be empty when this is called.
            columnSettings.Clear();
            foreach (ColumnSetting setting in settings)
            {
                // Each entry is stored as its Clone(), so the caller's list object itself is not
                // modified.
                columnSettings.Add(setting.Clone());
            }

            foreach (ColumnSetting setting in columnSettings)
            {
                lstColumns.Items.Add(setting.ColumnName);
            }
        }

        /// <summary>
        /// 一個上の列と指定した列を入れ替える。
        /// </summary>
        /// <param name="targetColumn">上に移動されるテキスト</param>
        private void MoveUpColumn(string targetColumn)
        {
            SuspendColumnListSelectedIndexChangedEvent();
            // The position is found from the row text by IndexOf, which returns the first equal
            // item.
            int index = lstColumns.Items.IndexOf(targetColumn);
            int index2 = index - 1;

            // 範囲外だったら何もしない
            if (index < 0)
            {
                ResumeColumnListSelectedIndexChangedEvnet();
                return;
            }
            // The first row cannot move up, so the method returns.
            if (index2 < 0)
            {
                ResumeColumnListSelectedIndexChangedEvnet();
                return;
            }

            // 置き換える
            string tmp = lstColumns.Items[index2].ToString();
            lstColumns.Items[index] = tmp;
            lstColumns.Items[index2] = targetColumn;

            // 列設定も入れ替え
            ColumnSetting swapHolder = columnSettings[index];
            // The same swap is applied to columnSettings so that each index still refers to the
            // same column in both lists.
            columnSettings[index] = columnSettings[index2];
            columnSettings[index2] = swapHolder;

            lstColumns.SelectedIndex = index2;
            // This is set while the handler is detached, so the next selection change saves the
            // text box into the row that was moved.
            pastSelectedIndex = index2;
            ResumeColumnListSelectedIndexChangedEvnet();
        }

        /// <summary>
        /// 一個下の列と指定した列を入れ替える。
        /// </summary>
        /// <param name="targetColumn">下に移動されるテキスト</param>
        private void MoveDownColumn(string targetColumn)
        {
            SuspendColumnListSelectedIndexChangedEvent();
            int index = lstColumns.Items.IndexOf(targetColumn);
            int index2 = index + 1;

            // 範囲外だったら何もしない
            if (index < 0)
            {
                ResumeColumnListSelectedIndexChangedEvnet();
                return;
            }
            // The last row cannot move down, so the method returns.
            if (lstColumns.Items.Count <= index2)
            {
                ResumeColumnListSelectedIndexChangedEvnet();
                return;
            }

            // 置き換える
            string tmp = lstColumns.Items[index2].ToString();
            lstColumns.Items[index] = tmp;
            lstColumns.Items[index2] = targetColumn;

            // 列設定も入れ替え
            ColumnSetting swapHolder = columnSettings[index];
            columnSettings[index] = columnSettings[index2];
            columnSettings[index2] = swapHolder;

            lstColumns.SelectedIndex = index2;
            // This mirrors MoveUpColumn: it records the moved row's new position for the next
            // save.
            pastSelectedIndex = index2;
            ResumeColumnListSelectedIndexChangedEvnet();
        }

        /// <summary>
        /// 不要なイベントを削除する
        /// </summary>
        private void SuspendColumnListSelectedIndexChangedEvent()
        {
            // Removal works on a new delegate because delegates with the same target and method
            // compare equal. Each Suspend must be paired with exactly one Resume.
            lstColumns.SelectedIndexChanged -= new EventHandler(lstColumns_SelectedIndexChanged);
        }

        /// <summary>
        /// 削除した処理を元に戻す
        /// </summary>
        private void ResumeColumnListSelectedIndexChangedEvnet()
        {
            // Adding without a prior removal would subscribe the handler twice and run it twice
            // per change.
            lstColumns.SelectedIndexChanged += new EventHandler(lstColumns_SelectedIndexChanged);
        }

        /// <summary>
        /// 不要なイベントを削除する
        /// </summary>
        private void SuspendCmbDataTypeSelectedIndexChangedEvent()
        {
            // This is paired with ResumeCmbDataTypeSelectedIndexChangedEvent in
            // lstColumns_SelectedIndexChanged.
            cmbDataType.SelectedIndexChanged -= new EventHandler(cmbDataType_SelectedIndexChanged);
        }

        /// <summary>
        /// 削除した処理を元に戻す
        /// </summary>
        private void ResumeCmbDataTypeSelectedIndexChangedEvent()
        {
            cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
        }
    }
}
