namespace DataGen
{
    partial class OutputGeneralSettingUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputGeneralSettingUI));
            this.cmbNewlineCharacter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTextEncoding = new System.Windows.Forms.ComboBox();
            this.lblTextEncoding = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbNewlineCharacter
            // 
            this.cmbNewlineCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewlineCharacter.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNewlineCharacter, "cmbNewlineCharacter");
            this.cmbNewlineCharacter.Name = "cmbNewlineCharacter";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbTextEncoding
            // 
            this.cmbTextEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextEncoding.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTextEncoding, "cmbTextEncoding");
            this.cmbTextEncoding.Name = "cmbTextEncoding";
            // 
            // lblTextEncoding
            // 
            resources.ApplyResources(this.lblTextEncoding, "lblTextEncoding");
            this.lblTextEncoding.Name = "lblTextEncoding";
            // 
            // OutputGeneralSettingUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbNewlineCharacter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbTextEncoding);
            this.Controls.Add(this.lblTextEncoding);
            this.Name = "OutputGeneralSettingUI";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cmbNewlineCharacter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTextEncoding;
        private System.Windows.Forms.Label lblTextEncoding;
    }
}
