/*
 * Tests the project file round trip through MainForm's File menu: Save As, New, Open, and the
 * question about unsaved changes. Each test queues file names on the DialogDriver before the click
 * that opens a file dialog, so the names are used in click order, and afterwards reads
 * driver.Messages to see which message boxes came up. Project state is read with Project and Get
 * on the form, and output is written through GenerateTest.Generate and compared as text.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataGen.Plugin;
using Xunit;
using static DataGen.Tests.GenerateTest;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    public class ProjectFileTest
    {
        /// <summary>
        /// Save As writes the dictionary path relative to the project file; New, then Open, gives
        /// back a project that generates the same data.
        /// </summary>
        [Fact]
        public void SavedProjectOpensAndGeneratesAgain()
        {
            OnUiThread(() =>
            {
                string folder = NewFolder();
                // The dictionary sits in a subfolder so that the saved relative path,
                // dict\address.txt, differs from the bare file name.
                Directory.CreateDirectory(Path.Combine(folder, "dict"));
                string dictionary = WriteDictionary(Path.Combine(folder, "dict"), "address.txt", "大阪府大阪市北区梅田,ｵｵｻｶﾌｵｵｻｶｼｷﾀｸｳﾒﾀﾞ,5300001");
                string projectPath = Path.Combine(folder, "test.proj");
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    AddColumn(form, "Address", "AddressGenerator", Settings("DictionaryPath", new FilePath(dictionary)));
                    AddColumn(form, "Zip", "PostalCodeGenerator", Reference("Address"));
                    ((NumericUpDown)Get(form, "nudGenerateCount")).Value = 2;
                    // Queued for the Save As dialog.
                    driver.FileNames.Enqueue(projectPath);

                    Click(form, "tsmFile_SaveAs_Click");

                    // The XML holds the path relative to test.proj, with a backslash separator.
                    Assert.Contains("<Path>dict\\address.txt</Path>", File.ReadAllText(projectPath));
                    // Saving clears the modified flag, so the New that follows asks nothing and
                    // the driver's answer plays no part.
                    Assert.False((bool)Get(form, "isProjectModified"));
                    Click(form, "tsmFile_New_Click");
                    Assert.Empty(Project(form).ColumnSettings);
                    // A second queued name, used by the Open dialog.
                    driver.FileNames.Enqueue(projectPath);

                    Click(form, "tsmFile_Open_Click");

                    // No message at all shows that Open found every plug-in and setting.
                    Assert.Empty(driver.Messages);
                    DataGenProjectSettings project = Project(form);
                    Assert.Equal(projectPath, project.ProjectPath);
                    Assert.Equal(2, project.GenerateCount);
                    // The generators are restored by class name, in column order.
                    Assert.Equal(new[] { "DataGen.Generator.AddressGenerator", "DataGen.Generator.PostalCodeGenerator" }, project.ColumnSettings.Select(c => c.Generator.ClassName));
                    Assert.False((bool)Get(form, "isProjectModified"));
                    string output = Path.Combine(folder, "out.csv");
                    Generate(form, driver, output);
                    // Two rows of the same dictionary entry; the postal code column follows the
                    // address through the saved reference.
                    Assert.Equal("Address,Zip\r\n大阪府大阪市北区梅田,5300001\r\n大阪府大阪市北区梅田,5300001\r\n", File.ReadAllText(output, ShiftJis));

                    // A project file without indentation, and one that cannot be written, open too.
                    File.WriteAllText(projectPath, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(projectPath), ">\\s+<", "><"));
                    // The file is made read-only, and the second open must still succeed.
                    File.SetAttributes(projectPath, FileAttributes.ReadOnly);
                    Click(form, "tsmFile_New_Click");
                    // Cleared so the next assertion sees only messages from this second open.
                    driver.Messages.Clear();
                    driver.FileNames.Enqueue(projectPath);
                    Click(form, "tsmFile_Open_Click");
                    Assert.Empty(driver.Messages);
                    // The relative path stored in the file is turned back into the full path the
                    // dictionary was written to.
                    Assert.Equal(dictionary, ((FilePath)Project(form).ColumnSettings[0].GeneratorParameters["DictionaryPath"]).Path);
                    Assert.Equal("Address", Project(form).ColumnSettings[1].GeneratorParameters["DataGen:ReferenceColumnName"]);
                }
            });
        }

        /// <summary>
        /// A project whose plug-in is missing names it, a file that is not a project, or a project
        /// with a setting of an unknown type, gets its message; each leaves the open project as it
        /// was.
        /// </summary>
        [Fact]
        public void FilesThatCannotBeOpenedAreRefused()
        {
            OnUiThread(() =>
            {
                string folder = NewFolder();
                string projectPath = Path.Combine(folder, "test.proj");
                string notProject = Path.Combine(folder, "data.csv");
                File.WriteAllText(notProject, "a,b\r\n1,2\r\n");
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    // One column is saved so the file is a real project that can then be altered.
                    AddColumn(form, "Text", "FixedStringGenerator", Settings("FixedValue", "abc"));
                    driver.FileNames.Enqueue(projectPath);
                    Click(form, "tsmFile_SaveAs_Click");
                    string project = File.ReadAllText(projectPath);
                    // Renames the generator class in the XML so that no loaded plug-in matches it.
                    File.WriteAllText(projectPath, project.Replace("FixedStringGenerator<", "MissingGenerator<"));
                    string unknownType = Path.Combine(folder, "type.proj");
                    // Every type attribute in the XML is replaced, so the settings name a type
                    // that cannot be resolved.
                    File.WriteAllText(unknownType, System.Text.RegularExpressions.Regex.Replace(project, "type=\"[^\"]*\"", "type=\"No.Such.Type\""));
                    // Queued in the order of the three Open clicks: the missing plug-in, the CSV
                    // file, the unknown type.
                    driver.FileNames.Enqueue(projectPath);
                    driver.FileNames.Enqueue(notProject);
                    driver.FileNames.Enqueue(unknownType);

                    Click(form, "tsmFile_Open_Click");
                    Click(form, "tsmFile_Open_Click");
                    Click(form, "tsmFile_Open_Click");

                    // The missing plug-in message names the class on a separate line.
                    // Environment.NewLine is turned into CRLF so the comparison does not depend on
                    // the platform's line ending.
                    Assert.Equal(new[] { AppResource.PluginNotFound + "\r\nDataGen.Generator.MissingGenerator", AppResource.FileLoadErrorMessage_InaccurateFileSpecified, AppResource.FileLoadErrorMessage_InaccurateFileSpecified },
                        driver.Messages.Select(m => m.Replace(System.Environment.NewLine, "\r\n")));
                    // After three refusals, the project still has its one original column.
                    Assert.Equal("Text", Project(form).ColumnSettings.Single().ColumnName);
                }
            });
        }

        /// <summary>
        /// Unsaved changes are asked about on New, Open and Exit: Cancel keeps the project, No drops
        /// it.
        /// </summary>
        [Fact]
        public void UnsavedChangesAreAskedAbout()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    AddColumn(form, "Text", "BlankGenerator");
                    ((NumericUpDown)Get(form, "nudGenerateCount")).Value = 5;
                    // Cancel on the question keeps the project as it is.
                    driver.Answer = DialogResult.Cancel;

                    Click(form, "tsmFile_New_Click");
                    Click(form, "tsmFile_Open_Click");
                    // Closing asks the question too; with Cancel the form stays open.
                    form.Close();

                    // New, Open and Close each asked once, giving 3.
                    Assert.Equal(3, driver.Messages.Count(m => m == AppResource.ProjectChangedConfirmDialogMessage));
                    Assert.True(form.Visible);
                    Assert.Single(Project(form).ColumnSettings);

                    driver.Answer = DialogResult.No;
                    // Answering No drops the changes without saving, and New then empties the
                    // columns.
                    Click(form, "tsmFile_New_Click");

                    Assert.Empty(Project(form).ColumnSettings);
                    // The three earlier questions plus this one make 4, so New showed no other
                    // message.
                    Assert.Equal(4, driver.Messages.Count);
                }
            });
        }
    }
}
