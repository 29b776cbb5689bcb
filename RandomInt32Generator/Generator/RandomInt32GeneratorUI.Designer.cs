namespace DataGen.Generator
{
    partial class RandomInt32GeneratorUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RandomInt32GeneratorUI));
            this.txtFormatString = new System.Windows.Forms.TextBox();
            this.lblFormatString = new System.Windows.Forms.Label();
            this.nudUpperLimit = new System.Windows.Forms.NumericUpDown();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.nudLowerLimit = new System.Windows.Forms.NumericUpDown();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpperLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerLimit)).BeginInit();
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
            // nudUpperLimit
            // 
            resources.ApplyResources(this.nudUpperLimit, "nudUpperLimit");
            this.nudUpperLimit.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudUpperLimit.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.nudUpperLimit.Name = "nudUpperLimit";
            this.nudUpperLimit.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblUpperLimit
            // 
            resources.ApplyResources(this.lblUpperLimit, "lblUpperLimit");
            this.lblUpperLimit.Name = "lblUpperLimit";
            // 
            // nudLowerLimit
            // 
            resources.ApplyResources(this.nudLowerLimit, "nudLowerLimit");
            this.nudLowerLimit.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudLowerLimit.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.nudLowerLimit.Name = "nudLowerLimit";
            // 
            // lblLowerLimit
            // 
            resources.ApplyResources(this.lblLowerLimit, "lblLowerLimit");
            this.lblLowerLimit.Name = "lblLowerLimit";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFormatString);
            this.Controls.Add(this.lblFormatString);
            this.Controls.Add(this.nudUpperLimit);
            this.Controls.Add(this.lblUpperLimit);
            this.Controls.Add(this.nudLowerLimit);
            this.Controls.Add(this.lblLowerLimit);
            this.Name = "RandomInt32GeneratorUI";
            ((System.ComponentModel.ISupportInitialize)(this.nudUpperLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtFormatString;
        private System.Windows.Forms.Label lblFormatString;
        private System.Windows.Forms.NumericUpDown nudUpperLimit;
        private System.Windows.Forms.Label lblUpperLimit;
        private System.Windows.Forms.NumericUpDown nudLowerLimit;
        private System.Windows.Forms.Label lblLowerLimit;
    }
}
