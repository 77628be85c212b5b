/*
 * Keeps the trader client's order-entry and display preferences in static nested classes and moves
 * them to and from a small XML file. SaveConfig builds a setting root holding an order element
 * whose attributes carry the SettingOrder flags and the shortcut market order flag from UserData,
 * a gridlayout element wrapping the stored order list layout XML, and a skinfile element naming
 * the skin file. ReloadConfig reads the same shape back and changes a value only when its
 * attribute or element is present and parses, so anything missing keeps its current value. Because
 * every value is static, all AppSetting instances share one state.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TraderVersion.Code.Data.User;
using JalsaNor.Code.Utility;
using System.Xml.XPath;

namespace TraderVersion.Code.Config
{
    public class AppSetting
    {
        /// <summary>
        /// Shared instance through which callers reach ReloadConfig, which is an instance method
        /// while SaveConfig is static.
        /// </summary>
        public static readonly AppSetting Instance = new AppSetting();

        /// <summary>
        /// Resets AutoScroll and ExpandOrder to false on every construction; since those flags are
        /// static, building another AppSetting after ReloadConfig would undo the loaded values for
        /// these two.
        /// </summary>
        public AppSetting()
        {
            SettingOrder.AutoScroll = false;
            SettingOrder.ExpandOrder = false;
        }


        //Save settings to XML config file
        public static void SaveConfig(string configFile)
        {
            XElement config = new XElement("setting");

            XElement order = new XElement("order");
            // SetAttributeValue stores each bool as text that bool.TryParse in ReloadConfig
            // accepts, so a saved file round-trips.
            order.SetAttributeValue("autoscroll", SettingOrder.AutoScroll);
            order.SetAttributeValue("expandorder", SettingOrder.ExpandOrder);
            order.SetAttributeValue("formmagnify", SettingOrder.FormMagnify);
            order.SetAttributeValue("savelot", SettingOrder.SaveLastLot);
            order.SetAttributeValue("singleclick", SettingOrder.SingleClickOrderBook);
            // This flag lives in UserData rather than SettingOrder but is saved in the same order
            // element, under a mixed-case attribute name that ReloadConfig must match exactly.
            order.SetAttributeValue("ShortcutMarketOrder", UserData.Instance.EnableShortcutMakretOrder);
            config.Add(order);

            XElement gridLayout = new XElement("gridlayout");
            XElement gridlayoutOrderlist = new XElement("orderlist");
            try
            {
                // OrderList must hold a complete XML fragment, which is nested here as a child
                // element; ReloadConfig restores it only if that root element is named
                // iGridLayout. A null or malformed string makes Parse throw, and the orderlist
                // element is then saved empty.
                XElement ele = XElement.Parse(GridLayout.OrderList);
                gridlayoutOrderlist.Add(ele);
            }
            catch (Exception e)
            {
            }
            gridLayout.Add(gridlayoutOrderlist);
            config.Add(gridLayout);

            XElement skinFile = new XElement("skinfile");
            // A null file name leaves the attribute off, because SetAttributeValue with null
            // removes it; ReloadConfig then keeps Skin.file unchanged.
            skinFile.SetAttributeValue("filename", Skin.file);
            config.Add(skinFile);

            try
            {
                // Save replaces the whole file with this tree; exceptions from the write stop at
                // this catch and do not reach the caller.
                config.Save(configFile);
            }
            catch(Exception e)
            {

            }
        }

        //Load settings from XML config file
        public void ReloadConfig(string configfile)
        {
            try
            {
                // Load throws FileNotFoundException when the file is absent, which the first catch
                // turns into writing a file from the current values and reading it back.
                XElement config = XElement.Load(configfile);

                //Setting Order
                var settingOrder = config.Element("order");                

                // settingOrder is dereferenced directly, so a file without an order element ends
                // in the general catch and nothing below, including grid layout and skin, is
                // restored.
                var attrOrder = settingOrder.Attribute("ShortcutMarketOrder");
                if (attrOrder != null)
                {
                    var value = attrOrder.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        bool result;
                        // Each flag follows one rule: a missing attribute, an empty value or text
                        // other than true or false in any letter case leaves the current value
                        // untouched.
                        if (bool.TryParse(value, out result))
                            UserData.Instance.EnableShortcutMakretOrder = result;
                    }
                }

                attrOrder = settingOrder.Attribute("autoscroll");
                if (attrOrder != null)
                {
                    var value = attrOrder.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        bool result;
                        if (bool.TryParse(value, out result))
                            SettingOrder.AutoScroll = result;
                    }
                }

                attrOrder = settingOrder.Attribute("expandorder");
                if (attrOrder != null)
                {
                    var value = attrOrder.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        bool result;
                        if (bool.TryParse(value, out result))
                            SettingOrder.ExpandOrder = result;
                    }
                }

                attrOrder = settingOrder.Attribute("formmagnify");
                if (attrOrder != null)
                {
                    var value = attrOrder.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        bool result;
                        if (bool.TryParse(value, out result))
                            SettingOrder.FormMagnify = result;
                    }
                }


                attrOrder = settingOrder.Attribute("savelot");
                if (attrOrder != null)
                {
                    var value = attrOrder.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        bool result;
                        if (bool.TryParse(value, out result))
                            SettingOrder.SaveLastLot = result;
                    }
                }


                attrOrder = settingOrder.Attribute("singleclick");
                if (attrOrder != null)
                {
                    var value = attrOrder.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        bool result;
                        if (bool.TryParse(value, out result))
                            SettingOrder.SingleClickOrderBook = result;
                    }
                }

                //Setting GridLayout
                var gridlayout =  config.Element("gridlayout");
                if (gridlayout != null)
                {
                    var orderlist = gridlayout.Element("orderlist");
                    if (orderlist != null)
                    {
                        var iGridLayout = orderlist.Element("iGridLayout");
                        if (iGridLayout != null)
                        {
                            // ToString serialises the whole iGridLayout element including its own
                            // tag, which is the same fragment form SaveConfig parses from
                            // OrderList.
                            var value = iGridLayout.ToString();
                            if (!string.IsNullOrEmpty(value))
                                GridLayout.OrderList = value;
                        }
                    }
                }


                //Setting Skin
                var skinFile = config.Element("skinfile");
                if (skinFile != null)
                {
                    var attrFile = skinFile.Attribute("filename");
                    // Unlike the flags, the name is taken as-is, so an empty attribute sets
                    // Skin.file to an empty string.
                    if (attrFile != null)
                        Skin.file = attrFile.Value;
                }
                
            }
            catch (FileNotFoundException ex)
            {
                // Writes a file from the current static values, then reloads only if the file now
                // exists; the existence check keeps a failed save from recursing forever.
                SaveConfig(configfile);
                if (File.Exists(configfile))
                    ReloadConfig(configfile);
            }
            catch (Exception ex)
            {
                // Malformed XML or a missing order element lands here and is only printed, leaving
                // values as they were before the call.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Process-wide order-entry flags; they start false and are changed only by callers or by
        /// ReloadConfig from parsed attributes.
        /// </summary>
        public static class SettingOrder
        {
            //Auto Scroll order grid
            public static bool AutoScroll { get; set; }

            //Show detail after make order/ modify / cancel
            public static bool ExpandOrder { get; set; }

            //Magnify order book after input order success
            public static bool FormMagnify { get; set; }

            //Don't clear lot after send order success
            public static bool SaveLastLot { get; set; }

            //Single Click
            public static bool SingleClickOrderBook { get; set; }
        }

        /// <summary>
        /// Layout of the order list grid as an XML string; null until loaded or set.
        /// </summary>
        public static class GridLayout
        {
            public static string OrderList { get; set; }
        }

        /// <summary>
        /// file stays null until ReloadConfig finds a filename attribute or other code assigns it.
        /// </summary>
        public static class Skin
        {
            //filename of skin
            public static string file { get; set; }
        }
        
        
    }
}
