namespace DataGen.Generator
{
	partial class PersonalNameGeneratorUI
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalNameGeneratorUI));
			this.btnSurNameDictBrowse = new System.Windows.Forms.Button();
			this.txtSurNameDictionaryPath = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMaleNameDictionaryPath = new System.Windows.Forms.TextBox();
			this.btnMaleNameDictBrowse = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txtFemaleNameDictionaryPath = new System.Windows.Forms.TextBox();
			this.btnFemaleNameDictBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSurNameDictBrowse
			// 
			resources.ApplyResources(this.btnSurNameDictBrowse, "btnSurNameDictBrowse");
			this.btnSurNameDictBrowse.Name = "btnSurNameDictBrowse";
			this.btnSurNameDictBrowse.UseVisualStyleBackColor = true;
			this.btnSurNameDictBrowse.Click += new System.EventHandler(this.btnSurNameDictBrowse_Click);
			// 
			// txtSurNameDictionaryPath
			// 
			resources.ApplyResources(this.txtSurNameDictionaryPath, "txtSurNameDictionaryPath");
			this.txtSurNameDictionaryPath.Name = "txtSurNameDictionaryPath";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtMaleNameDictionaryPath
			// 
			resources.ApplyResources(this.txtMaleNameDictionaryPath, "txtMaleNameDictionaryPath");
			this.txtMaleNameDictionaryPath.Name = "txtMaleNameDictionaryPath";
			// 
			// btnMaleNameDictBrowse
			// 
			resources.ApplyResources(this.btnMaleNameDictBrowse, "btnMaleNameDictBrowse");
			this.btnMaleNameDictBrowse.Name = "btnMaleNameDictBrowse";
			this.btnMaleNameDictBrowse.UseVisualStyleBackColor = true;
			this.btnMaleNameDictBrowse.Click += new System.EventHandler(this.btnMaleNameDictBrowse_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txtFemaleNameDictionaryPath
			// 
			resources.ApplyResources(this.txtFemaleNameDictionaryPath, "txtFemaleNameDictionaryPath");
			this.txtFemaleNameDictionaryPath.Name = "txtFemaleNameDictionaryPath";
			// 
			// btnFemaleNameDictBrowse
			// 
			resources.ApplyResources(this.btnFemaleNameDictBrowse, "btnFemaleNameDictBrowse");
			this.btnFemaleNameDictBrowse.Name = "btnFemaleNameDictBrowse";
			this.btnFemaleNameDictBrowse.UseVisualStyleBackColor = true;
			this.btnFemaleNameDictBrowse.Click += new System.EventHandler(this.btnFemaleNameDictBrowse_Click);
			// 
			// PersonalNameGeneratorUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnFemaleNameDictBrowse);
			this.Controls.Add(this.btnMaleNameDictBrowse);
			this.Controls.Add(this.btnSurNameDictBrowse);
			this.Controls.Add(this.txtFemaleNameDictionaryPath);
			this.Controls.Add(this.txtMaleNameDictionaryPath);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtSurNameDictionaryPath);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "PersonalNameGeneratorUI";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnSurNameDictBrowse;
		private System.Windows.Forms.TextBox txtSurNameDictionaryPath;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtMaleNameDictionaryPath;
		private System.Windows.Forms.Button btnMaleNameDictBrowse;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtFemaleNameDictionaryPath;
		private System.Windows.Forms.Button btnFemaleNameDictBrowse;
	}
}
