/*
 * Turns cryptographic random bytes into a fraction built from a chosen number of bytes, and scales
 * that fraction into an inclusive integer range.
 */
using System;
using System.Security.Cryptography;

namespace DataGen.Core {
    internal static class Randomizer {
        private const int Division = 4;

        /// <summary>
        /// 指定された桁数のランダムな値を取得します。
        /// </summary>
        /// <param name="division">乱数の桁数</param>
        /// <returns>
        /// 0.0から1.0の範囲で表現された<see cref="System.Double"/>のランダムな値。
        /// <paramref name="division"/>の桁数分のランダムな数値。
        /// </returns>
        public static double GetRandomDouble(int division) {
            byte[] randomNumber = new byte[division];
            using(RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) {
                rng.GetBytes(randomNumber);
            }

            double value = 0.0;
            // The bytes form a little-endian base-256 integer, and dividing by 256^division - 1
            // maps it onto 0.0 to 1.0 inclusive; a division of zero makes this 0/0, which is NaN.
            for(int i = 0; i < division; i++) {
                value += randomNumber[i] * Math.Pow(256, i);
            }

            return value / (Math.Pow(256, division) - 1);
        }

        /// <summary>
        /// 指定された範囲から<see cref="Int32"/>のランダムな値を取得します。
        /// </summary>
        /// <param name="min">取得する値の最小値</param>
        /// <param name="max">取得する値の最大値</param>
        /// <param name="division">乱数の桁数</param>
        /// <returns>
        /// <paramref name="min"/>以上<paramref name="max"/>以下の<see cref="System.Int32"/>のランダムな値。
        /// </returns>
        public static int GetRandomInt32(int min, int max, int division) {
            double rate = GetRandomDouble(division);
            // The near-one addend lets a rate of 1.0 floor to max while 0.0 gives min; with min 0,
            // max 9 and rate 0.5, 0 + 0.5 * 9.999999999999 floors to 4.
            rate = min + (rate * (max + 0.999999999999 - min));
            return (int)Math.Floor(rate);
        }
    }
}
