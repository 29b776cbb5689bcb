/*
 * Holds one first-name dictionary entry: the name in Value, its half-width katakana reading and a
 * gender code. The property setters raise change notifications only when the value actually
 * changes.
 */
using System;

namespace DataGen.Generator
{
	public sealed class PreNameGeneratorData : DataGen.Plugin.GeneratorData
	{
		//ふりがな
		private string halfKatakanaFurigana = null;
		//性別
		private int gender = 0;

		public string HalfKatakanaFurigana
		{
			get
			{
				return this.halfKatakanaFurigana;
			}
			set
			{
				if (this.halfKatakanaFurigana != value)
				{
					this.halfKatakanaFurigana = value;
					this.OnPropertyChanged("HalfKatakanaFurigana");
				}
			}
		}

		public int Gender
		{
			get
			{
				return this.gender;
			}
			set
			{
				if (this.gender != value)
				{
					this.gender = value;
					this.OnPropertyChanged("Gender");
				}
			}
		}

		public PreNameGeneratorData() : base()
		{
			this.value = string.Empty;
			this.halfKatakanaFurigana = string.Empty;
		}
		/// <summary>
		/// Field 0 becomes the name and field 1 the reading; missing fields give empty strings and
		/// extra fields are ignored.
		/// </summary>
		public PreNameGeneratorData(string[] preName, Int32 sex)
			: base()
		{
			if (0 < preName.Length)
			{
				this.value = preName[0];
			}
			else
			{
				this.value = string.Empty;
			}

			if (1 < preName.Length)
			{
				this.halfKatakanaFurigana = preName[1];
			}
			else
			{
				this.halfKatakanaFurigana = string.Empty;
			}

			this.gender = sex;
		}
	}
}
