namespace DataGen.Generator {
    partial class ContinuousInt32GeneratorUI {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGen.Generator.ContinuousInt32GeneratorUI));
            this.txtFormatString = new System.Windows.Forms.TextBox();
            this.cbxIsLoop = new System.Windows.Forms.CheckBox();
            this.lblFormatString = new System.Windows.Forms.Label();
            this.nudStep = new System.Windows.Forms.NumericUpDown();
            this.lblStep = new System.Windows.Forms.Label();
            this.nudEndValue = new System.Windows.Forms.NumericUpDown();
            this.lblEndValue = new System.Windows.Forms.Label();
            this.nudStartValue = new System.Windows.Forms.NumericUpDown();
            this.lblStartValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartValue)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFormatString
            // 
            resources.ApplyResources(this.txtFormatString, "txtFormatString");
            this.txtFormatString.Name = "txtFormatString";
            // 
            // cbxIsLoop
            // 
            resources.ApplyResources(this.cbxIsLoop, "cbxIsLoop");
            this.cbxIsLoop.Name = "cbxIsLoop";
            this.cbxIsLoop.UseVisualStyleBackColor = true;
            // 
            // lblFormatString
            // 
            resources.ApplyResources(this.lblFormatString, "lblFormatString");
            this.lblFormatString.Name = "lblFormatString";
            // 
            // nudStep
            // 
            resources.ApplyResources(this.nudStep, "nudStep");
            this.nudStep.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStep.Name = "nudStep";
            this.nudStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.lblStep.Name = "lblStep";
            // 
            // nudEndValue
            // 
            resources.ApplyResources(this.nudEndValue, "nudEndValue");
            this.nudEndValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudEndValue.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.nudEndValue.Name = "nudEndValue";
            this.nudEndValue.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // lblEndValue
            // 
            resources.ApplyResources(this.lblEndValue, "lblEndValue");
            this.lblEndValue.Name = "lblEndValue";
            // 
            // nudStartValue
            // 
            resources.ApplyResources(this.nudStartValue, "nudStartValue");
            this.nudStartValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudStartValue.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.nudStartValue.Name = "nudStartValue";
            // 
            // lblStartValue
            // 
            resources.ApplyResources(this.lblStartValue, "lblStartValue");
            this.lblStartValue.Name = "lblStartValue";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFormatString);
            this.Controls.Add(this.cbxIsLoop);
            this.Controls.Add(this.lblFormatString);
            this.Controls.Add(this.nudStep);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.nudEndValue);
            this.Controls.Add(this.lblEndValue);
            this.Controls.Add(this.nudStartValue);
            this.Controls.Add(this.lblStartValue);
            this.Name = "ContinuousInt32GeneratorUI";
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.TextBox txtFormatString;
        private System.Windows.Forms.CheckBox cbxIsLoop;
        private System.Windows.Forms.Label lblFormatString;
        private System.Windows.Forms.NumericUpDown nudStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.NumericUpDown nudEndValue;
        private System.Windows.Forms.Label lblEndValue;
        private System.Windows.Forms.NumericUpDown nudStartValue;
        private System.Windows.Forms.Label lblStartValue;
    }
}
