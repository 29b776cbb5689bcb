using System;

namespace DataGen.Generator
{
    /// <summary>
    /// 定数
    /// </summary>
    internal static class FixedDateTimeGeneratorConstants
    {
        /// <summary>
        /// 固定のDateTime値のキー
        /// </summary>
        internal const string FixedValueKey = "FixedValue";

        /// <summary>
        /// DateTimeの最低日付
        /// </summary>
        internal static DateTime MinimumDate = new DateTime(1753, 1, 1, 0, 0, 0);

        /// <summary>
        /// DateTimeの最高日付
        /// </summary>
        internal static DateTime MaximumDate = new DateTime(9998, 12, 31, 0, 0, 0);

        /// <summary>
        /// DateTimeの最低時間
        /// </summary>
        internal static DateTime MinimumTime = new DateTime(1753, 1, 1, 0, 0, 0);

        /// <summary>
        /// DateTimeの最高時間
        /// </summary>
        internal static DateTime MaximumTime = new DateTime(1753, 1, 1, 23, 59, 59);
    }
}
