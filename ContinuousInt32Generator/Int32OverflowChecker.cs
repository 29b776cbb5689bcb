using System;

namespace DataGen.Generator {
    internal static class Int32OverflowChecker {
        /// <summary>
        /// Decimal holds any sum of two Int32 values exactly. For example, Int32.MaxValue plus 1
        /// returns false instead of wrapping.
        /// </summary>
        public static bool InRangeIfAdd(int value1, int value2) {
            // decimalで演算して値に収まるかを判断
            decimal temp1 = (decimal)value1;
            decimal temp2 = (decimal)value2;
            decimal temp3 = temp1 + temp2;

            return (temp3 <= Int32.MaxValue) && (temp3 >= Int32.MinValue);
        }
    }
}
