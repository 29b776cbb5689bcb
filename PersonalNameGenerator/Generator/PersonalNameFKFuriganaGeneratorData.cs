/*
 * Result type for a furigana value whose Value starts as an empty string.
 */
using DataGen.Generator.Resource;
using DataGen.Plugin;
using DataGen.Plugin.Common;

namespace DataGen.Generator
{
	public sealed class PersonalNameFKFuriganaGeneratorData : DataGen.Plugin.GeneratorData
	{
		public PersonalNameFKFuriganaGeneratorData() : base()
		{
			this.value = string.Empty;
		}
	}
}
