/*
 * Hands out the strings of a user-ordered list one per Execute call, wrapping to the first item
 * after the last. SetPluginSettings supplies the list under the OrderList key, and it must run
 * before Execute, since it is the only place the list is assigned. A nullable cursor holds the
 * next index, and Reset clears it so the sequence restarts.
 */
using System;
using System.Collections.Generic;
using DataGen.Plugin;
using DataGen.Generator.Resource;

namespace DataGen.Generator
{
    internal class OrderListedStringGeneratorConstants
    {
        internal const string OrderListKey = "OrderList";
    }

    public sealed class OrderListedStringGeneratorData : GeneratorData
    {
        public OrderListedStringGeneratorData()
        {
            value = string.Empty;
        }
    }

    public sealed class OrderListedStringGenerator : GeneratorBase
    {
        private PluginUIBase pluginUI = new OrderListedStringGeneratorUI();
        /// <summary>
        /// Index of the item the next Execute returns; null means no call since creation or Reset,
        /// and it is read as 0.
        /// </summary>
        private int? current = null;
        private List<string> orderList;

        public override string PluginName { get { return OrderListedStringGeneratorResource.GeneratorName; } }

        public override DataGenerationType GenerationType { get { return DataGenerationType.Normal; } }

        public override Type GenerateDataType { get { return typeof(string); } }

        public override PluginUIBase PluginUI
        {
            get
            {
                return pluginUI;
            }
            protected set
            {
                pluginUI = value;
            }
        }

        public override GeneratorBase Clone()
        {
            this.ThrowObjectDisposedException();

            // The copy gets a new UI loaded with this UI's current settings, so its list box holds
            // its own items, and its cursor starts unset.
            OrderListedStringGenerator orderListedString = new OrderListedStringGenerator();
            OrderListedStringGeneratorUI userInterface = new OrderListedStringGeneratorUI();

            userInterface.SetPluginSettings(this.PluginUI.GetPluginSettings());
            orderListedString.PluginUI = userInterface;

            return orderListedString;
        }

        public override GeneratorData Execute()
        {
            OrderListedStringGeneratorData orderListedStringData = new OrderListedStringGeneratorData();
            int cur = current.HasValue ? current.Value : 0;

            // With [a, b, c], calls return a, b and c, then current reaches 3, equals Count and
            // wraps to 0, so the fourth call returns a. An empty list leaves the data as its
            // constructor set it and does not move the cursor.
            if (0 < this.orderList.Count)
            {
                orderListedStringData.Value = this.orderList[cur];
                current = cur + 1;

                if (this.orderList.Count <= current)
                {
                    current = 0;
                }
            }

            return orderListedStringData;
        }

        public override void SetPluginSettings(Dictionary<string, object> pluginSettings)
        {
            if (pluginSettings != null && pluginSettings.ContainsKey(OrderListedStringGeneratorConstants.OrderListKey))
            {
                // The list is kept by reference, not copied.
                this.orderList = (List<string>)pluginSettings[OrderListedStringGeneratorConstants.OrderListKey];
            }
            else
            {
                this.orderList = new List<string>();
            }
        }

        public override void Reset()
        {
            current = null;
        }
    }
}
