/*
 * Settings panel with two date pickers for the limits and a text box for the format pattern,
 * mapped to and from a dictionary under the shared constant keys. GetPluginSettings reads the
 * controls into the dictionary and SetPluginSettings writes dictionary values back into them. Both
 * directions keep only the date part, so the limits always sit at midnight. The dictionary is one
 * reused instance, so a caller holding an earlier result sees it change on the next
 * GetPluginSettings call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataGen.Plugin;

namespace DataGen.Generator
{
    /// <summary>
    /// RandomDateGeneratorの設定画面クラス
    /// </summary>
    public sealed class RandomDateGeneratorUI : PluginUIBase
    {
        #region フィールド

        /// <summary>
        /// UIで設定された生成プラグインの設定値
        /// </summary>
        private Dictionary<string, object> pluginSettings = new Dictionary<string, object>();

        #endregion
        #region コンストラクタ

        /// <summary>
        /// ランダムな日付生成の設定UIを初期化します
        /// </summary>
        public RandomDateGeneratorUI()
        {
            // The pickers are created inside InitializeComponent, so it must run before their
            // values are assigned.
            this.InitializeComponent();
            // The starting range spans 1753-01-01 to 9998-12-31, which lies inside the
            // DateTimePicker limits; a Value outside MinDate..MaxDate throws
            // ArgumentOutOfRangeException.
            this.dtpLowerLimitDate.Value = RandomDateGeneratorConstants.MinimumDate;
            this.dtpUpperLimitDate.Value = RandomDateGeneratorConstants.MaximumDate;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 生成プラグインの設定を取得します
        /// </summary>
        public override Dictionary<string, object> GetPluginSettings()
        {
            // Dictionary.Add throws on a duplicate key, so the entries from the previous call are
            // removed first.
            this.pluginSettings.Clear();
            // Dropping the time makes the generator's range run from midnight of the lower date to
            // midnight of the upper date, so the upper date can only come out as exactly 00:00.
            this.pluginSettings.Add(RandomDateGeneratorConstants.LowerLimitKey, this.dtpLowerLimitDate.Value.Date);
            this.pluginSettings.Add(RandomDateGeneratorConstants.UpperLimitKey, this.dtpUpperLimitDate.Value.Date);
            // An empty text box becomes an empty pattern, which the generator treats as "return a
            // Date".
            this.pluginSettings.Add(RandomDateGeneratorConstants.FormatStringKey, this.txtFormatString.Text);

            // The same instance is returned each time, so the next call overwrites what an earlier
            // caller holds.
            return this.pluginSettings;
        }

        /// <summary>
        /// 生成プラグインに設定を与えます
        /// </summary>
        /// <param name="pluginSettings">生成プラグインの設定</param>
        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            // Null input leaves every control unchanged.
            if (pluginSettings == null)
            {
                return;
            }

            // Keys are optional, and each missing one leaves its control as it was.
            if (pluginSettings.ContainsKey(RandomDateGeneratorConstants.LowerLimitKey))
            {
                this.dtpLowerLimitDate.Value = ((DateTime)pluginSettings[RandomDateGeneratorConstants.LowerLimitKey]).Date;
            }

            if (pluginSettings.ContainsKey(RandomDateGeneratorConstants.UpperLimitKey))
            {
                this.dtpUpperLimitDate.Value = ((DateTime)pluginSettings[RandomDateGeneratorConstants.UpperLimitKey]).Date;
            }

            if (pluginSettings.ContainsKey(RandomDateGeneratorConstants.FormatStringKey))
            {
                this.txtFormatString.Text = (string)pluginSettings[RandomDateGeneratorConstants.FormatStringKey];
            }
        }

        #endregion

        #region フォーム内部で使用するメソッド

        /// <summary>
        /// 破棄します
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windowsフォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RandomDateGeneratorUI));
            this.dtpUpperLimitDate = new System.Windows.Forms.DateTimePicker();
            this.dtpLowerLimitDate = new System.Windows.Forms.DateTimePicker();
            this.txtFormatString = new System.Windows.Forms.TextBox();
            this.lblFormatString = new System.Windows.Forms.Label();
            this.lblUpperLimit = new System.Windows.Forms.Label();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dtpUpperLimitDate
            // 
            resources.ApplyResources(this.dtpUpperLimitDate, "dtpUpperLimitDate");
            this.dtpUpperLimitDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpUpperLimitDate.Name = "dtpUpperLimitDate";
            // 
            // dtpLowerLimitDate
            // 
            resources.ApplyResources(this.dtpLowerLimitDate, "dtpLowerLimitDate");
            this.dtpLowerLimitDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLowerLimitDate.Name = "dtpLowerLimitDate";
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
            // RandomDateGeneratorUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dtpUpperLimitDate);
            this.Controls.Add(this.dtpLowerLimitDate);
            this.Controls.Add(this.txtFormatString);
            this.Controls.Add(this.lblFormatString);
            this.Controls.Add(this.lblUpperLimit);
            this.Controls.Add(this.lblLowerLimit);
            this.Name = "RandomDateGeneratorUI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Windows Form デザイナで定義するフィールド

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 上限日付
        /// </summary>
        private DateTimePicker dtpUpperLimitDate;

        /// <summary>
        /// 下限日付
        /// </summary>
        private DateTimePicker dtpLowerLimitDate;

        /// <summary>
        /// フォーマットを設定するテキストボックスのコントロール
        /// </summary>
        private TextBox txtFormatString;

        /// <summary>
        /// フォーマット文字列を設定するコントロールのラベル
        /// </summary>
        private Label lblFormatString;

        /// <summary>
        /// 上限値を設定するコントロールのラベル
        /// </summary>
        private Label lblUpperLimit;

        /// <summary>
        /// 下限値を設定するコントロールのラベル
        /// </summary>
        private Label lblLowerLimit;

        #endregion
    }
}
