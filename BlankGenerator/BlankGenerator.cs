/*
 * Implements a generator plugin whose output is a string data object holding an empty string. Each
 * generator creates one BlankGeneratorData when constructed, and Execute hands back that same
 * object on every call. Clone builds a new generator and gives it a new NoSettingsUI loaded with
 * the settings from this generator's UI. SetPluginSettings ignores its input, so settings move
 * only through the UI objects.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DataGen.Plugin.Common;
using DataGen.Plugin;
using DataGen.Generator.Resource;

namespace DataGen.Generator
{
    /// <summary>
    /// 空GeneratorData
    /// </summary>
    public sealed class BlankGeneratorData : GeneratorData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlankGeneratorData()
            : base()
        {
            // The inherited value is set to an empty string, which fits the string type that
            // GenerateDataType reports.
            value = string.Empty;
        }
    }
    /// <summary>
    /// 空Generator
    /// </summary>
    public sealed class BlankGenerator : GeneratorBase
    {
        /// <summary>
        /// Generatorの名称を取得する。
        /// </summary>
        public override string PluginName => BlankGeneratorResource.GeneratorName;

        /// <summary>
        /// Generatorの生成タイプを取得する。
        /// </summary>
        public override DataGenerationType GenerationType => DataGenerationType.Normal;

        /// <summary>
        /// Generatorが生成するデータの型を取得する。
        /// </summary>
        public override Type GenerateDataType => typeof(string);

        /// <summary>
        /// Generatorで使用されるUIを取得または設定する。
        /// </summary>
        public override PluginUIBase PluginUI
        {
            get => pluginUI;
            protected set => pluginUI = value;
        }

        /// <summary>
        /// Created once per generator and shared by every Execute call.
        /// </summary>
        BlankGeneratorData generatorData = new BlankGeneratorData();
        PluginUIBase pluginUI = new NoSettingsUI();

        /// <summary>
        /// このGeneratorのクローンを得る。
        /// </summary>
        /// <returns>生成されたクローン。</returns>
        public override GeneratorBase Clone()
        {
            // オブジェクト破棄チェック
            ThrowObjectDisposedException();

            // 新しいクローンを作成
            BlankGenerator result = new BlankGenerator();
            NoSettingsUI ui = new NoSettingsUI();
            // Settings are copied through the UI because SetPluginSettings discards whatever it is
            // given.
            ui.SetPluginSettings(this.PluginUI.GetPluginSettings());
            // The protected setter is reachable here because the clone is the same class.
            result.PluginUI = ui;
            return result;
        }

        /// <summary>
        /// Generatorを実行する。
        /// </summary>
        /// <returns>GeneratorData</returns>
        public override GeneratorData Execute()
        {
            // Returns the same instance each time rather than a new object.
            return generatorData;
        }
        /// <summary>
        /// PlugInの現在の状態を設定する。
        /// </summary>
        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
        }
    }
}
