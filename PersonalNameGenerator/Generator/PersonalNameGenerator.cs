/*
 * Builds a random Japanese personal name by picking one entry from a surname dictionary and one
 * from the combined male and female first-name dictionaries, whose paths arrive through
 * SetPluginSettings. The dictionaries are read lazily on the first Execute and then kept in the
 * lists for every later call, so the paths must be set before that call. Each result carries the
 * joined name, the joined half-width katakana reading and the first name's gender code, and
 * PersonalNameHKFuriganaGenerator reads the reading back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DataGen.Core;
using DataGen.Generator.Resource;
using DataGen.Plugin;

namespace DataGen.Generator
{
	public sealed class PersonalNameGenerator : DataGen.Plugin.GeneratorBase
	{
		private const string NameSeparator = " ";
		private const string FuriganaSeparator = " ";

		/// <summary>
		/// Reused for every name; its Length is reset to 0 before each of the two strings is built.
		/// </summary>
		private StringBuilder nameCombineStringBuilder = new StringBuilder();
		private DataGen.Plugin.PluginUIBase pluginUI = new PersonalNameGeneratorUI();
		private List<SurNameGeneratorData> surNameLoadedSettings = null;
		private List<PreNameGeneratorData> preNameLoadedSettings = null;
		/// <summary>
		/// Highest valid list index, cached after loading and passed as the inclusive upper bound
		/// to Randomizer.GetRandomInt32.
		/// </summary>
		private int surNameMaxIndex = 0;
		private int preNameMaxIndex = 0;
		private string surNameDictPath = null;
		private string femalePreNameDictPath = null;
		private string malePreNameDictPath = null;

		public override string PluginName
		{
			get { return PersonalNameGeneratorResource.GeneratorName; }
		}

		public override DataGenerationType GenerationType
		{
			get { return DataGenerationType.Normal; }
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

		/// <summary>
		/// Only the UI settings are copied into the new UI; the clone's dictionary paths and loaded
		/// lists start unset.
		/// </summary>
		public override DataGen.Plugin.GeneratorBase Clone()
		{
			this.ThrowObjectDisposedException();
			var generator = new PersonalNameGenerator();
			var generatorUI = new PersonalNameGeneratorUI();
			generatorUI.SetPluginSettings(this.PluginUI.GetPluginSettings());
			generator.PluginUI = generatorUI;
			return generator;
		}

		/// <summary>
		/// Loads the dictionaries on first use, then draws one surname and one first name and joins
		/// them. The surname list stays null while its file is missing, so loading is tried again
		/// on each call. The first-name list is created once even when neither file exists. Once a
		/// list is loaded, later path changes do not reload it.
		/// </summary>
		public override DataGen.Plugin.GeneratorData Execute()
		{
			// 初回処理
			if (surNameLoadedSettings == null && File.Exists(surNameDictPath))
			{
				// 姓
				var surNameFileStream = new StreamReader(surNameDictPath, Encoding.GetEncoding("Shift-JIS"));
				var surNameDict = surNameFileStream.ReadToEnd();
				surNameFileStream.Close();
				// Files are decoded as Shift-JIS and split on CRLF only, and empty lines are
				// dropped; in each remaining line, field 0 is the name and field 1 the reading.
				surNameLoadedSettings = surNameDict.Split(new[] { "\r\n" }, StringSplitOptions.None)
				.Where(d => !string.IsNullOrEmpty(d))
				.Select(d => new SurNameGeneratorData(CsvSplitter.SplitCsv(d)))
				.ToList();
				surNameMaxIndex = surNameLoadedSettings.Count - 1;
			}

			// Male entries are added first with gender 1, then female entries with gender 0, so
			// each gender's share of draws equals its share of lines.
			if (preNameLoadedSettings == null)
			{
				// 男性名
				preNameLoadedSettings = new List<PreNameGeneratorData>();
				if (File.Exists(malePreNameDictPath))
				{
					var preNameFileStream = new StreamReader(malePreNameDictPath, Encoding.GetEncoding("Shift-JIS"));
					var preNameDict = preNameFileStream.ReadToEnd();
					preNameFileStream.Close();
					preNameLoadedSettings.AddRange(
						preNameDict.Split(new[] { "\r\n" }, StringSplitOptions.None)
						.Where(d => !string.IsNullOrEmpty(d))
						.Select(d => new PreNameGeneratorData(CsvSplitter.SplitCsv(d), 1)));
				}
				if (File.Exists(femalePreNameDictPath))
				{
					// 女性名
					var preNameFileStream = new StreamReader(femalePreNameDictPath, Encoding.GetEncoding("Shift-JIS"));
					var preNameDict = preNameFileStream.ReadToEnd();
					preNameFileStream.Close();
					preNameLoadedSettings.AddRange(
						preNameDict.Split(new[] { "\r\n" }, StringSplitOptions.None)
						.Where(d => !string.IsNullOrEmpty(d))
						.Select(d => new PreNameGeneratorData(CsvSplitter.SplitCsv(d), 0)));
				}
				preNameMaxIndex = preNameLoadedSettings.Count - 1;
			}

			var generatorData = new PersonalNameGeneratorData();
			SurNameGeneratorData surNameGeneratorData = null;
			PreNameGeneratorData preNameGeneratorData = null;

			// An empty or unloaded dictionary leaves its part null, which becomes an empty string
			// below; if both are empty the name is just the separator.
			if (surNameLoadedSettings != null && 0 < surNameLoadedSettings.Count)
			{
				// GetRandomInt32(0, max, 4) scales a value in [0, 1] by max + 0.999999999999 and
				// floors it; with max = 2 the product reaches at most 2.999999999999, so indexes 0
				// to 2 all occur and 3 never does.
				surNameGeneratorData = surNameLoadedSettings[Randomizer.GetRandomInt32(0, surNameMaxIndex, 4)];
			}
			if (preNameLoadedSettings != null && 0 < preNameLoadedSettings.Count)
			{
				preNameGeneratorData = preNameLoadedSettings[Randomizer.GetRandomInt32(0, preNameMaxIndex, 4)];
			}

			this.nameCombineStringBuilder.Length = 0;
			this.nameCombineStringBuilder.Append(surNameGeneratorData != null ? surNameGeneratorData.Value : string.Empty);
			this.nameCombineStringBuilder.Append(NameSeparator);
			this.nameCombineStringBuilder.Append(preNameGeneratorData != null ? preNameGeneratorData.Value : string.Empty);
			generatorData.Value = this.nameCombineStringBuilder.ToString();
			this.nameCombineStringBuilder.Length = 0;

			this.nameCombineStringBuilder.Append(surNameGeneratorData != null ? surNameGeneratorData.HalfKatakanaFurigana : string.Empty);
			this.nameCombineStringBuilder.Append(FuriganaSeparator);
			this.nameCombineStringBuilder.Append(preNameGeneratorData != null ? preNameGeneratorData.HalfKatakanaFurigana : string.Empty);
			generatorData.HalfKatakanaFurigana = this.nameCombineStringBuilder.ToString();

			// Without a first name the gender is 0, the same code that female entries carry.
			generatorData.Gender = (preNameGeneratorData != null ? preNameGeneratorData.Gender : 0);

			return generatorData;
		}

		/// <summary>
		/// A path is overwritten only if its key is present, and each value must be a FilePath or
		/// the cast throws.
		/// </summary>
		public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
		{
			if (pluginSettings != null)
			{
				if (pluginSettings.ContainsKey(PersonalNameGeneratorConstants.SurNameDictionaryPathKey))
				{
					surNameDictPath = ((FilePath)pluginSettings[PersonalNameGeneratorConstants.SurNameDictionaryPathKey]).Path;
				}

				if (pluginSettings.ContainsKey(PersonalNameGeneratorConstants.FemalePreNameDictionaryPathKey))
				{
					femalePreNameDictPath = ((FilePath)pluginSettings[PersonalNameGeneratorConstants.FemalePreNameDictionaryPathKey]).Path;
				}

				if (pluginSettings.ContainsKey(PersonalNameGeneratorConstants.MalePreNameDictionaryPathKey))
				{
					malePreNameDictPath = ((FilePath)pluginSettings[PersonalNameGeneratorConstants.MalePreNameDictionaryPathKey]).Path;
				}
			}
		}
	}
}
