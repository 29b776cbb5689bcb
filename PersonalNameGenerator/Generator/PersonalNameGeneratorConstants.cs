namespace DataGen.Generator
{
	/// <summary>
	/// The key strings are the names the path settings are stored under, so changing one stops
	/// settings saved under the old name from loading.
	/// </summary>
	static class PersonalNameGeneratorConstants
	{
		/// <summary>
		/// 姓辞書のファイルパス
		/// </summary>
		internal const string SurNameDictionaryPathKey = "SurNameDictionaryPath";

		/// <summary>
		/// 女性名辞書のファイルパス
		/// </summary>
		internal const string FemalePreNameDictionaryPathKey = "FemalePreNameDictionaryPath";

		/// <summary>
		/// 男性名辞書のファイルパス
		/// </summary>
		internal const string MalePreNameDictionaryPathKey = "MalePreNameDictionaryPath";
	}
}
