/*
 * Result holder for one generated value; it starts as a Time made from DateTime.MinValue until
 * Execute stores the real value.
 */
using System;
using DataGen.Plugin;

namespace DataGen.Generator
{
    /// <summary>
    /// 数据的结果对象
    /// </summary>
    public sealed class RandomTimeGeneratorData : GeneratorData
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public RandomTimeGeneratorData()
        {
            value = new Time(DateTime.MinValue);
        }
    }
}
