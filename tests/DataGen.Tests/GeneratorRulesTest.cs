/*
 * Checks the generators' value rules by loading the plug-ins straight from PluginFolder with a
 * fresh PluginManager, without any MainForm. Generator builds one instance and gives it settings,
 * and Run calls Execute a set number of times and collects each Value. The tests compare those
 * sequences, or single values, with what the settings imply: stepping and looping of serial
 * numbers, random values within their limits, formats that fail or are cleared, listed strings,
 * and address readings taken from a referenced value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataGen.Plugin;
using Xunit;
using static DataGen.Tests.GenerateTest;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    /// <summary>The rules of the generators, through the plug-ins as DataGen loads them.</summary>
    public class GeneratorRulesTest
    {
        /// <summary>
        /// Loads the whole plug-in folder on each call, so every generator is a fresh instance with
        /// its own counters. Single throws if the class name matches no plug-in or more than one.
        /// </summary>
        private static GeneratorBase Generator(string name, Dictionary<string, object> settings)
        {
            PluginManager<GeneratorBase> manager = new PluginManager<GeneratorBase>();
            manager.LoadPlugins(PluginFolder, SearchOption.AllDirectories);
            GeneratorBase generator = manager.Plugins.Single(p => p.ClassName == "DataGen.Generator." + name).GetPluginInstance();
            generator.SetPluginSettings(settings);
            return generator;
        }

        /// <summary>
        /// Calls Execute count times in order, so for stateful generators the array is their
        /// sequence from the current position.
        /// </summary>
        private static object[] Run(GeneratorBase generator, int count)
        {
            return Enumerable.Range(0, count).Select(i => generator.Execute().Value).ToArray();
        }

        [Fact]
        public void SerialNumbersStepLoopHoldAndCountDown()
        {
            OnUiThread(() =>
            {
                // Start 0, step 3, end 10, no loop: 0, 3, 6, 9. The next step, 12, would pass the
                // end, so the value holds at 10 for every later call.
                GeneratorBase hold = Generator("ContinuousInt32Generator", Settings("StartValue", 0, "EndValue", 10, "Step", 3, "IsLoop", false, "FormatString", ""));
                Assert.Equal(new object[] { 0, 3, 6, 9, 10, 10 }, Run(hold, 6));
                // Reset puts the counter back to the start value.
                hold.Reset();
                Assert.Equal(0, hold.Execute().Value);

                // A start above the end counts down by the step: 3, 2, 1, and then the loop
                // returns to 3.
                GeneratorBase down = Generator("ContinuousInt32Generator", Settings("StartValue", 3, "EndValue", 1, "Step", 1, "IsLoop", true, "FormatString", ""));
                Assert.Equal(new object[] { 3, 2, 1, 3 }, Run(down, 4));

                // At the top of the int range the next step would overflow; the loop returns to
                // the start, int.MaxValue - 1, instead.
                GeneratorBase top = Generator("ContinuousInt32Generator", Settings("StartValue", int.MaxValue - 1, "EndValue", int.MaxValue, "Step", 1, "IsLoop", true, "FormatString", ""));
                Assert.Equal(new object[] { int.MaxValue - 1, int.MaxValue, int.MaxValue - 1 }, Run(top, 3));
            });
        }

        [Fact]
        public void RandomValuesStayWithinTheirLimitsAndReachBoth()
        {
            OnUiThread(() =>
            {
                // 300 draws from -1 to 1 must produce all three values, which shows both limits
                // are inclusive.
                object[] numbers = Run(Generator("RandomInt32Generator", Settings("LowerLimit", -1, "UpperLimit", 1, "FormatString", "")), 300);
                Assert.Equal(new object[] { -1, 0, 1 }, numbers.Distinct().OrderBy(n => n).ToArray());

                object[] dates = Run(Generator("RandomDateGenerator", Settings("LowerLimit", new DateTime(2020, 1, 1), "UpperLimit", new DateTime(2020, 1, 3), "FormatString", "yyyyMMdd")), 300);
                // The upper limit is that day's midnight, so the last day comes up only at that instant.
                Assert.Subset(new HashSet<string> { "20200101", "20200102", "20200103" }, new HashSet<string>(dates.Cast<string>()));
                // The middle day must turn up, being the only day that lies fully inside the
                // range.
                Assert.Contains("20200102", dates);

                // With a range of 23:59:58 to 23:59:59, every value must be one of those two
                // seconds.
                object[] times = Run(Generator("RandomTimeGenerator", Settings("LowerLimit", new DateTime(1753, 1, 1, 23, 59, 58), "UpperLimit", new DateTime(1753, 1, 1, 23, 59, 59), "FormatString", "")), 100);
                Assert.Subset(new HashSet<string> { "23:59:58", "23:59:59" }, new HashSet<string>(times.Select(t => t.ToString())));
            });
        }

        [Fact]
        public void AFormatThatCannotBeAppliedGivesThePlainValue()
        {
            OnUiThread(() =>
            {
                // An invalid format string, "{", leaves the value as the int 4 instead of raising
                // an error.
                Assert.Equal(4, Generator("RandomInt32Generator", Settings("LowerLimit", 4, "UpperLimit", 4, "FormatString", "{")).Execute().Value);
                // Compared through ToString, so this check accepts either the int or its text.
                Assert.Equal("4", Generator("ContinuousInt32Generator", Settings("StartValue", 4, "EndValue", 9, "Step", 1, "IsLoop", false, "FormatString", "x}")).Execute().Value.ToString());
            });
        }

        /// <summary>A format applied, then cleared and applied again, gives the plain value again.</summary>
        [Fact]
        public void AClearedFormatGivesThePlainValueAgain()
        {
            OnUiThread(() =>
            {
                DateTime day = new DateTime(2020, 1, 2);
                // Each generator is first given a format it can apply, and then an empty
                // FormatString.
                foreach (GeneratorBase generator in new[] {
                    Generator("RandomInt32Generator", Settings("LowerLimit", 4, "UpperLimit", 4, "FormatString", "D3")),
                    Generator("ContinuousInt32Generator", Settings("StartValue", 4, "EndValue", 9, "Step", 1, "IsLoop", false, "FormatString", "D3")),
                    Generator("RandomDateGenerator", Settings("LowerLimit", day, "UpperLimit", day, "FormatString", "yyyy")),
                    Generator("RandomDateTimeGenerator", Settings("LowerLimit", day, "UpperLimit", day, "FormatString", "yyyy")),
                    Generator("RandomTimeGenerator", Settings("LowerLimit", day, "UpperLimit", day, "FormatString", "HH")) })
                {
                    generator.SetPluginSettings(Settings("FormatString", ""));
                    // A Value that is not a string shows the number or date is returned as is,
                    // with no text left over from the earlier format.
                    Assert.IsNotType<string>(generator.Execute().Value);
                }
            });
        }

        [Fact]
        public void ListedStringsWrapAndAnEmptyListGivesEmptyText()
        {
            OnUiThread(() =>
            {
                // Two items over three calls wrap back to the first item.
                Assert.Equal(new object[] { "a", "b", "a" }, Run(Generator("OrderListedStringGenerator", Settings("OrderList", new List<string>() { "a", "b" })), 3));
                // An empty list does not throw; it gives empty text.
                Assert.Equal(new object[] { "" }, Run(Generator("OrderListedStringGenerator", Settings("OrderList", new List<string>())), 1));
            });
        }

        /// <summary>
        /// Readings keep voiced and semi-voiced marks and the long vowel mark; a quoted dictionary
        /// field keeps its comma, and blank lines are skipped.
        /// </summary>
        [Fact]
        public void AddressReadingsAndDictionaryFields()
        {
            OnUiThread(() =>
            {
                // One data line whose first field is quoted and holds a comma, followed by an
                // empty line that must be skipped rather than read as a second entry.
                string dictionary = WriteDictionary(NewFolder(), "address.txt", "\"ﾍﾞｲﾍﾟｰﾀｳﾝ, 1ﾊﾞﾝﾁ\",\"ﾍﾞｲﾍﾟｰﾀｳﾝ 1ﾊﾞﾝﾁ\",\"0000001\"", "");
                GeneratorData address = Generator("AddressGenerator", Settings("DictionaryPath", new FilePath(dictionary))).Execute();
                // The referenced address is passed in directly as data rather than by column name,
                // so no project is needed.
                Dictionary<string, object> reference = Settings("DataGen:ReferencedData", address);

                Assert.Equal("ﾍﾞｲﾍﾟｰﾀｳﾝ, 1ﾊﾞﾝﾁ", address.Value);
                Assert.Equal("べいぺーたうん 1ばんち", Generator("AddressFHFuriganaGenerator", reference).Execute().Value);
                Assert.Equal("ベイペータウン 1バンチ", Generator("AddressFKFuriganaGenerator", reference).Execute().Value);
                Assert.Equal("ﾍﾞｲﾍﾟｰﾀｳﾝ 1ﾊﾞﾝﾁ", Generator("AddressHKFuriganaGenerator", reference).Execute().Value);
                Assert.Equal("0000001", Generator("PostalCodeGenerator", reference).Execute().Value);
                // With no reference, the postal code generator gives empty text.
                Assert.Equal("", Generator("PostalCodeGenerator", Settings()).Execute().Value);
            });
        }
    }
}
