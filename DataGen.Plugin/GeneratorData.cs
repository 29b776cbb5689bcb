/*
 * Holds one generated value and raises PropertyChanged with the name "Value" only when the value
 * actually changes, so bound views can refresh.
 */
using System.ComponentModel;

namespace DataGen.Plugin
{
    /// <summary>
    /// ジェネレータが 1 行分生成したデータ。
    /// </summary>
    public class GeneratorData : INotifyPropertyChanged
    {
        /// <summary>
        /// 出力される値。
        /// </summary>
        protected object value;

        /// <summary>
        /// プロパティ値が変更された時に発生する。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 出力される値を取得または設定する。
        /// </summary>
        public object Value
        {
            get { return this.value; }
            set
            {
                // object.Equals compares by value and handles nulls, so setting 5 over a boxed 5,
                // or null over null, raises no event.
                if (!object.Equals(this.value, value))
                {
                    this.value = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// PropertyChanged イベントを発生させる。
        /// </summary>
        /// <param name="propertyName">変更されたプロパティの名前</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, and this check avoids a
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
