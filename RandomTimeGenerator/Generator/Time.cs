/*
 * Wraps a DateTime so that its text shows only the time of day, e.g. 9:05:07. Comparisons still
 * use the full date and time.
 */
using System;

namespace DataGen.Generator
{
    public struct Time : IComparable<DateTime>
    {
        DateTime innerValue;

        public Time(DateTime dt)
        {
            innerValue = dt;
        }

        public override string ToString()
        {
            return innerValue.ToString("H:mm:ss");
        }

        public int CompareTo(DateTime other)
        {
            return innerValue.CompareTo(other);
        }
    }
}
