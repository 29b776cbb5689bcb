/*
 * Holds one surname dictionary entry: the name in Value and its half-width katakana reading, with
 * a setter that notifies only on change.
 */
namespace DataGen.Generator
{
	public sealed class SurNameGeneratorData : DataGen.Plugin.GeneratorData
	{
		//ふりがな
		private string halfKatakanaFurigana = null;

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

		public SurNameGeneratorData() : base()
		{
			this.value = string.Empty;
			this.halfKatakanaFurigana = string.Empty;
		}
		/// <summary>
		/// Field 0 is the name and field 1 the reading; absent fields become empty strings.
		/// </summary>
		public SurNameGeneratorData(string[] surName)
			: base()
		{
			if (0 < surName.Length)
			{
				this.value = surName[0];
			}
			else
			{
				this.value = string.Empty;
			}

			if (1 < surName.Length)
			{
				this.halfKatakanaFurigana = surName[1];
			}
			else
			{
				this.halfKatakanaFurigana = string.Empty;
			}
		}
	}
}
