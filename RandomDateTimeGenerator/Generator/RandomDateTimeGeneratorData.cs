/*
 * Result holder for one generated value, starting at DateTime.MinValue until Execute assigns the
 * real value.
 */
using DataGen.Plugin;
using System;

namespace DataGen.Generator
{
    public sealed class RandomDateTimeGeneratorData : GeneratorData
    {
        public RandomDateTimeGeneratorData()
            : base()
        {
            this.value = DateTime.MinValue;
        }
    }
}
