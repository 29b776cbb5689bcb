/*
 * Wraps a DateTime so generated values print in one fixed year-first, 24-hour layout and can be
 * ordered against plain DateTime values.
 */
using System;

namespace DataGen.Generator
{
    /// <summary>
    /// DataGenのDateTimeをC#のDateTimeに置き換えるためのクラス
    /// </summary>
    class SDGDateTime : IComparable<DateTime>
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dt">DateTime値</param>
        public SDGDateTime(DateTime dt)
        {
            this.innerValue = dt;
        }
        #endregion

        #region 文字列化

        /// <summary>
        /// 文字列化を行います
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // H gives 24-hour hours without a leading zero, so 09:05:07 prints as 9:05:07; the
            // slashes become the current culture's date separator.
            return this.innerValue.ToString("yyyy/MM/dd H:mm:ss");
        }
        #endregion

        #region 比較
        /// <summary>
        /// 大小比較を行います
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(DateTime other)
        {
            return this.innerValue.CompareTo(other);
        }
        #endregion

        #region 内部データ
        private DateTime innerValue;
        #endregion
    }
}
