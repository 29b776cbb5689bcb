/*
 * Data object for generated strings, whose value starts as an empty string.
 */
using DataGen.Plugin;
using System;

namespace DataGen.Generator
{
    public sealed class FixedStringGeneratorData : GeneratorData
    {
        public FixedStringGeneratorData()
        {
            this.value = String.Empty;
        }
    }
}
