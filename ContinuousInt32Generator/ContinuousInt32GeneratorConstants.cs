namespace DataGen.Generator {

    /// <summary>
    /// 連続する32ビット整数の生成プラグインプロパティの文字列定数クラスです。
    /// </summary>
    internal static class ContinuousInt32GeneratorConstants {
        /// <summary>IsLoopプロパティのキー文字列</summary>
        internal const string IsLoopKey = "IsLoop";
        /// <summary>StartValueプロパティのキー文字列</summary>
        internal const string StartValueKey = "StartValue";
        /// <summary>EndValueプロパティのキー文字列</summary>
        internal const string EndValueKey = "EndValue";
        /// <summary>Stepプロパティのキー文字列</summary>
        internal const string StepKey = "Step";
        /// <summary>FormatStringプロパティのキー文字列</summary>
        internal const string FormatStringKey = "FormatString";
    }
}
