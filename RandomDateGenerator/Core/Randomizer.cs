/*
 * Turns bytes from the cryptographic random number generator into a fraction from 0 to 1, scales
 * it into a numeric range, and uses the scaled value as a tick count to pick a DateTime between
 * two dates. Each call creates and disposes its own RNGCryptoServiceProvider, so the methods share
 * no state and need no call order.
 */
using System;
using System.Security.Cryptography;

/// <summary>
/// 乱数値を生成するためのヘルパークラス群を格納する名前空間
/// </summary>
namespace DataGen.Core
{
    internal static class Randomizer
    {
        #region 定数

        /// <summary>
        /// 乱数を見積もるバイト数
        /// </summary>
        private const int Division = 4;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 0から1までの範囲内の暗号論的乱数生成器で生成された乱数を返却します
        /// </summary>
        /// <remarks>指定する値が大きければ大きいほどよりランダムになりますが、それに比例して処理の効率が悪化します</remarks>
        /// <param name="division">乱数の生成に使用するバイト数</param>
        /// <returns></returns>
        public static double GetRandomDouble(int division)
        {
            var buff = new byte[division];
            using (var cryptoServiceProvider = new RNGCryptoServiceProvider())
            {
                cryptoServiceProvider.GetBytes(buff);
            }
            var rand = 0.0;

            for (var i = 0; i < division; i++)
            {
                // Reads the buffer as a little-endian base-256 integer, so bytes {1, 2} give 1 + 2
                // * 256 = 513.
                rand += buff[i] * Math.Pow(256, i);
            }

            // Dividing by the largest possible sum, 256^division - 1, makes both ends reachable:
            // with one byte, 0 / 255 = 0 and 255 / 255 = 1.
            rand /= (Math.Pow(256, division) - 1);
            return rand;
        }

        /// <summary>
        /// 最小値から最大値までの範囲内の暗号論的乱数生成器で生成された乱数を返却します
        /// </summary>
        /// <remarks>指定する値が大きければ大きいほどよりランダムになりますが、それに比例して処理の効率が悪化します</remarks>
        /// <param name="min">ランダムな数値の最小値</param>
        /// <param name="max">ランダムな数値の最大値</param>
        /// <param name="division">乱数の生成に使用するバイト数</param>
        /// <returns></returns>
        public static double GetRandomDouble(double min, double max, int division)
        {
            var rand = GetRandomDouble(division);
            // If max is below min, the result still lies between the two, because max - min is
            // then negative.
            rand = min + (rand * (max - min));
            return rand;
        }

        /// <summary>
        /// 最小値から最大値までの範囲内でランダムな日付時刻を返却します
        /// </summary>
        /// <remarks>指定する値が大きければ大きいほどよりランダムになりますが、それに比例して処理の効率が悪化します</remarks>
        /// <param name="startDate">ランダムな日付時刻の最小値</param>
        /// <param name="endDate">ランダムな日付時刻の最大値</param>
        /// <param name="division">乱数の生成に使用するバイト数</param>
        /// <returns></returns>
        public static DateTime GetRandomDateTime(DateTime startDate, DateTime endDate, int division)
        {
            // ToString("0") rounds the scaled double to a whole number so that long.Parse can read
            // it as a tick count.
            return new DateTime(long.Parse(GetRandomDouble(startDate.Ticks, endDate.Ticks, division).ToString("0")));
        }

        #endregion
    }
}
