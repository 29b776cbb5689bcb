using System.Collections.Generic;
using System.Linq;
using System.IO;
using DataGen.Plugin;
using Xunit;
using static DataGen.Tests.GenerateTest;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    /// <summary>The rules of DataGen's own output and project files.</summary>
    public class ProjectRulesTest
    {
        /// <summary>
        /// Automatic quoting quotes a field that holds the separator or a quote or starts or ends
        /// with a space or tab, doubling its quotes; "never" quotes nothing.
        /// </summary>
        [Fact]
        public void AutomaticQuotingFollowsTheSeparatorAndOuterBlanks()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    Assert.Equal(new[] { true, true, true, true, true, false }, new[] { "a,b", " a", "a\t", "\"a\", b", "a\"b", "a;b" }.Select(v => (bool)Call(form, "NeedEnclosingStringInDoubleQuote", v)));
                    Project(form).EnclosingStringInDoubleQuote = false;
                    Assert.False((bool)Call(form, "NeedEnclosingStringInDoubleQuote", "a,b"));
                }
            });
        }

        /// <summary>
        /// A reference column naming a column that has no value in the row writes (NotFound); a
        /// dictionary path outside the project folder is saved as it is.
        /// </summary>
        [Fact]
        public void MissingReferenceAndPathOutsideTheProject()
        {
            OnUiThread(() =>
            {
                string folder = NewFolder();
                string dictionary = WriteDictionary(NewFolder(), "address.txt", "住所,ｼﾞｭｳｼｮ,1234567");
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    AddColumn(form, "Address", "AddressGenerator", Settings("DictionaryPath", new FilePath(dictionary)));
                    AddColumn(form, "Zip", "PostalCodeGenerator", Reference("Nothing"));
                    ((System.Windows.Forms.NumericUpDown)Get(form, "nudGenerateCount")).Value = 1;
                    string output = Path.Combine(folder, "out.csv");
                    Generate(form, driver, output);
                    driver.FileNames.Enqueue(Path.Combine(folder, "test.proj"));
                    Click(form, "tsmFile_SaveAs_Click");

                    Assert.Equal("Address,Zip\r\n住所,(NotFound)\r\n", File.ReadAllText(output, ShiftJis));
                    Assert.Contains("<Path>" + dictionary + "</Path>", File.ReadAllText(Path.Combine(folder, "test.proj")));
                }
            });
        }
    }
}
