/*
 * Drives MainForm end to end to write CSV output, with a DialogDriver answering the file dialog
 * and the message boxes. AddColumn, Settings and Reference build a project's columns the way the
 * column dialog would, taking each generator from the plug-ins the form has loaded. Generate
 * queues the output path, clicks Generate and pumps messages until the form's worker field is
 * cleared. The two tests then read the file with ShiftJis and check the rows, status bar and grid,
 * or cancel a run that would not end on its own. Each test runs its body through OnUiThread, and
 * the driver is created before the form so its timers are already ticking when the first dialog
 * opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataGen.Plugin;
using Xunit;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    /// <summary>
    /// Besides its two tests, this class holds the static helpers that GeneratorRulesTest and
    /// ProjectFileTest import with using static.
    /// </summary>
    public class GenerateTest
    {
        /// <summary>
        /// A column as the column settings dialog leaves it: a generator from the plug-ins, its
        /// panel filled in, and the settings taken from the panel.
        /// </summary>
        internal static ColumnSetting AddColumn(MainForm form, string name, string generator, Dictionary<string, object> settings = null)
        {
            ColumnSetting column = new ColumnSetting();
            column.ColumnName = name;
            // Single throws unless exactly one loaded plug-in has this full class name, so a
            // misspelt generator fails here rather than during generation.
            column.Generator = Plugins(form).Plugins.Single(p => p.ClassName == "DataGen.Generator." + generator).GetPluginInstance();
            // Without settings, the generator keeps whatever its panel starts with, which is all
            // BlankGenerator needs.
            if (settings != null)
            {
                column.Generator.PluginUI.SetPluginSettings(settings);
                // Called after the panel has been filled, so the column takes the values that were
                // just set.
                column.UpdateGeneratorInfo();
            }
            // Columns are appended in call order, and that order becomes the header line the first
            // test checks.
            Project(form).ColumnSettings.Add(column);
            return column;
        }

        /// <summary>
        /// Arguments alternate key and value, so Settings("A", 1, "B", true) gives {A: 1, B: true}.
        /// An odd count throws IndexOutOfRangeException at pairs[i + 1], a non-string key throws
        /// InvalidCastException, and a repeated key throws ArgumentException from Dictionary.Add.
        /// No arguments give an empty dictionary.
        /// </summary>
        internal static Dictionary<string, object> Settings(params object[] pairs)
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                settings.Add((string)pairs[i], pairs[i + 1]);
            }
            return settings;
        }

        /// <summary>
        /// Builds the single setting that ties a dependent generator, such as a furigana or postal
        /// code generator, to an earlier column by that column's name.
        /// </summary>
        internal static Dictionary<string, object> Reference(string columnName)
        {
            return Settings("DataGen:ReferenceColumnName", columnName);
        }

        /// <summary>Generate, choose the file, and wait for the run to end.</summary>
        internal static void Generate(MainForm form, DialogDriver driver, string path)
        {
            // The name is queued before the click because the save dialog opens inside the click,
            // and the driver hands it the next queued name; with an empty queue the dialog would
            // be cancelled.
            driver.FileNames.Enqueue(path);
            // As under Application.Run, the worker reports back on the UI thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Click(form, "btnGenerate_Click");
            // Returns once the form has set its worker field back to null, which these tests take
            // as the end of the run, whether it completed or was cancelled.
            PumpUntil(() => Get(form, "dataGenerateWorker") == null);
        }

        /// <summary>Writes an address dictionary of each layout and a surname and a male-name one.</summary>
        internal static string[] WriteDictionaries(string folder)
        {
            // Each call writes one file and returns its path. Callers index the array in this
            // order: the 15-field address layout, the 3-field one, surnames, male names.
            return new string[] {
                WriteDictionary(folder, "zenkoku.csv", "\"13101\",\"100  \",\"1000001\",\"ﾄｳｷｮｳﾄ\",\"ﾁﾖﾀﾞｸ\",\"ﾁﾖﾀﾞ\",\"東京都\",\"千代田区\",\"千代田\",\"0\",\"0\",\"0\",\"0\",\"0\",\"0\""),
                WriteDictionary(folder, "address.txt", "大阪府大阪市北区梅田,ｵｵｻｶﾌｵｵｻｶｼｷﾀｸｳﾒﾀﾞ,5300001"),
                WriteDictionary(folder, "surname.csv", "山田,ﾔﾏﾀﾞ"),
                WriteDictionary(folder, "male.csv", "太郎,ﾀﾛｳ"),
            };
        }

        /// <summary>
        /// Every generator named here appears once in a single project. Each random generator gets
        /// equal lower and upper limits, so its output is fixed and the rows can be compared as
        /// text.
        /// </summary>
        [Fact]
        public void EveryGeneratorWritesItsValuesWithTheDefaultProjectSettings()
        {
            OnUiThread(() =>
            {
                string folder = NewFolder();
                string[] dictionaries = WriteDictionaries(folder);
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    AddColumn(form, "Address15", "AddressGenerator", Settings("DictionaryPath", new FilePath(dictionaries[0])));
                    AddColumn(form, "Address3", "AddressGenerator", Settings("DictionaryPath", new FilePath(dictionaries[1])));
                    // Hiragana and PostalCode read the row from the 15-field dictionary; Katakana
                    // and HalfKana read the one from the 3-field dictionary.
                    AddColumn(form, "Hiragana", "AddressFHFuriganaGenerator", Reference("Address15"));
                    AddColumn(form, "Katakana", "AddressFKFuriganaGenerator", Reference("Address3"));
                    AddColumn(form, "HalfKana", "AddressHKFuriganaGenerator", Reference("Address3"));
                    AddColumn(form, "PostalCode", "PostalCodeGenerator", Reference("Address15"));
                    AddColumn(form, "Blank", "BlankGenerator");
                    AddColumn(form, "Time", "RandomTimeGenerator", Settings("LowerLimit", new DateTime(1753, 1, 1, 9, 5, 7), "UpperLimit", new DateTime(1753, 1, 1, 9, 5, 7)));
                    // Serial runs 1, 2, then loops back to 1, formatted D3, giving 001, 002, 001
                    // across the three rows; Listed gives x, y, z.
                    AddColumn(form, "Serial", "ContinuousInt32Generator", Settings("StartValue", 1, "EndValue", 2, "Step", 1, "IsLoop", true, "FormatString", "D3"));
                    AddColumn(form, "FixedDateTime", "FixedDateTimeGenerator", Settings("FixedValue", new DateTime(2024, 5, 6, 7, 8, 9)));
                    AddColumn(form, "FixedInt", "FixedInt32Generator", Settings("FixedValue", -42));
                    // The comma in "a,b" makes the writer quote the field, as the expected row
                    // shows.
                    AddColumn(form, "FixedString", "FixedStringGenerator", Settings("FixedValue", "a,b"));
                    AddColumn(form, "Listed", "OrderListedStringGenerator", Settings("OrderList", new List<string>() { "x", "y", "z" }));
                    // The female-name path is empty while the male dictionary holds one name, and
                    // the expected rows show that male name each time.
                    AddColumn(form, "Name", "PersonalNameGenerator", Settings("SurNameDictionaryPath", new FilePath(dictionaries[2]), "MalePreNameDictionaryPath", new FilePath(dictionaries[3]), "FemalePreNameDictionaryPath", new FilePath("")));
                    AddColumn(form, "NameReading", "PersonalNameHKFuriganaGenerator", Reference("Name"));
                    AddColumn(form, "Date", "RandomDateGenerator", Settings("LowerLimit", new DateTime(2020, 2, 3), "UpperLimit", new DateTime(2020, 2, 3)));
                    AddColumn(form, "DateTime", "RandomDateTimeGenerator", Settings("LowerLimit", new DateTime(2021, 3, 4, 5, 6, 7), "UpperLimit", new DateTime(2021, 3, 4, 5, 6, 7)));
                    AddColumn(form, "Int", "RandomInt32Generator", Settings("LowerLimit", 5, "UpperLimit", 5, "FormatString", "D2"));
                    ((NumericUpDown)Get(form, "nudGenerateCount")).Value = 3;

                    string output = Path.Combine(folder, "out.csv");
                    Generate(form, driver, output);

                    // Only the completion message box may appear; any error box would add a
                    // message and fail this check.
                    Assert.Equal(new[] { AppResource.GenerateCompletedMessage }, driver.Messages);
                    // Splitting on CRLF gives the header, three rows and an empty last element,
                    // because the file ends with a line break: 5 items.
                    string[] lines = File.ReadAllText(output, ShiftJis).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    Assert.Equal(5, lines.Length);
                    Assert.Equal("Address15,Address3,Hiragana,Katakana,HalfKana,PostalCode,Blank,Time,Serial,FixedDateTime,FixedInt,FixedString,Listed,Name,NameReading,Date,DateTime,Int", lines[0]);
                    // {0} and {1} are the Serial and Listed values, the only fields that change
                    // from row to row.
                    string row = "東京都千代田区千代田,大阪府大阪市北区梅田,とうきょうとちよだくちよだ,オオサカフオオサカシキタクウメダ,ｵｵｻｶﾌｵｵｻｶｼｷﾀｸｳﾒﾀﾞ,1000001,,9:05:07,{0},2024/05/06 7:08:09,-42,\"a,b\",{1},山田 太郎,ﾔﾏﾀﾞ ﾀﾛｳ,2020/02/03,2021/03/04 5:06:07,05";
                    Assert.Equal(string.Format(row, "001", "x"), lines[1]);
                    Assert.Equal(string.Format(row, "002", "y"), lines[2]);
                    Assert.Equal(string.Format(row, "001", "z"), lines[3]);
                    Assert.Equal("", lines[4]);

                    Assert.Equal(66, ((ToolStripProgressBar)Get(form, "toolStripProgressBar1")).Value);
                    Assert.Equal(AppResource.GenerateCompletedMessage, ((ToolStripStatusLabel)Get(form, "toolStripStatusLabel1")).Text);
                    // The grid shows the same three rows, and the NameReading cell of the last one
                    // matches the CSV.
                    DataGridView grid = (DataGridView)Get(form, "dgvGeneratedData");
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.Equal("ﾔﾏﾀﾞ ﾀﾛｳ", grid.Rows[2].Cells["NameReading"].Value);
                }
            });
        }

        /// <summary>Cancel stops a long run at the next row; the file keeps what was written.</summary>
        [Fact]
        public void CancelStopsALongRun()
        {
            // With int.MaxValue rows of a fixed value, the run cannot finish by itself before
            // Cancel is clicked.
            OnUiThread(() =>
            {
                string output = Path.Combine(NewFolder(), "out.csv");
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    AddColumn(form, "Number", "FixedInt32Generator", Settings("FixedValue", 1));
                    ((NumericUpDown)Get(form, "nudGenerateCount")).Value = int.MaxValue;
                    driver.FileNames.Enqueue(output);
                    // The same context setup as in Generate, done by hand here because the cancel
                    // click has to come before the pumping.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    Click(form, "btnGenerate_Click");
                    // Checked straight after the click, before any message is pumped, so the run
                    // is still under way.
                    Assert.True(((Button)Get(form, "btnCancel")).Enabled);

                    Click(form, "btnCancel_Click");
                    // Pumping after the cancel lets the worker notice it and report back; the loop
                    // ends when the worker field is cleared.
                    PumpUntil(() => Get(form, "dataGenerateWorker") == null);

                    Assert.Equal(new[] { AppResource.GenerateCancelledMessage }, driver.Messages);
                    // Only the header is certain, because the number of rows written before the
                    // cancel varies, so the rest of the file is not checked.
                    Assert.StartsWith("Number\r\n", File.ReadAllText(output));
                    Assert.True(((Button)Get(form, "btnGenerate")).Enabled);
                }
            });
        }
    }
}
