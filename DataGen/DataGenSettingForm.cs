/*
 * Settings dialog that shows project properties as a tree and displays the selected item's editor
 * UI in a side panel. Each tree node's Tag holds its PropertyBase. A group node shows the UI of
 * its first child. When the selection moves, the outgoing UI is removed from the panel and its
 * values are read back into the item with UpdateFromUI, before the incoming UI is added. Pressing
 * OK reads back the visible UI, then has every top-level property write into the shared
 * DataGenProjectSettings, recording whether anything changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataGen {
    public partial class DataGenSettingForm : Form {
        /// <summary>
        /// Only raised by the dialog: UpdateProjectSettings ORs into it and nothing here clears it.
        /// </summary>
        public bool IsModified { get; set; }

        public DataGenSettingForm() {
            InitializeComponent();
            this.CreateSettingTree(this.projectProperties);

            this.tvProjectSettings.SelectedNode = this.tvProjectSettings.Nodes[0];
        }

        /// <summary>
        /// The given settings object is shared by both items, which later write into it through
        /// UpdateTo. Selecting the first child of the expanded root raises AfterSelect, so that
        /// item's UI is shown at once.
        /// </summary>
        public DataGenSettingForm(DataGenProjectSettings projectSettings)
        {
            InitializeComponent();

            this.projectSettings = projectSettings;

            this.projectProperties = new List<PropertyBase>() {
                new PropertyGroup(OutputSettingGroupResource.GroupName, new List<PropertyBase>() {
                    new OutputGeneralSetting(this.projectSettings),
                    new OutputCsvSetting(this.projectSettings),
                }),
            };

            this.CreateSettingTree(this.projectProperties);
            this.tvProjectSettings.Nodes[0].Expand();
            this.tvProjectSettings.SelectedNode = this.tvProjectSettings.Nodes[0].FirstNode;
        }

        #region Private Member
        private static Type[] knownTypes = {
            typeof(PropertyGroup),
            typeof(OutputGeneralSetting),
            typeof(OutputCsvSetting),
        };

        private DataGenProjectSettings projectSettings;
        private List<PropertyBase> projectProperties;
        #endregion

        #region Private Method
        /// <summary>
        /// Every top-level entry becomes a root node, whatever its kind. Only groups recurse, into
        /// the two-argument overload.
        /// </summary>
        private void CreateSettingTree(List<PropertyBase> settings)
        {
            foreach (PropertyBase setting in settings) {
                TreeNode node = new TreeNode(setting.Name);
                node.Tag = setting;

                PropertyGroup group = setting as PropertyGroup;
                if (group != null) {
                    this.CreateSettingTree(group.Items, node);
                }

                this.tvProjectSettings.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Below the root, groups become branch nodes and recurse, and items become leaves. An
        /// entry that is neither kind gets no node.
        /// </summary>
        private void CreateSettingTree(List<PropertyBase> settings, TreeNode parent)
        {
            foreach (PropertyBase setting in settings) {
                PropertyGroup group = setting as PropertyGroup;
                if (group != null) {
                    TreeNode node = new TreeNode(group.Name);
                    node.Tag = group;
                    parent.Nodes.Add(node);

                    this.CreateSettingTree(group.Items, node);
                }

                PropertyItemBase item = setting as PropertyItemBase;
                if (item != null) {
                    TreeNode node = new TreeNode(item.Name);
                    node.Tag = item;
                    parent.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Runs while the old node is still selected, so the UI taken down is the one AfterSelect
        /// showed for it. Its values are read back with UpdateFromUI right after removal, so edits
        /// survive switching nodes.
        /// </summary>
        private void tvProjectSettings_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (this.tvProjectSettings.SelectedNode != null) {

                if (this.tvProjectSettings.SelectedNode.Tag is PropertyGroup) {
                    // 選択ノードがグループだった場合は付加されている UI を更新する
                    if (this.tvProjectSettings.SelectedNode.Nodes != null && 0 < this.tvProjectSettings.SelectedNode.Nodes.Count) {
                        PropertyItemBase setting = this.tvProjectSettings.SelectedNode.Nodes[0].Tag as PropertyItemBase;
                        if (setting != null) {
                            this.panel1.Controls.Remove(setting.SettingUI);
                            setting.UpdateFromUI();
                        }
                    }
                    // The group case ends here, so the item branch below never runs for a group.
                    return;
                }
                else {
                    // 非グループの UI を削除
                    PropertyItemBase setting = this.tvProjectSettings.SelectedNode.Tag as PropertyItemBase;
                    if (setting != null) {
                        this.panel1.Controls.Remove(setting.SettingUI);
                        setting.UpdateFromUI();
                    }
                }
            }
        }

        private void tvProjectSettings_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Mirrors BeforeSelect. If a group's first child is not an item, or the group is
            // empty, the panel stays empty.
            if (e.Node.Tag is PropertyGroup) {
                // グループノードが選択された場合は、最初のUIを表示する
                if (e.Node.Nodes != null && 0 < e.Node.Nodes.Count) {
                    PropertyItemBase setting = e.Node.Nodes[0].Tag as PropertyItemBase;
                    if (setting != null) {
                        this.panel1.Controls.Add(setting.SettingUI);
                        return;
                    }
                }

            }
            else {
                // 選択された項目のUIを表示
                PropertyItemBase setting = e.Node.Tag as PropertyItemBase;
                if (setting != null) {
                    this.panel1.Controls.Add(setting.SettingUI);
                }
            }
        }

        /// <summary>
        /// BeforeSelect reads values back only when the selection leaves a node. The UI still on
        /// screen must therefore be read first, or its edits would not reach the settings.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.UpdatePropertyFromCurrentUI();
            this.UpdateProjectSettings();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void UpdateProjectSettings()
        {
            bool modified = false;

            // The non-short-circuit |= makes every property run UpdateTo. For example, results
            // false, true, false give true, and the third one is still applied.
            foreach (PropertyBase property in this.projectProperties) {
                modified |= property.UpdateTo(this.projectSettings);
            }

            this.IsModified |= modified;
        }

        /// <summary>
        /// Follows the same group-to-first-child rule as BeforeSelect, but leaves the UI attached
        /// to the panel.
        /// </summary>
        private void UpdatePropertyFromCurrentUI()
        {
            if (this.tvProjectSettings.SelectedNode != null) {
                // 選択ノードがグループだった場合
                if (this.tvProjectSettings.SelectedNode.Tag is PropertyGroup) {
                    // 付加されている最初の UI を更新する
                    if (this.tvProjectSettings.SelectedNode.Nodes != null && 0 < this.tvProjectSettings.SelectedNode.Nodes.Count) {
                        PropertyItemBase setting = this.tvProjectSettings.SelectedNode.Nodes[0].Tag as PropertyItemBase;
                        if (setting != null) {
                            setting.UpdateFromUI();
                        }
                    }

                } else if (this.tvProjectSettings.SelectedNode.Tag is PropertyItemBase)
                {
                    // 非グループ項目ならその UI を更新する
                    PropertyItemBase setting = this.tvProjectSettings.SelectedNode.Tag as PropertyItemBase;
                    if (setting != null) { 
                        setting.UpdateFromUI();
                    }
                }
            }
        }
        #endregion
    }
}
