/*
 * Turns cryptographically random bytes into a fraction from 0 to 1, stretches that fraction over a
 * numeric range, and rounds a stretched tick count into a DateTime. Each call creates its own
 * RNGCryptoServiceProvider and disposes it before doing any arithmetic.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DataGen.Core
{
    static class Randomizer
    {
        const int Division = 4;


        public static double GetRandomDouble(int division)
        {
            byte[] bytes = new byte[division];
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(bytes);
            }

            double res = 0;
            for (int i = 0; i < division; i++)
            {
                res += bytes[i] * Math.Pow(256, i);
            }

            // The divisor is the largest possible byte sum, so the result runs from 0 to 1
            // inclusive; with division 1, a byte of 255 gives exactly 1.
            return res / (Math.Pow(256, division) - 1);
        }

        public static double GetRandomDouble(double min, double max, int division)
        {
            double value = GetRandomDouble(division);
            value = min + (value * (max - min));  

            return value;
        }

        public static DateTime GetRandomDateTime(DateTime startDate, DateTime endDate, int division)
        {
            // Formatting with "0" rounds the double to whole ticks before parsing it back to a
            // long.
            return new DateTime(long.Parse(GetRandomDouble(startDate.Ticks, endDate.Ticks, division).ToString("0")));
        }
    }
}
