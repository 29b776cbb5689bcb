/*
 * Windows Forms panel that edits the fixed date-time through two pickers, one for the calendar day
 * and one for the time of day. SetPluginSettings splits a stored DateTime across the two pickers.
 * GetPluginSettings joins them back into one DateTime under the FixedValue key. The same
 * dictionary field is returned on every call and updated in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataGen.Generator
{
    /// <summary>
    /// 固定のDateTime値を生成するジェネレーターの設定用UI
    /// </summary>
    public sealed class FixedDateTimeGeneratorUI : DataGen.Plugin.PluginUIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FixedDateTimeGeneratorUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プラグイン個別の設定を返すメソッド
        /// </summary>
        /// <returns>プラグイン設定</returns>
        public override Dictionary<string, object> GetPluginSettings()
        {
            // Joins the date picker's day with the time picker's time of day: a day D at any clock
            // time plus a time picker at 14:30:00 gives D 14:30:00. The dictionary returned is
            // this object's own field, so a later call overwrites the value a caller already
            // holds.
            if (this.pluginSettings.ContainsKey(FixedDateTimeGeneratorConstants.FixedValueKey))
            {
                this.pluginSettings[FixedDateTimeGeneratorConstants.FixedValueKey] = this.dtpFixedDate.Value.Date
                    .Add(this.dtpFixedTime.Value.TimeOfDay);
            }
            else
            {
                this.pluginSettings.Add(FixedDateTimeGeneratorConstants.FixedValueKey, this.dtpFixedDate.Value.Date
                    .Add(this.dtpFixedTime.Value.TimeOfDay));
            }

            return this.pluginSettings;
        }

        /// <summary>
        /// プラグイン個別の設定を行うメソッド
        /// </summary>
        /// <param name="pluginSettings">設定パラメタ</param>
        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            // Null input, and a dictionary without the key, both leave the pickers as they are.
            if (pluginSettings == null)
            {
                return;
            }

            if (pluginSettings.ContainsKey(FixedDateTimeGeneratorConstants.FixedValueKey))
            {
                this.dtpFixedDate.Value = ((DateTime)pluginSettings[FixedDateTimeGeneratorConstants.FixedValueKey])
                    .Date;
                // The time picker's date part is pinned to MinimumDate's day, the same day
                // MinimumTime and MaximumTime use, so only its time of day carries meaning.
                this.dtpFixedTime.Value = FixedDateTimeGeneratorConstants.MinimumDate
                    .Add(((DateTime)pluginSettings[FixedDateTimeGeneratorConstants.FixedValueKey]).TimeOfDay);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing is true, then always calls the
            // base dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixedDateTimeGeneratorUI));
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFixedDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFixedTime = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dtpFixedDate
            // 
            resources.ApplyResources(this.dtpFixedDate, "dtpFixedDate");
            this.dtpFixedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFixedDate.Name = "dtpFixedDate";
            // 
            // dtpFixedTime
            // 
            resources.ApplyResources(this.dtpFixedTime, "dtpFixedTime");
            this.dtpFixedTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFixedTime.Name = "dtpFixedTime";
            this.dtpFixedTime.ShowUpDown = true;
            // 
            // FixedDateTimeGeneratorUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dtpFixedTime);
            this.Controls.Add(this.dtpFixedDate);
            this.Controls.Add(this.label1);
            this.Name = "FixedDateTimeGeneratorUI";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFixedDate;
        private System.Windows.Forms.DateTimePicker dtpFixedTime;

        #endregion

        #region 内部データ

        /// <summary>
        /// 設定用データ
        /// </summary>
        private Dictionary<string, Object> pluginSettings = new Dictionary<string, object>();

        #endregion
    }
}
