namespace DataGen.Generator
{
	/// <summary>
	/// One generated full name: the name as Value, its half-width katakana reading and the gender
	/// code of the given name (1 male, 0 female).
	/// </summary>
	public sealed class PersonalNameGeneratorData : DataGen.Plugin.GeneratorData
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

		public PersonalNameGeneratorData() : base()
		{
			this.value = string.Empty;
			this.halfKatakanaFurigana = string.Empty;
		}
	}
}
