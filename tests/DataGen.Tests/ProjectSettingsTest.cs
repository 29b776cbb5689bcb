/*
 * Drives the Project settings dialog through reflection: each test gives the driver an OnForm
 * callback that receives the dialog and sets its controls, opens the dialog through the menu
 * handler, then checks the main form's project settings and its modified flag. The first test
 * confirms with OK and then generates two rows, so the written bytes show the new encoding,
 * newline, separator, quoting and header choices in use. The second test changes the separator but
 * never clicks OK, and expects no change to be kept.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static DataGen.Tests.GenerateTest;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    public class ProjectSettingsTest
    {
        /// <summary>
        /// Project > settings: UTF-8, LF, tab, always quoted, no field names; the choices go into
        /// the project and the next Generate writes with them.
        /// </summary>
        [Fact]
        public void ChoicesAreKeptInTheProjectAndUsedByGenerate()
        {
            OnUiThread(() =>
            {
                string folder = NewFolder();
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    AddColumn(form, "Text", "FixedStringGenerator", Settings("FixedValue", "é\"1"));
                    AddColumn(form, "Number", "FixedInt32Generator", Settings("FixedValue", 7));
                    ((NumericUpDown)Get(form, "nudGenerateCount")).Value = 2;
                    // The default comma is checked first, so the tab asserted later can only have
                    // come from the dialog.
                    Assert.Equal(",", Project(form).SeparatorCharacter);
                    driver.OnForm = f =>
                    {
                        TreeView tree = (TreeView)Get(f, "tvProjectSettings");
                        Control general = (Control)Get(f, "panel1");
                        ((ComboBox)Find(general, "cmbTextEncoding")).SelectedIndex = 2;
                        ((ComboBox)Find(general, "cmbNewlineCharacter")).SelectedIndex = 2;
                        tree.SelectedNode = tree.Nodes[0].Nodes[1];
                        ((RadioButton)Find(general, "rdbSeparatorTab")).Checked = true;
                        ((RadioButton)Find(general, "rdbEscapeAlways")).Checked = true;
                        ((CheckBox)Find(general, "chkOutputFieldNameOnFirstRow")).Checked = false;
                        Click(f, "btnOk_Click");
                    };
                    // Cleared here so that the true value asserted after the dialog can only have
                    // been set by OK.
                    Set(form, "isProjectModified", false);

                    Click(form, "tsmProject_ProjectSettings_Click");

                    DataGenProjectSettings project = Project(form);
                    Assert.Equal("utf-8", project.OutputEncodingName);
                    Assert.Equal("LF", project.NewlineCharacterName);
                    Assert.Equal("\t", project.SeparatorCharacter);
                    Assert.True(project.EnclosingStringInDoubleQuote);
                    Assert.False(project.OutputFieldNamesOnFirstRow);
                    Assert.True((bool)Get(form, "isProjectModified"));

                    string output = Path.Combine(folder, "out.tsv");
                    Generate(form, driver, output);

                    // Worked example: é"1 has its quote doubled and is wrapped in quotes as
                    // "é""1", and 7 becomes "7". The two fields are joined by a tab, each row ends
                    // in LF, and there is no header row. The expected bytes come from GetBytes, so
                    // the file must start without a byte order mark.
                    Assert.Equal(Encoding.UTF8.GetBytes("\"é\"\"1\"\t\"7\"\n\"é\"\"1\"\t\"7\"\n"), File.ReadAllBytes(output));
                }
            });
        }

        /// <summary>Cancel leaves the project as it was.</summary>
        [Fact]
        public void CancelLeavesTheProject()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    driver.OnForm = f =>
                    {
                        TreeView tree = (TreeView)Get(f, "tvProjectSettings");
                        tree.SelectedNode = tree.Nodes[0].Nodes[1];
                        ((RadioButton)Find((Control)Get(f, "panel1"), "rdbSeparatorTab")).Checked = true;
                        // The tree goes back to the first page after tab is chosen, and OK is
                        // never clicked.
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    };
                    Set(form, "isProjectModified", false);

                    Click(form, "tsmProject_ProjectSettings_Click");

                    Assert.Equal(",", Project(form).SeparatorCharacter);
                    // The flag was false before the dialog opened and must still be false.
                    Assert.False((bool)Get(form, "isProjectModified"));
                }
            });
        }

        /// <summary>
        /// Searches every nested control, not only direct children. Indexing the result throws if
        /// no control has that name.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }
    }
}
