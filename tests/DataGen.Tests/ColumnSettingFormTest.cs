/*
 * Drives the column settings dialog on the UI thread through its private event handlers, and
 * checks what reaches the main form's project. Each test builds a DialogDriver that records the
 * messages shown and, through OnForm, acts on the dialog while it is open. Get, Set, Click and
 * Project reach private controls, fields and handlers by name, so renaming any of them breaks
 * these tests. The edit and cancel tests open the dialog from MainForm's menu; the limit test
 * builds a ColumnSettingForm on its own.
 */
using System.Linq;
using System.Windows.Forms;
using DataGen.Plugin;
using Xunit;
using static DataGen.Tests.TestEnvironment;

namespace DataGen.Tests
{
    public class ColumnSettingFormTest
    {
        /// <summary>
        /// Returns the column names in list order; the items are cast to string, so the list box
        /// must hold plain names.
        /// </summary>
        private static string[] Names(Form form)
        {
            return ((ListBox)Get(form, "lstColumns")).Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Edit > Column settings: add, rename (a duplicate refused), choose a data type, move,
        /// remove; OK puts the columns into the project.
        /// </summary>
        [Fact]
        public void OkKeepsTheEditedColumns()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    // Set before the menu command that opens the dialog, so it is in place when
                    // the dialog appears.
                    driver.OnForm = f =>
                    {
                        ListBox list = (ListBox)Get(f, "lstColumns");
                        TextBox name = (TextBox)Get(f, "txtColumnName");
                        ComboBox dataType = (ComboBox)Get(f, "cmbDataType");
                        Assert.Equal(17, dataType.Items.Count);
                        Click(f, "btnAddColumn_Click");
                        Click(f, "btnAddColumn_Click");
                        Click(f, "btnAddColumn_Click");
                        Assert.Equal(new[] { "Column1", "Column2", "Column3" }, Names(f));

                        // Changing the selection commits the text box to the column that was
                        // selected. The last add left Column3 selected, so Column3 becomes Id.
                        name.Text = "Id";
                        list.SelectedIndex = 0;
                        Assert.Equal(new[] { "Column1", "Column2", "Id" }, Names(f));

                        // Renaming Column1 to the Id already in use is refused with a message, and
                        // the selection stays on the column being edited.
                        name.Text = "Id";
                        list.SelectedIndex = 1;
                        Assert.Equal(new[] { AppResource.ColumnNameDuplicated }, driver.Messages);
                        Assert.Equal(0, list.SelectedIndex);

                        // Once the fixed-string type is chosen, its value editor sits inside the
                        // settings group box, hence the recursive Find.
                        name.Text = "Text";
                        dataType.SelectedItem = dataType.Items.Cast<PluginInfo<GeneratorBase>>().Single(p => p.ClassName == "DataGen.Generator.FixedStringGenerator");
                        ((GroupBox)Get(f, "gbxColumnSetting")).Controls.Find("txtFixedValue", true)[0].Text = "abc";
                        // Moving the first column down gives Column2, Text, Id. Removing Column2
                        // then leaves Text, Id, and the text box shows Text.
                        Click(f, "btnMoveDownColumn_Click");
                        list.SelectedIndex = 0;
                        Click(f, "btnRemoveColumn_Click");
                        Assert.Equal(new[] { "Text", "Id" }, Names(f));
                        Assert.Equal("Text", name.Text);

                        Click(f, "btnOK_Click");
                    };

                    Click(form, "tsmEdit_ColumnSettings_Click");

                    // The order, generator and parameter reach the project only through OK, which
                    // also marks the project as modified.
                    Assert.Equal(new[] { "Text", "Id" }, Project(form).ColumnSettings.Select(c => c.ColumnName));
                    ColumnSetting text = Project(form).ColumnSettings[0];
                    Assert.Equal("DataGen.Generator.FixedStringGenerator", text.GeneratorClassName);
                    Assert.Equal("abc", text.GeneratorParameters["FixedValue"]);
                    Assert.True((bool)Get(form, "isProjectModified"));
                }
            });
        }

        /// <summary>Cancel drops what the dialog did.</summary>
        [Fact]
        public void CancelDropsTheEdits()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (MainForm form = StartMainForm(driver))
                {
                    GenerateTest.AddColumn(form, "Kept", "BlankGenerator");
                    // Cleared so the final assertion shows that Cancel itself did not set the
                    // flag.
                    Set(form, "isProjectModified", false);
                    driver.OnForm = f =>
                    {
                        Click(f, "btnAddColumn_Click");
                        Click(f, "btnCancel_Click");
                    };

                    Click(form, "tsmEdit_ColumnSettings_Click");

                    Assert.Equal(new[] { "Kept" }, Project(form).ColumnSettings.Select(c => c.ColumnName));
                    Assert.False((bool)Get(form, "isProjectModified"));
                }
            });
        }

        /// <summary>A list of 1024 columns takes no more, and says so.</summary>
        [Fact]
        public void AddStopsAtTheMaximumColumnCount()
        {
            OnUiThread(() =>
            {
                using (DialogDriver driver = new DialogDriver())
                using (ColumnSettingForm form = new ColumnSettingForm())
                {
                    // An empty plugin manager is enough here, because no data type is chosen.
                    form.LoadPlugins(new PluginManager<GeneratorBase>());
                    form.CopySettings(Enumerable.Range(1, 1024).Select(i => new ColumnSetting() { ColumnName = "Column" + i }).ToList());
                    form.Show();

                    // With 1024 columns already in the list, the add is refused: the count stays
                    // at 1024, and the single message is MaxColumnCountReached formatted with
                    // 1024.
                    Click(form, "btnAddColumn_Click");

                    Assert.Equal(1024, form.ColumnSettings.Count);
                    Assert.Equal(new[] { string.Format(AppResource.MaxColumnCountReached, 1024) }, driver.Messages);
                    Assert.Contains("1024", driver.Messages[0]);
                }
            });
        }
    }
}
