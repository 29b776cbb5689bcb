namespace DataGen.Generator
{
	/// <summary>
	/// One generated full name: the name as Value, its half-width katakana reading and the gender
	/// code of the given name (1 male, 0 female), which the reading generator takes from it.
	/// </summary>
	public sealed class PersonalNameGeneratorData : DataGen.Plugin.GeneratorData
	{
		public string HalfKatakanaFurigana { get; set; }

		public int Gender { get; set; }
	}
}
