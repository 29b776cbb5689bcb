using System;
using System.Collections.Generic;
using DataGen.Plugin;
using DataGen.Generator;

namespace DataGen.Generator {
	/// <summary>
	/// Represents a data generator that generates fixed Int32 data.
	/// </summary>
	/// <para>
	/// 固定Int32型データジェネレータクラス
	/// </para>
	public sealed class FixedInt32Generator : DataGen.Plugin.GeneratorBase {
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <para>
		/// インスタンスを初期化します。
		/// </para>
		public FixedInt32Generator() {
		}

		/// <summary>
		/// Gets a plugin's name.
		/// </summary>
		/// <returns>
		/// A string that contains the plugin name.
		/// </returns>
		/// <para>
		/// プラグイン名を取得します。
		/// </para>
		/// <returns>
		/// プラグイン名を示す文字列
		/// </returns>
		public override string PluginName {
			get {
				return Resource.FixedInt32GeneratorResource.GeneratorName;
			}
		}

		/// <summary>
		/// Gets a generation type.
		/// </summary>
		/// <returns>
		/// One of the DataGenerationType values.
		/// </returns>
		/// <para>
		/// 生成種別を取得します。
		/// </para>
		/// <returns>
		/// DataGenerationType値のいずれか
		/// </returns>
		public override DataGenerationType GenerationType {
			get {
				return DataGenerationType.Normal;
			}
		}

		/// <summary>
		/// Gets an object that indicates a generation data type.
		/// </summary>
		/// <returns>
		/// A System.Type that indicates a generation data type.
		/// </returns>
		/// <para>
		/// データ生成型を示すオブジェクトを取得します。
		/// </para>
		/// <returns>
		/// データ生成型を示すSystem.Type
		/// </returns>
		public override Type GenerateDataType {
			get {
				return typeof(Int32);
			}
		}

		/// <summary>
		/// Gets an object relevant to the plugin's UI.
		/// </summary>
		/// <returns>
		/// A PluginUIBase object relevant to the plugin's UI.
		/// </returns>
		/// <para>
		/// プラグインのUIに関するオブジェクトを取得します。
		/// </para>
		/// <returns>
		/// プラグインのUIに関するPluginUIBaseオブジェクト
		/// </returns>
		public override PluginUIBase PluginUI {
			get {
				return this.pluginUI;
			}
			protected set {
				this.pluginUI = value;
			}
		}

		/// <summary>
		/// Creates a copy of the current generator.
		/// </summary>
		/// <returns>
		/// An object identical to the current.
		/// </returns>
		/// <para>
		/// 現在のジェネレータの複製を作成します。
		/// </para>
		/// <returns>
		/// 現在のインスタンスと同じオブジェクト
		/// </returns>
		public override GeneratorBase Clone() {
			// Copying a disposed generator throws rather than reading settings from a disposed
			// panel.
			this.ThrowObjectDisposedException();

			// The copy gets its own panel so that editing one generator's number never changes the
			// other's; only the current settings are carried over.
			var generator = new FixedInt32Generator();
			var ui = new FixedInt32GeneratorUI();
			// Settings are read from this generator's panel, not from its fixedValue field, so the
			// copy takes whatever number the panel currently shows.
			ui.SetPluginSettings(this.PluginUI.GetPluginSettings());
			generator.PluginUI = ui;
			return generator;
		}

		/// <summary>
		/// Executes the generation process with the generator.
		/// </summary>
		/// <returns>
		/// Generated GeneratorData.
		/// </returns>
		/// <para>
		/// ジェネレータを使い、生成処理を実行します。
		/// </para>
		/// <returns>
		/// 生成されたGeneratorData
		/// </returns>
		public override GeneratorData Execute() {
			// Each call returns fresh data with the same number; nothing varies between calls.
			var data = new FixedInt32GeneratorData();
			data.Value = this.fixedValue;
			return data;
		}

		/// <summary>
		/// 指定されたプラグイン設定値を適用します。
		/// </summary>
		/// <param name="pluginSettings">プラグイン設定値</param>
		public override void SetPluginSettings(Dictionary<string, object> pluginSettings) {
			// A null or partial settings dictionary leaves the current value unchanged, so it
			// stays zero until a setting with the key is applied.
			if (pluginSettings != null) {
				if (pluginSettings.ContainsKey(FixedInt32GeneratorConstants.FixedValueKey)) {
					// The cast requires the stored value to be a boxed Int32; a boxed long or
					// decimal throws InvalidCastException.
					this.fixedValue = (Int32)pluginSettings[FixedInt32GeneratorConstants.FixedValueKey];
				}
			}
		}

		private PluginUIBase pluginUI = new FixedInt32GeneratorUI();
		private Int32 fixedValue;
	}

	internal static class FixedInt32GeneratorConstants {
		/// <summary>
		/// The generator and its panel share this key, so renaming it breaks reading settings saved
		/// under the old name.
		/// </summary>
		internal const String FixedValueKey = "FixedValue";
	}
}
