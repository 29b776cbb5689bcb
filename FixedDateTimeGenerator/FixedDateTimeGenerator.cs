/*
 * Produces the same configured DateTime on every generated row. SetPluginSettings reads a boxed
 * DateTime stored under the FixedValue key into fixedValue. Each Execute call then wraps that
 * value in a new SDGDateTime inside a new FixedDateTimeGeneratorData.
 * FixedDateTimeGeneratorUI.GetPluginSettings builds a dictionary with that key from its two
 * pickers. Until settings are applied, the value stays at MinimumDate.
 */
using System;
using System.Collections.Generic;

namespace DataGen.Generator
{
    /// <summary>
    /// 固定のDateTime値を生成するジェネレーター
    /// </summary>
    public sealed class FixedDateTimeGenerator : DataGen.Plugin.GeneratorBase
    {
        #region パブリック メソッド

        /// <summary>
        /// 一行のデータを生成するメソッド
        /// </summary>
        /// <returns></returns>
        public override DataGen.Plugin.GeneratorData Execute()
        {
            // A fresh data object is built for each row, so rows never share an instance; the
            // MinimumDate default set by its constructor is replaced on the next line.
            FixedDateTimeGeneratorData generatorData = new FixedDateTimeGeneratorData();

            generatorData.Value = new SDGDateTime(this.fixedValue);

            return generatorData;
        }

        /// <summary>
        /// プラグイン個別の設定を行うメソッド
        /// </summary>
        /// <param name="pluginSettings">設定パラメタ</param>
        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            // A null dictionary, or one without the key, leaves the current value unchanged; a
            // value under the key that is not a boxed DateTime makes the cast throw
            // InvalidCastException.
            if (pluginSettings != null
                && pluginSettings.ContainsKey(FixedDateTimeGeneratorConstants.FixedValueKey))
            {
                this.fixedValue = (DateTime)pluginSettings[FixedDateTimeGeneratorConstants.FixedValueKey];
            }
        }

        #endregion

        #region パブリック プロパティ

        /// <summary>
        /// 出力データの型
        /// </summary>
        public override Type GenerateDataType { get { return typeof(SDGDateTime); } }

        /// <summary>
        /// 種類
        /// </summary>
        public override DataGen.Plugin.DataGenerationType GenerationType
        {
            get
            {
                return Plugin.DataGenerationType.Normal;
            }
        }

        /// <summary>
        /// プラグイン名
        /// </summary>
        public override string PluginName
        {
            get
            {
                return DataGen.Generator.Resource.FixedDateTimeGeneratorResource.GeneratorName;
            }
        }

        /// <summary>
        /// 設定用UI
        /// </summary>
        public override DataGen.Plugin.PluginUIBase PluginUI
        {
            get
            {
                return this.pluginUI;
            }
            // Protected, so outside code cannot replace the UI; Clone uses it to give the copy its
            // own UI instance instead of sharing this one.
            protected set
            {
                this.pluginUI = value;
            }
        }

        #endregion

        #region コピー
        /// <summary>
        /// コピーを作成する
        /// </summary>
        /// <remarks>
        /// 派生クラスのコピーも返すことが必須
        /// </remarks>
        /// <returns>コピー</returns>
        public override DataGen.Plugin.GeneratorBase Clone()
        {
            this.ThrowObjectDisposedException();

            FixedDateTimeGenerator result = new FixedDateTimeGenerator();

            FixedDateTimeGeneratorUI pluginUI = new FixedDateTimeGeneratorUI();

            // Seeds the new UI with the date and time currently held in this generator's UI
            // pickers.
            pluginUI.SetPluginSettings(this.PluginUI.GetPluginSettings());

            result.PluginUI = pluginUI;

            return result;
        }
        #endregion

        #region 内部データ
        /// <summary>
        /// 固定のDateTime値を生成するためのデータ
        /// </summary>
        private DateTime fixedValue = FixedDateTimeGeneratorConstants.MinimumDate;

        /// <summary>
        /// 設定画面
        /// </summary>
        private DataGen.Plugin.PluginUIBase pluginUI = new FixedDateTimeGeneratorUI();
        #endregion
    }
}
