/*
 * Produces random numbers and dates from a cryptographic random source. Raw random bytes are
 * combined into a fraction in [0, 1], scaled into a requested range, and for dates the scaled tick
 * count is rounded back into a DateTime.
 */
using System;
using System.Text;
using System.Security.Cryptography;
namespace DataGen.Core
{
    internal static class Randomizer
    {
        private const int Division = 4;

        public static Double GetRandomDouble(int division)
        {
            byte[] buffer = new byte[division];

            using (RNGCryptoServiceProvider Generator = new RNGCryptoServiceProvider())
            {
                Generator.GetBytes(buffer);
            }

            double result = 0;

            for (int i = 0; i < division; i++)
            {
                // Reads the bytes as a little-endian unsigned integer, so byte i is worth 256^i.
                result += buffer[i] * Math.Pow(256, i);
            }

            // Dividing by the largest possible value maps the result into [0, 1] with both ends
            // reachable; e.g. with division 1, a byte of 255 gives 1.0 and a byte of 0 gives 0.
            return result / (Math.Pow(256, division) - 1);
        }

        public static Double GetRandomDouble(double min, double max, int division)
        {
            double result = GetRandomDouble(division);
            result = min + result * (max - min);

            return result;
        }

        public static DateTime GetRandomDateTime(DateTime startDate, DateTime endDate, int division)
        {
            // Formatting with "0" rounds the scaled tick count to a whole number before it is
            // parsed back into ticks.
            return new DateTime(long.Parse(GetRandomDouble(startDate.Ticks, endDate.Ticks, division).ToString("0")));
        }
    }
}
