namespace DataGen
{
    partial class OutputCsvSettingUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputCsvSettingUI));
            this.grpSeparatorCharacter = new System.Windows.Forms.GroupBox();
            this.rdbSeparatorTab = new System.Windows.Forms.RadioButton();
            this.rdbSeparatorComma = new System.Windows.Forms.RadioButton();
            this.grpEscapeCharacter = new System.Windows.Forms.GroupBox();
            this.rdbEscapeAlways = new System.Windows.Forms.RadioButton();
            this.rdbEscapeNotAlways = new System.Windows.Forms.RadioButton();
            this.rdbEscapeAuto = new System.Windows.Forms.RadioButton();
            this.chkOutputFieldNameOnFirstRow = new System.Windows.Forms.CheckBox();
            this.grpSeparatorCharacter.SuspendLayout();
            this.grpEscapeCharacter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSeparatorCharacter
            // 
            resources.ApplyResources(this.grpSeparatorCharacter, "grpSeparatorCharacter");
            this.grpSeparatorCharacter.Controls.Add(this.rdbSeparatorTab);
            this.grpSeparatorCharacter.Controls.Add(this.rdbSeparatorComma);
            this.grpSeparatorCharacter.Name = "grpSeparatorCharacter";
            this.grpSeparatorCharacter.TabStop = false;
            // 
            // rdbSeparatorTab
            // 
            resources.ApplyResources(this.rdbSeparatorTab, "rdbSeparatorTab");
            this.rdbSeparatorTab.Name = "rdbSeparatorTab";
            this.rdbSeparatorTab.UseVisualStyleBackColor = true;
            // 
            // rdbSeparatorComma
            // 
            resources.ApplyResources(this.rdbSeparatorComma, "rdbSeparatorComma");
            this.rdbSeparatorComma.Checked = true;
            this.rdbSeparatorComma.Name = "rdbSeparatorComma";
            this.rdbSeparatorComma.TabStop = true;
            this.rdbSeparatorComma.UseVisualStyleBackColor = true;
            // 
            // grpEscapeCharacter
            // 
            resources.ApplyResources(this.grpEscapeCharacter, "grpEscapeCharacter");
            this.grpEscapeCharacter.Controls.Add(this.rdbEscapeAlways);
            this.grpEscapeCharacter.Controls.Add(this.rdbEscapeNotAlways);
            this.grpEscapeCharacter.Controls.Add(this.rdbEscapeAuto);
            this.grpEscapeCharacter.Name = "grpEscapeCharacter";
            this.grpEscapeCharacter.TabStop = false;
            // 
            // rdbEscapeAlways
            // 
            resources.ApplyResources(this.rdbEscapeAlways, "rdbEscapeAlways");
            this.rdbEscapeAlways.Name = "rdbEscapeAlways";
            this.rdbEscapeAlways.UseVisualStyleBackColor = true;
            // 
            // rdbEscapeNotAlways
            // 
            resources.ApplyResources(this.rdbEscapeNotAlways, "rdbEscapeNotAlways");
            this.rdbEscapeNotAlways.Name = "rdbEscapeNotAlways";
            this.rdbEscapeNotAlways.UseVisualStyleBackColor = true;
            // 
            // rdbEscapeAuto
            // 
            resources.ApplyResources(this.rdbEscapeAuto, "rdbEscapeAuto");
            this.rdbEscapeAuto.Checked = true;
            this.rdbEscapeAuto.Name = "rdbEscapeAuto";
            this.rdbEscapeAuto.TabStop = true;
            this.rdbEscapeAuto.UseVisualStyleBackColor = true;
            // 
            // chkOutputFieldNameOnFirstRow
            // 
            resources.ApplyResources(this.chkOutputFieldNameOnFirstRow, "chkOutputFieldNameOnFirstRow");
            this.chkOutputFieldNameOnFirstRow.Name = "chkOutputFieldNameOnFirstRow";
            this.chkOutputFieldNameOnFirstRow.UseVisualStyleBackColor = true;
            // 
            // OutputCsvSettingUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkOutputFieldNameOnFirstRow);
            this.Controls.Add(this.grpSeparatorCharacter);
            this.Controls.Add(this.grpEscapeCharacter);
            this.Name = "OutputCsvSettingUI";
            this.grpSeparatorCharacter.ResumeLayout(false);
            this.grpSeparatorCharacter.PerformLayout();
            this.grpEscapeCharacter.ResumeLayout(false);
            this.grpEscapeCharacter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpSeparatorCharacter;
        private System.Windows.Forms.RadioButton rdbSeparatorTab;
        private System.Windows.Forms.RadioButton rdbSeparatorComma;
        private System.Windows.Forms.GroupBox grpEscapeCharacter;
        private System.Windows.Forms.RadioButton rdbEscapeAlways;
        private System.Windows.Forms.RadioButton rdbEscapeNotAlways;
        private System.Windows.Forms.RadioButton rdbEscapeAuto;
        private System.Windows.Forms.CheckBox chkOutputFieldNameOnFirstRow;
    }
}
