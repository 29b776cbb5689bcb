namespace DataGen.Generator
{
    partial class OrderListedStringGeneratorUI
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// このメソッドはデザイナでの変更サポートに必要  
        /// です。このメソッドの内容をコード エディターで変更しないで 
        /// ください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderListedStringGeneratorUI));
            this.textString = new System.Windows.Forms.TextBox();
            this.btnRemoveItem = new System.Windows.Forms.Button();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnMoveDownItem = new System.Windows.Forms.Button();
            this.btnMoveUpItem = new System.Windows.Forms.Button();
            this.lblOrderListedString = new System.Windows.Forms.Label();
            this.lstOrderList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // textString
            // 
            resources.ApplyResources(this.textString, "textString");
            this.textString.Name = "textString";
            // 
            // btnRemoveItem
            // 
            resources.ApplyResources(this.btnRemoveItem, "btnRemoveItem");
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.UseVisualStyleBackColor = true;
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // btnAddItem
            // 
            resources.ApplyResources(this.btnAddItem, "btnAddItem");
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnMoveDownItem
            // 
            resources.ApplyResources(this.btnMoveDownItem, "btnMoveDownItem");
            this.btnMoveDownItem.Name = "btnMoveDownItem";
            this.btnMoveDownItem.UseVisualStyleBackColor = true;
            this.btnMoveDownItem.Click += new System.EventHandler(this.btnMoveDownItem_Click);
            // 
            // btnMoveUpItem
            // 
            resources.ApplyResources(this.btnMoveUpItem, "btnMoveUpItem");
            this.btnMoveUpItem.Name = "btnMoveUpItem";
            this.btnMoveUpItem.UseVisualStyleBackColor = true;
            this.btnMoveUpItem.Click += new System.EventHandler(this.btnMoveUpItem_Click);
            // 
            // lblOrderListedString
            // 
            resources.ApplyResources(this.lblOrderListedString, "lblOrderListedString");
            this.lblOrderListedString.Name = "lblOrderListedString";
            // 
            // lstOrderList
            // 
            resources.ApplyResources(this.lstOrderList, "lstOrderList");
            this.lstOrderList.FormattingEnabled = true;
            this.lstOrderList.Name = "lstOrderList";
            // 
            // OrderListedStringGeneratorUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textString);
            this.Controls.Add(this.btnRemoveItem);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.btnMoveDownItem);
            this.Controls.Add(this.btnMoveUpItem);
            this.Controls.Add(this.lblOrderListedString);
            this.Controls.Add(this.lstOrderList);
            this.Name = "OrderListedStringGeneratorUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textString;
        private System.Windows.Forms.Button btnRemoveItem;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnMoveDownItem;
        private System.Windows.Forms.Button btnMoveUpItem;
        private System.Windows.Forms.Label lblOrderListedString;
        private System.Windows.Forms.ListBox lstOrderList;
    }
}
