namespace DataGen
{
    partial class ColumnSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnSettingForm));
            this.lstColumns = new System.Windows.Forms.ListBox();
            this.btnAddColumn = new System.Windows.Forms.Button();
            this.btnRemoveColumn = new System.Windows.Forms.Button();
            this.btnMoveUpColumn = new System.Windows.Forms.Button();
            this.btnMoveDownColumn = new System.Windows.Forms.Button();
            this.lblColumnName = new System.Windows.Forms.Label();
            this.txtColumnName = new System.Windows.Forms.TextBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.cmbDataType = new System.Windows.Forms.ComboBox();
            this.gbxColumnSetting = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstColumns
            // 
            resources.ApplyResources(this.lstColumns, "lstColumns");
            this.lstColumns.FormattingEnabled = true;
            this.lstColumns.Name = "lstColumns";
            this.lstColumns.SelectedIndexChanged += new System.EventHandler(this.lstColumns_SelectedIndexChanged);
            // 
            // btnAddColumn
            // 
            resources.ApplyResources(this.btnAddColumn, "btnAddColumn");
            this.btnAddColumn.Name = "btnAddColumn";
            this.btnAddColumn.UseVisualStyleBackColor = true;
            this.btnAddColumn.Click += new System.EventHandler(this.btnAddColumn_Click);
            // 
            // btnRemoveColumn
            // 
            resources.ApplyResources(this.btnRemoveColumn, "btnRemoveColumn");
            this.btnRemoveColumn.Name = "btnRemoveColumn";
            this.btnRemoveColumn.UseVisualStyleBackColor = true;
            this.btnRemoveColumn.Click += new System.EventHandler(this.btnRemoveColumn_Click);
            // 
            // btnMoveUpColumn
            // 
            resources.ApplyResources(this.btnMoveUpColumn, "btnMoveUpColumn");
            this.btnMoveUpColumn.Name = "btnMoveUpColumn";
            this.btnMoveUpColumn.UseVisualStyleBackColor = true;
            this.btnMoveUpColumn.Click += new System.EventHandler(this.btnMoveUpColumn_Click);
            // 
            // btnMoveDownColumn
            // 
            resources.ApplyResources(this.btnMoveDownColumn, "btnMoveDownColumn");
            this.btnMoveDownColumn.Name = "btnMoveDownColumn";
            this.btnMoveDownColumn.UseVisualStyleBackColor = true;
            this.btnMoveDownColumn.Click += new System.EventHandler(this.btnMoveDownColumn_Click);
            // 
            // lblColumnName
            // 
            resources.ApplyResources(this.lblColumnName, "lblColumnName");
            this.lblColumnName.Name = "lblColumnName";
            // 
            // txtColumnName
            // 
            resources.ApplyResources(this.txtColumnName, "txtColumnName");
            this.txtColumnName.Name = "txtColumnName";
            // 
            // lblDataType
            // 
            resources.ApplyResources(this.lblDataType, "lblDataType");
            this.lblDataType.Name = "lblDataType";
            // 
            // cmbDataType
            // 
            resources.ApplyResources(this.cmbDataType, "cmbDataType");
            this.cmbDataType.DisplayMember = "PluginName";
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // gbxColumnSetting
            // 
            resources.ApplyResources(this.gbxColumnSetting, "gbxColumnSetting");
            this.gbxColumnSetting.Name = "gbxColumnSetting";
            this.gbxColumnSetting.TabStop = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ColumnSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxColumnSetting);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.txtColumnName);
            this.Controls.Add(this.lblColumnName);
            this.Controls.Add(this.btnMoveDownColumn);
            this.Controls.Add(this.btnMoveUpColumn);
            this.Controls.Add(this.btnRemoveColumn);
            this.Controls.Add(this.btnAddColumn);
            this.Controls.Add(this.lstColumns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lstColumns;
        private System.Windows.Forms.Button btnAddColumn;
        private System.Windows.Forms.Button btnRemoveColumn;
        private System.Windows.Forms.Button btnMoveUpColumn;
        private System.Windows.Forms.Button btnMoveDownColumn;
        private System.Windows.Forms.Label lblColumnName;
        private System.Windows.Forms.TextBox txtColumnName;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.GroupBox gbxColumnSetting;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
