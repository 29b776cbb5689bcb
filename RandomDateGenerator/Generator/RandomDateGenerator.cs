/*
 * Produces one random date per Execute call, drawn between a lower and an upper limit that
 * SetPluginSettings copies out of a settings dictionary into fields. When no format pattern is
 * stored, the result is a Date wrapper; otherwise it is the date rendered through the pattern.
 * GenerateDataType does not read those fields but asks the UI for its current settings, so it
 * follows the controls rather than the last SetPluginSettings call. Until SetPluginSettings runs,
 * both limits stay at DateTime.MinValue and every generated date is that value.
 */
using System;
using DataGen.Core;
using DataGen.Generator.Resource;
using DataGen.Plugin;

/// <summary>
/// 生成クラスを格納する名前空間
/// </summary>
namespace DataGen.Generator
{
    /// <summary>
    /// ランダムに日付を生成するクラス
    /// </summary>
    public sealed class RandomDateGenerator : GeneratorBase
    {
        #region 定数

        /// <summary>
        /// 日時の乱数生成に使用するバイト数の指定値
        /// </summary>
        private const int DateTimeDivision = 8;

        #endregion

        #region フィールド

        /// <summary>
        /// 日付の下限値
        /// </summary>
        private DateTime lowerLimit = DateTime.MinValue;

        /// <summary>
        /// 日付の上限値
        /// </summary>
        private DateTime upperLimit = DateTime.MinValue;

        /// <summary>
        /// 文字フォーマットの指定値
        /// </summary>
        private string formatString = string.Empty;

        /// <summary>
        /// プラグインのUI
        /// </summary>
        private PluginUIBase pluginUI = new RandomDateGeneratorUI();

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// エクスポートされるデータ型を取得します
        /// </summary>
        public override Type GenerateDataType
        {
            get
            {
                // The reported type comes from the UI controls, not from formatString, so the two
                // agree only when the same settings were also passed to SetPluginSettings.
                var currentSettings = this.pluginUI.GetPluginSettings();

                // 変換文字が設定された場合
                if (currentSettings.ContainsKey(RandomDateGeneratorConstants.FormatStringKey)
                    && !string.IsNullOrEmpty((string)currentSettings[RandomDateGeneratorConstants.FormatStringKey]))
                {
                    return typeof(string);
                }

                return typeof(Date);
            }
        }

        /// <summary>
        /// データ生成を行います
        /// </summary>
        /// <returns></returns>
        public override GeneratorData Execute()
        {
            var returnValue = new RandomDateGeneratorData();

            if (string.IsNullOrEmpty(this.formatString))
            {
                // The Date wrapper prints as yyyy/MM/dd, giving the output a fixed form when no
                // pattern is set.
                returnValue.Value = new Date(Core.Randomizer.GetRandomDateTime(this.lowerLimit, this.upperLimit, DateTimeDivision));
            }
            else
            {
                var encodeSourceValue = Core.Randomizer.GetRandomDateTime(this.lowerLimit, this.upperLimit, DateTimeDivision);
                
                // データ変換可能かどうか怪しい文字列が入力された場合、日付データのまま返却するためtry-catchを入れる
                try
                {
                    
                    // formatString already has the "{0:...}" wrapper, so a pattern of yyyy-MM
                    // turns a date in May 2001 into "2001-05". A pattern that string.Format cannot
                    // parse throws, and the catch then returns the Date instead.
                    returnValue.Value = string.Format(this.formatString, encodeSourceValue);
                }
                catch
                {
                    returnValue.Value = new Date(encodeSourceValue);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// プラグイン設定を登録します
        /// </summary>
        /// <param name="pluginSettings"></param>
        public override void SetPluginSettings(System.Collections.Generic.Dictionary<string, object> pluginSettings)
        {
            // A null dictionary leaves the limits and the pattern as they were.
            if (pluginSettings == null)
            {
                return;
            }

            // Each key is optional, so a missing key keeps the earlier value. A present key must
            // hold a boxed DateTime, or the unboxing cast throws.
            if (pluginSettings.ContainsKey(RandomDateGeneratorConstants.LowerLimitKey))
            {
                this.lowerLimit = (DateTime)pluginSettings[RandomDateGeneratorConstants.LowerLimitKey];
            }

            if (pluginSettings.ContainsKey(RandomDateGeneratorConstants.UpperLimitKey))
            {
                this.upperLimit = (DateTime)pluginSettings[RandomDateGeneratorConstants.UpperLimitKey];
            }

            if (pluginSettings.ContainsKey(RandomDateGeneratorConstants.FormatStringKey))
            {
                // ToString accepts any value type here, unlike the DateTime casts above.
                var encode = pluginSettings[RandomDateGeneratorConstants.FormatStringKey].ToString();

                // An empty pattern clears the previously stored formatString. A non-empty one is
                // wrapped so string.Format applies it to argument 0.
                if (!string.IsNullOrEmpty(encode))
                {
                    // 日付型から確実に文字列に変換するため、フォーマットで調整します
                    this.formatString = "{0:" + encode + "}";
                }
                else
                {
                    this.formatString = string.Empty;
                }
            }
        }

        #endregion

        #region オーバーライド プロパティ

        /// <summary>
        /// プラグインの生成タイプを取得します
        /// </summary>
        public override DataGenerationType GenerationType
        {
            get
            {
                return DataGenerationType.Normal;
            }
        }

        /// <summary>
        /// プラグイン名を取得します
        /// </summary>
        public override string PluginName
        {
            get
            {
                return RandomDateGeneratorResource.GeneratorName;
            }
        }

        /// <summary>
        /// プラグインのUIクラスを取得または設定します
        /// </summary>
        public override PluginUIBase PluginUI
        {
            get
            {
                return this.pluginUI;
            }

            protected set
            {
                // Clone sets this on its new instance, which the protected setter allows because
                // the call is made inside the same class.
                this.pluginUI = value;
            }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// クローンを生成します
        /// </summary>
        /// <returns>生成されたクローン</returns>
        public override GeneratorBase Clone()
        {
            // 自身のDisposedされた場合は即座に例外を返す
            this.ThrowObjectDisposedException();

            // The clone gets its own UI, and settings are copied through Get/SetPluginSettings
            // rather than sharing controls. The clone's limit and pattern fields are not copied,
            // so they stay at their defaults until SetPluginSettings is called on it.
            var newClone = new RandomDateGenerator();
            var newPluginUI = new RandomDateGeneratorUI();
            newPluginUI.SetPluginSettings(this.PluginUI.GetPluginSettings());
            newClone.PluginUI = newPluginUI;

            return newClone;
        }

        #endregion
    }
}
