/*
 * Tests whether adding two ints stays in Int32 range, summing in decimal so the check cannot
 * overflow.
 */
using System;

namespace DataGen.Generator {
    internal static class Int32OverflowChecker {
        public static bool InRangeIfAdd(int value1, int value2) {
            // decimalで演算して値に収まるかを判断
            decimal sum = (decimal)value1 + value2;

            return (sum <= Int32.MaxValue) && (sum >= Int32.MinValue);
        }
    }
}
