/*
 * Keys shared by the UI dictionary and the generator, plus the defaults the UI starts with; both
 * time constants sit on 1753-01-01 so only their time of day matters.
 */
using System;

namespace DataGen.Generator
{
    static class RandomDateTimeGeneratorConstants
    {
        internal const string LowerLimitKey   = "LowerLimit";
        internal const string UpperLimitKey   = "UpperLimit";
        internal const string FormatStringKey = "FormatString";

        internal static DateTime MinimumDate = new DateTime(1753, 1, 1, 0, 0, 0);
        internal static DateTime MaximumDate = new DateTime(9998, 12, 31, 0, 0, 0);
        internal static DateTime MinimumTime = new DateTime(1753, 1, 1, 0, 0, 0);
        internal static DateTime MaximumTime = new DateTime(1753, 1, 1, 23, 59, 59);
    }
}
