/*
 * Holds the FixedValue setting for one fixed-Int32 generator in a NumericUpDown and a dictionary
 * kept for the life of the control. GetPluginSettings copies the control's value into that
 * dictionary and returns it, and SetPluginSettings puts a stored value back into the control. The
 * generator's Clone passes one UI's settings straight into a new UI this way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DataGen.Generator {
	/// <summary>
	/// Provides an interface for a FixedInt32Generator.
	/// </summary>
	/// <para>
	/// FixedInt32Generatorのユーザインターフェースを提供します。
	/// </para>
	public sealed class FixedInt32GeneratorUI : DataGen.Plugin.PluginUIBase {
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <para>
		/// インスタンスを初期化します。
		/// </para>
		public FixedInt32GeneratorUI() {
			InitializeComponent();
		}

		/// <summary>
		/// プラグイン設定値を取得します。
		/// </summary>
		/// <returns>プラグイン設定値</returns>
		public override Dictionary<string, object> GetPluginSettings() {
			if (pluginSettings.ContainsKey(FixedInt32GeneratorConstants.FixedValueKey)) {
				// The decimal is cast to Int32, so the key always holds an Int32, the type that
				// SetPluginSettings casts back.
				pluginSettings[FixedInt32GeneratorConstants.FixedValueKey] = (Int32)nudFixedValue.Value;
			} else {
				pluginSettings.Add(FixedInt32GeneratorConstants.FixedValueKey, (Int32)Convert.ChangeType(nudFixedValue.Value, typeof(Int32)));
			}

			// Each call returns the same dictionary instance, so a caller holding it sees later
			// overwrites of the key.
			return this.pluginSettings;
		}

		/// <summary>
		/// 指定されたプラグイン設定値を適用します。
		/// </summary>
		/// <param name="pluginSettings">プラグイン設定値</param>
		public override void SetPluginSettings(Dictionary<string, object> pluginSettings) {
			if (pluginSettings == null) {
				return;
			}

			if (pluginSettings.ContainsKey(FixedInt32GeneratorConstants.FixedValueKey)) {
				// Unboxing needs a boxed Int32, and a value outside the control's Minimum and
				// Maximum makes the NumericUpDown throw.
				this.nudFixedValue.Value = (Int32)pluginSettings[FixedInt32GeneratorConstants.FixedValueKey];
			}
		}

		/// <summary>
		/// コンポーネントによって使用されているすべてのリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixedInt32GeneratorUI));
			this.label1 = new System.Windows.Forms.Label();
			this.nudFixedValue = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nudFixedValue)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// nudFixedValue
			// 
			resources.ApplyResources(this.nudFixedValue, "nudFixedValue");
			this.nudFixedValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.nudFixedValue.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.nudFixedValue.Name = "nudFixedValue";
			// 
			// FixedInt32GeneratorUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.nudFixedValue);
			this.Controls.Add(this.label1);
			this.Name = "FixedInt32GeneratorUI";
			((System.ComponentModel.ISupportInitialize)(this.nudFixedValue)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudFixedValue;
		private Dictionary<String, Object> pluginSettings = new Dictionary<String, Object>();
	}
}
