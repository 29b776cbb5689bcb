/*
 * Turns bytes from the cryptographic random number generator into a fraction between 0 and 1, then
 * scales that fraction into a real or integer range. Each call opens and disposes its own
 * generator.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DataGen.Core
{
    static class Randomizer
    {
        private const int Division = 4;

        /// <summary>
        /// 0~1.0の乱数を生成します。
        /// </summary>
        /// <param name="division">分割数(バイト数)</param>
        /// <returns>0~1.0</returns>
        public static double GetRandomDouble(int division)
        {
            // The bytes are read as a little-endian unsigned number and divided by its largest
            // value, so both 0 and 1 can come out: with division 1, byte 255 gives 255/255 = 1.0
            // and byte 0 gives 0.
            byte[] buffer = new byte[division];
            using (var csp = new RNGCryptoServiceProvider())
            {
                csp.GetBytes(buffer);
            }
            double d = 0;
            for (int i = 0; i < division; i++)
            {
                d += buffer[i] * Math.Pow(256, i);
            }
            d /= Math.Pow(256, division) - 1;
            return d;
        }
        /// <summary>
        /// min以上max以下の乱数を生成します。
        /// </summary>
        /// <param name="min">生成する乱数の最小値</param>
        /// <param name="max">生成する乱数の最大値</param>
        /// <param name="division">分割数(バイト数)</param>
        /// <returns>min以上max以下の乱数</returns>
        public static double GetRandomDouble(double min, double max, int division)
        {
            double d = GetRandomDouble(division);
            d = min + d * (max - min);
            return d;
        }
        /// <summary>
        /// min以上max以下の整数を生成します。
        /// </summary>
        /// <param name="division">分割数</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>min以上max以下の整数</returns>
        public static int GetRandomInt32(int min, int max, int division)
        {
            double d = GetRandomDouble(division);
            // The span is widened by just under one so that each integer gets a slice of about
            // equal width and d = 1.0 still floors to max: min 1, max 3 and d 0.5 give 1 +
            // 1.4999999999995, which floors to 2.
            d = min + d * (max + 0.999999999999 - min);
            return (int)Math.Floor(d);
        }
    }
}
