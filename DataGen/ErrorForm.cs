/*
 * Shows an error report in a read-only text box that can be closed with a button and fully
 * selected with Ctrl+A.
 */
using System;
using System.Windows.Forms;

namespace DataGen
{
    /// <summary>
    /// エラー詳細ダイアログ。
    /// </summary>
    public partial class ErrorForm : Form
    {
        /// <summary>
        /// ErrorFormの新しいインスタンスを生成する。
        /// </summary>
        public ErrorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// エラーレポートを指定して、ErrorFormの新しいインスタンスを生成する。
        /// </summary>
        /// <param name="errorReport">表示するエラーレポート</param>
        public ErrorForm(string errorReport)
        {
            InitializeComponent();
            // The report is shown as given, without any change.
            this.txtErrorReport.Text = errorReport;

            // テキストボックス内への追記が終わった時点で、カーソル選択を一番最初に切り替える
            this.txtErrorReport.SelectionStart = 0;
        }

        /// <summary>
        /// Closeボタンを押すとダイアログを閉じる。
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ctrl+Aが押されたらテキストボックス内の文章を全て選択する。
        /// </summary>
        private void txtErrorReport_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+A does not select everything.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
            {
                txtErrorReport.SelectAll();
            }
        }
    }
}
