namespace DataGen.Generator
{
    partial class RandomTimeGeneratorUI
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::DataGen.Generator.RandomTimeGeneratorUI));
            this.dtpUpperLimitTime = new System.Windows.Forms.DateTimePicker();
            this.dtpLowerLimitTime = new System.Windows.Forms.DateTimePicker();
            this.txtFormatString = new System.Windows.Forms.TextBox();
            this.lblFormatString = new System.Windows.Forms.Label();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dtpUpperLimitTime
            // 
            resources.ApplyResources(this.dtpUpperLimitTime, "dtpUpperLimitTime");
            this.dtpUpperLimitTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpUpperLimitTime.Name = "dtpUpperLimitTime";
            this.dtpUpperLimitTime.ShowUpDown = true;
            // 
            // dtpLowerLimitTime
            // 
            resources.ApplyResources(this.dtpLowerLimitTime, "dtpLowerLimitTime");
            this.dtpLowerLimitTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLowerLimitTime.Name = "dtpLowerLimitTime";
            this.dtpLowerLimitTime.ShowUpDown = true;
            // 
            // txtFormatString
            // 
            resources.ApplyResources(this.txtFormatString, "txtFormatString");
            this.txtFormatString.Name = "txtFormatString";
            // 
            // lblFormatString
            // 
            resources.ApplyResources(this.lblFormatString, "lblFormatString");
            this.lblFormatString.Name = "lblFormatString";
            // 
            // lblUpperLimit
            // 
            resources.ApplyResources(this.lblUpperLimit, "lblUpperLimit");
            this.lblUpperLimit.Name = "lblUpperLimit";
            // 
            // lblLowerLimit
            // 
            resources.ApplyResources(this.lblLowerLimit, "lblLowerLimit");
            this.lblLowerLimit.Name = "lblLowerLimit";
            // 
            // RandomTimeGeneratorUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dtpUpperLimitTime);
            this.Controls.Add(this.dtpLowerLimitTime);
            this.Controls.Add(this.txtFormatString);
            this.Controls.Add(this.lblFormatString);
            this.Controls.Add(this.lblUpperLimit);
            this.Controls.Add(this.lblLowerLimit);
            this.Name = "RandomTimeGeneratorUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpUpperLimitTime;
        private System.Windows.Forms.DateTimePicker dtpLowerLimitTime;
        private System.Windows.Forms.TextBox txtFormatString;
        private System.Windows.Forms.Label lblFormatString;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.Label lblLowerLimit;
    }
}
