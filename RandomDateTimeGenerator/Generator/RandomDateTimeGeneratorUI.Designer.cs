namespace DataGen.Generator
{
    partial class RandomDateTimeGeneratorUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RandomDateTimeGeneratorUI));
            this.txtFormatString = new System.Windows.Forms.TextBox();
            this.lblFormatString = new System.Windows.Forms.Label();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.dtpLowerLimitDate = new System.Windows.Forms.DateTimePicker();
            this.dtpUpperLimitDate = new System.Windows.Forms.DateTimePicker();
            this.dtpLowerLimitTime = new System.Windows.Forms.DateTimePicker();
            this.dtpUpperLimitTime = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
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
            // dtpLowerLimitDate
            // 
            resources.ApplyResources(this.dtpLowerLimitDate, "dtpLowerLimitDate");
            this.dtpLowerLimitDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLowerLimitDate.Name = "dtpLowerLimitDate";
            // 
            // dtpUpperLimitDate
            // 
            resources.ApplyResources(this.dtpUpperLimitDate, "dtpUpperLimitDate");
            this.dtpUpperLimitDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpUpperLimitDate.Name = "dtpUpperLimitDate";
            // 
            // dtpLowerLimitTime
            // 
            resources.ApplyResources(this.dtpLowerLimitTime, "dtpLowerLimitTime");
            this.dtpLowerLimitTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLowerLimitTime.Name = "dtpLowerLimitTime";
            this.dtpLowerLimitTime.ShowUpDown = true;
            // 
            // dtpUpperLimitTime
            // 
            resources.ApplyResources(this.dtpUpperLimitTime, "dtpUpperLimitTime");
            this.dtpUpperLimitTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpUpperLimitTime.Name = "dtpUpperLimitTime";
            this.dtpUpperLimitTime.ShowUpDown = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dtpUpperLimitTime);
            this.Controls.Add(this.dtpLowerLimitTime);
            this.Controls.Add(this.dtpUpperLimitDate);
            this.Controls.Add(this.dtpLowerLimitDate);
            this.Controls.Add(this.txtFormatString);
            this.Controls.Add(this.lblFormatString);
            this.Controls.Add(this.lblUpperLimit);
            this.Controls.Add(this.lblLowerLimit);
            this.Name = "RandomDateTimeGeneratorUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtFormatString;
        private System.Windows.Forms.Label lblFormatString;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.DateTimePicker dtpLowerLimitDate;
        private System.Windows.Forms.DateTimePicker dtpUpperLimitDate;
        private System.Windows.Forms.DateTimePicker dtpLowerLimitTime;
        private System.Windows.Forms.DateTimePicker dtpUpperLimitTime;
    }
}
