/*
 * Row result for the fixed date-time generator; it starts at MinimumDate until Execute assigns the
 * wrapped fixed value.
 */
namespace DataGen.Generator
{
    /// <summary>
    /// 固定のDateTime値を生成するためのデータ
    /// </summary>
    public sealed class FixedDateTimeGeneratorData : DataGen.Plugin.GeneratorData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FixedDateTimeGeneratorData()
        {
            this.value = FixedDateTimeGeneratorConstants.MinimumDate;
        }
    }
}
