/*
 * Wraps a DateTime so its text always comes from ToString with a fixed pattern, and compares
 * against plain DateTime values through the wrapped instant.
 */
using System;
using DataGen.Core;

namespace DataGen.Generator
{
    /// <summary>
    /// DateTimeをSDGに含める理由
    /// ・DatatimeセルにDate型の値を出力するとセルの表示形式がDate型となって設定値で出力されない
    /// ・Datatime型のAddOnGenData.ValueにDateTimeをセットすると 
    /// Convert.ToString(DateTime)の仕様で ”2012/7/19 10:00:00”のようなセル表示形式になってしまう
    /// この仕様に従うとテストデータはExcel出力できずに出力側UIで弾いてしまう
    /// 
    /// SDGDateTimeを使うことでValueは呼ばれず独自で定義したInnerValueが取得される
    /// AddOnようGeneratorと出力側の規約
    /// </summary>
    class SDGDateTime : IComparable<DateTime>
    {
        private DateTime innerValue;

        public SDGDateTime(DateTime dt)
        {
            this.innerValue = dt;
        }

        #region Override method

        public override string ToString()
        {
            // "/" and ":" are replaced by the current culture's separators, and H is a 24-hour
            // hour without padding, so 9:05 AM prints as 2012/07/19 9:05:00 under a culture using
            // "/" and ":".
            return this.innerValue.ToString("yyyy/MM/dd H:mm:ss");
        }

        #endregion Override methdo

        #region IComparable<DateTime> Members

        public int CompareTo(DateTime other)
        {
            return this.innerValue.CompareTo(other);
        }

        #endregion IComparable<DateTime> Members
    }
}
