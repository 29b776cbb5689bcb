/*
 * Reference generator that returns the half-width katakana reading of a name already produced by
 * PersonalNameGenerator, which it receives under the "DataGen:ReferencedData" settings key.
 * PersonalNameHKFuriganaGeneratorData is the result type, and its value starts empty.
 */
using System;
using System.Collections.Generic;
using DataGen.Generator.Resource;
using DataGen.Plugin;
using DataGen.Plugin.Common;

namespace DataGen.Generator
{
	public sealed class PersonalNameHKFuriganaGeneratorData : DataGen.Plugin.GeneratorData
	{
		public PersonalNameHKFuriganaGeneratorData() : base()
		{
			this.value = string.Empty;
		}
	}

	public sealed class PersonalNameHKFuriganaGenerator : DataGen.Plugin.GeneratorBase
	{
		private DataGen.Plugin.PluginUIBase pluginUI = new ReferenceSettingsUI();
		private PersonalNameGeneratorData referencedData = null;

		public override string PluginName
		{
			get { return PersonalNameHKFuriganaGeneratorResource.GeneratorName; }
		}
		public override DataGenerationType GenerationType
		{
			get { return DataGenerationType.Reference; }
		}
		public override Type GenerateDataType
		{
			get { return typeof(string); }
		}

		public override DataGen.Plugin.PluginUIBase PluginUI
		{
			get
			{
				return this.pluginUI;
			}
			protected set
			{
				this.pluginUI = value;
			}
		}

		public override DataGen.Plugin.GeneratorBase Clone()
		{
			this.ThrowObjectDisposedException();
			var generator = new PersonalNameHKFuriganaGenerator();
			var generatorUI = new ReferenceSettingsUI();
			generatorUI.SetPluginSettings(this.PluginUI.GetPluginSettings());
			generator.PluginUI = generatorUI;
			return generator;
		}

		/// <summary>
		/// Returns an empty value when no referenced name is set; otherwise the value is the
		/// surname and first-name readings joined by a space.
		/// </summary>
		public override DataGen.Plugin.GeneratorData Execute()
		{
			var generatorData = new PersonalNameHKFuriganaGeneratorData();
			if (this.referencedData != null)
			{
				generatorData.Value = this.referencedData.HalfKatakanaFurigana;
			}
			return generatorData;
		}

		public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
		{
			// A missing key clears the reference, and a value of another type also ends up null
			// through the as cast, so Execute then yields an empty value.
			if (pluginSettings != null && pluginSettings.ContainsKey("DataGen:ReferencedData"))
			{
				this.referencedData = pluginSettings["DataGen:ReferencedData"] as PersonalNameGeneratorData;
			}
			else
			{
				this.referencedData = null;
			}
		}
	}
}
