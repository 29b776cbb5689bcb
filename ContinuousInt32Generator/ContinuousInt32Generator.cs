/*
 * Produces a sequence of 32-bit integers, one per Execute call, moving from a start value toward
 * an end value by a fixed step, optionally formatted as text. SetPluginSettings copies the
 * settings into fields and derives the direction sign. Execute walks on from the stored current
 * value, and Reset clears that value so the next call restarts at the start value.
 * GenerateDataType asks the UI, not the fields, whether a format is set.
 */
using System;
using System.Collections.Generic;

using DataGen.Plugin;

namespace DataGen.Generator {

    /// <summary>
    /// 連続する32ビット整数の生成プラグインクラスです。
    /// </summary>
    public sealed class ContinuousInt32Generator : GeneratorBase {
        /// <summary>表示用プラグインUIです。</summary>
        private PluginUIBase pluginUI = new ContinuousInt32GeneratorUI();
        
        /// <summary>現在生成している数値です。</summary>
        private int? current = null;
        
        /// <summary>ループ動作を行うかどうかです。</summary>
        private bool isLoop;
        
        /// <summary>開始値です。</summary>
        private int startValue;
        
        /// <summary>終了値です。</summary>
        private int endValue;
        
        /// <summary>増減値です。</summary>
        private int step = 1;
        
        /// <summary>表示用文字列の書式です。</summary>
        private string formatString = string.Empty;
        
        /// <summary>符号です。</summary>
        private int sign = 1;

        /// <summary>
        /// プラグインの名称を取得します。
        /// </summary>
        public override string PluginName {
            get { return Resource.ContinuousInt32GeneratorResource.GeneratorName; }
        }

        /// <summary>
        /// 表示用文字列の書式が指定されているかどうかから、生成されるデータ型を取得します。
        /// </summary>
        public override Type GenerateDataType {
            get {
                // Reads the live UI values rather than the formatString field; a non-empty format
                // text means Execute returns formatted strings.
                Dictionary<string, object> settings = this.pluginUI.GetPluginSettings();

                if (settings.ContainsKey(ContinuousInt32GeneratorConstants.FormatStringKey) && !string.IsNullOrEmpty((string)settings[ContinuousInt32GeneratorConstants.FormatStringKey])) {
				    return typeof(string);
                }

                return typeof(int);
            }
        }

        /// <summary>
        /// データ生成方法の種類を取得します。
        /// </summary>
        public override DataGenerationType GenerationType {
            get { return DataGenerationType.Normal; }
        }

        /// <summary>
        /// プラグインUIを取得または設定します。
        /// </summary>
        public override PluginUIBase PluginUI {
            get { return this.pluginUI; }
            protected set { this.pluginUI = value; }
        }

        /// <summary>
        /// プラグインをコピーして、新しいインスタンスを生成します。
        /// </summary>
        /// <returns>生成したインスタンスへの参照</returns>
        public override GeneratorBase Clone() {
            // Only the UI settings are copied into a fresh UI. The clone's own fields keep their
            // initial values, and current is null, until SetPluginSettings and Execute are called
            // on it.
            base.ThrowObjectDisposedException();
            var ret = new ContinuousInt32Generator();
            var ui = new ContinuousInt32GeneratorUI();
            ui.SetPluginSettings(this.PluginUI.GetPluginSettings());
            ret.PluginUI = ui;
            return ret;
        }

        /// <summary>
        /// プラグインを実行します。
        /// </summary>
        /// <returns>生成された値を含むデータオブジェクトです。</returns>
        public override GeneratorData Execute() {
            ContinuousInt32GeneratorData ret = new ContinuousInt32GeneratorData();

            // A null current means this is the first call or the first after Reset, so the
            // sequence starts at startValue.
            int temp = (current == null) ? startValue : (int)current;
            
            // Passing the end while ascending restarts at startValue when looping, and otherwise
            // pins the output at endValue. Example with start 0, end 10, step 3: outputs are 0, 3,
            // 6, 9, and then current 12 exceeds 10, so the next output is 0 when looping, or 10 on
            // every later call otherwise.
            if (endValue < temp && sign == 1) {
                temp = isLoop ? startValue : endValue;
            }
            else if (temp < endValue && sign == -1) {
                // The same rule applies when descending, where sign is -1 and values fall below
                // endValue.
                temp = isLoop ? startValue : endValue;
            }

            if (string.IsNullOrEmpty(this.formatString)) {
                ret.Value = temp;
            }
            else {
                try {
                    ret.Value = string.Format(this.formatString, temp);
                }
                catch {
                    // If string.Format throws, the unformatted int is stored instead.
                    ret.Value = temp;
                }
            }

            // step times sign is the signed increment. The check runs in decimal so the addition
            // cannot wrap. A result outside Int32 range is treated as passing the end.
            if (Int32OverflowChecker.InRangeIfAdd(temp, step * sign)) {
                current = temp + (step * sign);
            }
            else {
                current = isLoop ? startValue : endValue;
            }

            return ret;
        }

        /// <summary>
        /// プラグインの設定を渡します。
        /// </summary>
        /// <param name="pluginSettings">プラグインの設定</param>
        public override void SetPluginSettings(Dictionary<string, object> pluginSettings) {
            // Keys absent from the dictionary leave their fields unchanged, and values that are
            // present must already be of the cast type.
            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.IsLoopKey)) {
                this.isLoop = (bool)pluginSettings[ContinuousInt32GeneratorConstants.IsLoopKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.StartValueKey)) {
                this.startValue = (int)pluginSettings[ContinuousInt32GeneratorConstants.StartValueKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.EndValueKey)) {
                this.endValue = (int)pluginSettings[ContinuousInt32GeneratorConstants.EndValueKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.StepKey)) {
                this.step = (int)pluginSettings[ContinuousInt32GeneratorConstants.StepKey];
            }

            if (pluginSettings.ContainsKey(ContinuousInt32GeneratorConstants.FormatStringKey)) {
                string temp = pluginSettings[ContinuousInt32GeneratorConstants.FormatStringKey].ToString();
                
                if (!string.IsNullOrEmpty(temp)) {
                    // Wraps the user's specifier as a composite format, so D5 becomes {0:D5} and
                    // turns 42 into 00042.
                    this.formatString = "{0:" + temp + "}";
                } else {
                    this.formatString = string.Empty;
                }
            }

            // EndValue が StartValue より小さい場合は-1、それ以外は1を符号としてセットする
            this.sign = (endValue < startValue) ? -1 : 1;
        }

        /// <summary>
        /// プラグインを再初期化します。
        /// </summary>
        public override void Reset() {
            // プラグインUI上の設定で一から再生成させる必要があるので、
            // 現在値をnullに戻す
            this.current = null;
        }
    }
}
