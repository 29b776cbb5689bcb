/*
 * Holds the settings key shared by the generator and its control.
 */
namespace DataGen.Generator
{
    static class FixedStringGeneratorConstants
    {
        internal const string FixedValueKey = "FixedValue";
    }
}
