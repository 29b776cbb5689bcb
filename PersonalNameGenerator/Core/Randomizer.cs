using System;
using System.Text;
using System.Security.Cryptography;

namespace DataGen.Core
{
	/// <summary>
	/// 乱数生成
	/// </summary>
	static class Randomizer
	{
		/// <summary>分母の桁数を指定する</summary>
		const Int32 Division = 4;

		/// <summary>double型で0～1の乱数を発生させます。</summary>
		/// <param name="division">分母の桁数</param>
		/// <remarks> division の数は4を推奨 </remarks>
		/// <returns>double乱数</returns>
		public static Double GetRandomDouble(Int32 division)
		{
			// Puts division bytes together as a little-endian number and divides by its maximum,
			// giving a value in [0, 1]; with 4 bytes that maximum is 4294967295.
			var randomByte = new Byte[division];
			// A new provider is made on every call and disposed after it.
			using (var provider = new RNGCryptoServiceProvider())
			{
				provider.GetBytes(randomByte);
			}

			Double tmp = 0;
			for (Int32 i = 0; i < division; i++)
			{
				tmp += randomByte[i] * (Math.Pow(256, i));
			}
			return tmp / (Math.Pow(256, division) - 1);
		}

		/// <summary>Int32型で範囲指定した乱数を発生させます。</summary>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <returns>Int32乱数</returns>
		public static Int32 GetRandomInt32(Int32 min, Int32 max, Int32 division)
		{
			var resultDouble = Randomizer.GetRandomDouble(division);
			// Adding just under 1 keeps max inclusive: for min 0 and max 2 the span is about
			// 2.999999999999, and floor gives 0, 1 or 2. A random value of exactly 1 floors to
			// max, not max+1.
			resultDouble = min + (resultDouble * (max + 0.999999999999 - min));
			return (Int32)Math.Floor(resultDouble);
		}
	}

}
