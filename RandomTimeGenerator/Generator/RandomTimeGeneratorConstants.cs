/*
 * Holds the dictionary keys shared by the generator and its UI, plus the default time range, which
 * covers one whole day from 00:00:00 to 23:59:59.
 */
using System;

namespace DataGen.Generator
{
    internal static class RandomTimeGeneratorConstants
    {
        internal const string LowerLimitKey = "LowerLimit";
        internal const string UpperLimitKey = "UpperLimit";
        internal const string FormatStringKey = "FormatString";

        internal static DateTime MinimumTime = new DateTime(1753, 1, 1, 0, 0, 0);
        internal static DateTime MaximumTime = new DateTime(1753, 1, 1, 23, 59, 59);
    }
}
