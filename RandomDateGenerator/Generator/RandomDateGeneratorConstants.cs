using System;

namespace DataGen.Generator
{
    /// <summary>
    /// ランダムな日付生成に関する定数を格納するクラスです
    /// </summary>
    internal static class RandomDateGeneratorConstants
    {
        #region 定数

        /// <summary>
        /// 下限日付の設定値を格納するキー
        /// </summary>
        internal const string LowerLimitKey = "LowerLimit";

        /// <summary>
        /// 上限日付の設定値を格納するキー
        /// </summary>
        internal const string UpperLimitKey = "UpperLimit";

        /// <summary>
        /// フォーマット文字列の設定値を格納するキー
        /// </summary>
        internal const string FormatStringKey = "FormatString";
        #endregion

        #region 公開フィールド

        /// <summary>
        /// システムで取り扱える一番小さい日付
        /// </summary>
        internal static DateTime MinimumDate = new DateTime(1753, 1, 1, 0, 0, 0);

        /// <summary>
        /// システムで取り扱える一番大きい日付
        /// </summary>
        internal static DateTime MaximumDate = new DateTime(9998, 12, 31, 0, 0, 0);
        #endregion
    }
}
