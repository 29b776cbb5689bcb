/*
 * Fixed-size dialog built entirely in code. It shows the application name in bold, then the
 * product version and company name taken from Application, with one OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataGen
{
    /// <summary>
    /// バージョン情報ダイアログ。
    /// </summary>
    public class AboutForm : Form
    {
        /// <summary>
        /// AboutFormの新しいインスタンスを生成する。
        /// </summary>
        public AboutForm()
        {
            Label lblProduct = new Label();
            lblProduct.AutoSize = true;
            lblProduct.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
            lblProduct.Location = new Point(16, 16);
            lblProduct.Text = AppResource.ApplicationName;

            Label lblVersion = new Label();
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(18, 48);
            lblVersion.Text = "バージョン " + Application.ProductVersion;

            Label lblCompany = new Label();
            lblCompany.AutoSize = true;
            lblCompany.Location = new Point(18, 70);
            lblCompany.Text = Application.CompanyName;

            Button btnOK = new Button();
            // Setting DialogResult on the button lets a click close a modal ShowDialog call with
            // OK, without needing a Click handler.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(197, 100);
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "OK";

            this.Text = "バージョン情報";
            // A client area of 284 by 135 leaves room below the labels for the button, placed at y
            // 100 with a height of 23.
            this.ClientSize = new Size(284, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // Using the same button as both AcceptButton and CancelButton makes Enter and Esc each
            // close the dialog with OK.
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
            this.Controls.Add(lblProduct);
            this.Controls.Add(lblVersion);
            this.Controls.Add(lblCompany);
            this.Controls.Add(btnOK);
        }
    }
}
