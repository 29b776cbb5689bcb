/*
 * Result holder for this generator; it starts as a Date of DateTime.MinValue until Execute assigns
 * a Date or a string.
 */
using System;
using DataGen.Plugin;

namespace DataGen.Generator
{
    /// <summary>
    /// 日付情報のデータクラス
    /// </summary>
    public sealed class RandomDateGeneratorData : GeneratorData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RandomDateGeneratorData()
        {
            this.value = new Date(DateTime.MinValue);
        }
    }
}
