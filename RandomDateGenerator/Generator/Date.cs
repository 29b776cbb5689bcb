using System;

namespace DataGen.Generator
{
    /// <summary>
    /// 日付データのClassクラス
    /// </summary>
    public struct Date : IComparable<DateTime>
    {
        /// <summary>
        /// 保持データ
        /// </summary>
        private DateTime innerValue;

        /// <summary>
        /// 日付データのコンストラクタ
        /// </summary>
        /// <param name="dt"></param>
        public Date(DateTime dt)
        {
            this.innerValue = dt;
        }

        /// <summary>
        /// 文字列化したものを返却します
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The "/" in this pattern is replaced by the current culture's date separator, and the
            // time of day is never shown.
            return this.innerValue.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// 比較結果を返却します
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(DateTime other)
        {
            // Compares against a plain DateTime by ticks, so the time of day counts.
            return this.innerValue.CompareTo(other);
        }
    }
}
