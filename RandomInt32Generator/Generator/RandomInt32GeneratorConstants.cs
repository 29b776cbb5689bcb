/*
 * Dictionary keys shared by the UI, which writes the settings, and the generator, which reads
 * them. Both sides must use these same strings.
 */
namespace DataGen.Generator
{
    static class RandomInt32GeneratorConstants
    {
        #region filed
        /// <summary>
        /// 生成する乱数の最小値を表すKey値
        /// </summary>
        internal const string LowerLimitKey = "LowerLimit";
        /// <summary>
        /// 生成する乱数の最大値を表すKey値
        /// </summary>
        internal const string UpperLimitKey = "UpperLimit";
        /// <summary>
        /// 書式文字列を表すKey値
        /// </summary>
        internal const string FormatStringKey = "FormatString";
        #endregion
    }
}
