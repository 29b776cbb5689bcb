/*
 * Provides the editing panel for the ordered string list, where the list box order is the order
 * the generator later emits. Text typed into the box is appended to the list box, and selected
 * entries can be removed or moved up or down one place. GetPluginSettings turns the list box into
 * the settings dictionary under the OrderList key, and SetPluginSettings loads one back.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DataGen.Plugin;

namespace DataGen.Generator
{
    public sealed partial class OrderListedStringGeneratorUI : PluginUIBase
    {
        /// <summary>
        /// Both collections are reused: each GetPluginSettings call clears and refills them and
        /// returns the same instances, so a caller still holding an earlier result sees it change.
        /// </summary>
        private Dictionary<string, object> pluginSettings = new Dictionary<string, object>();
        private List<string> orderList = new List<string>();

        public OrderListedStringGeneratorUI()
        {
            InitializeComponent();
        }

        public override Dictionary<string, object> GetPluginSettings()
        {
            this.pluginSettings.Clear();
            this.orderList.Clear();

            for (int i = 0; i < this.lstOrderList.Items.Count; i++)
            {
                // The cast holds because items only come from the text box or from a settings list
                // of strings.
                this.orderList.Add((string)this.lstOrderList.Items[i]);
            }

            this.pluginSettings.Add(OrderListedStringGeneratorConstants.OrderListKey, this.orderList);

            return pluginSettings;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if (pluginSettings == null)
            {
                return;
            }

            if (pluginSettings.ContainsKey(OrderListedStringGeneratorConstants.OrderListKey))
            {
                // Items are appended to what the list box already holds. Without the key the list
                // box stays as it is, and a value that is not a List<string> fails the cast.
                this.lstOrderList.Items.AddRange(((List<string>)pluginSettings[OrderListedStringGeneratorConstants.OrderListKey]).ToArray());
            }
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            this.lstOrderList.Items.Add(this.textString.Text);
        }

        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            // Deletes one selected item per pass and repeats until SelectedIndex reports no
            // selection.
            while (-1 < this.lstOrderList.SelectedIndex)
            {
                this.lstOrderList.Items.RemoveAt(this.lstOrderList.SelectedIndex);
            }
        }

        private void btnMoveUpItem_Click(object sender, EventArgs e)
        {
            if (this.lstOrderList.SelectedItem != null)
            {
                this.MoveUpItem(this.lstOrderList.SelectedItem);
            }
        }

        private void btnMoveDownItem_Click(object sender, EventArgs e)
        {
            if (this.lstOrderList.SelectedItem != null)
            {
                this.MoveDownItem(this.lstOrderList.SelectedItem);
            }
        }

        private void MoveUpItem(object targetItem)
        {
            if (targetItem == null)
            {
                return;
            }

            int index = this.lstOrderList.SelectedIndex;
            int newIndex = index - 1;

            if (index < 0)
            {
                return;
            }   

            // The top item cannot move up, because newIndex would be -1.
            if (newIndex < 0)
            {
                return;
            }

            // With [a, b, c] and c selected, index is 2 and newIndex is 1. Slot 2 gets b, slot 1
            // gets c, and the selection follows c to index 1.
            string currentItem = this.lstOrderList.Items[newIndex].ToString();

            this.lstOrderList.Items[index] = currentItem;
            this.lstOrderList.Items[newIndex] = targetItem;
            this.lstOrderList.SelectedIndex = newIndex;
        }

        private void MoveDownItem(object targetItem)
        {
            if (targetItem == null)
            {
                return;
            }

            int index = this.lstOrderList.SelectedIndex;
            int newIndex = index + 1;

            if (index < 0)
            {
                return;
            }

            // The bottom item cannot move down, because newIndex would equal Count.
            if (this.lstOrderList.Items.Count <= newIndex)
            {
                return;
            }

            string currentItem = this.lstOrderList.Items[newIndex].ToString();

            this.lstOrderList.Items[index] = currentItem;
            this.lstOrderList.Items[newIndex] = targetItem;
            this.lstOrderList.SelectedIndex = newIndex;
        }
    }
}
