/*
 * Holds the program's display, connection, account, feed and recent-workspace settings in static
 * properties of nested classes, and moves them between memory and an XML file rooted at a setting
 * element. ReloadConfig reads the file and assigns each value or its fallback. When the file does
 * not exist, it first creates the file through SaveConfig. SaveConfig rewrites the whole file from
 * the current static values, and ResetDefault puts the display and account values back to built-in
 * defaults in memory only. Because every value is static, all AppConfig instances and all callers
 * share one set of settings. The element names written by SaveConfig must match the paths read in
 * ReloadConfig, and the fallbacks in ReloadConfig must match those in ResetDefault, or settings
 * will not round-trip consistently.
 */
using System;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using TraderVersion.Code.Consts;

namespace TraderVersion.Code.Config
{
    /// <summary>
    /// Its methods are instance methods but act only on the static nested classes below, so which
    /// instance calls them makes no difference to the result.
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// Shared instance for callers. The constructor is public, so other instances can be made,
        /// yet they all read and write the same static settings.
        /// </summary>
        public static readonly AppConfig Instance = new AppConfig();
        private const string DEFAULT_COLOR = "#FFFFFF";
        public string r = "";
        /// <summary>
        /// Initializes nothing. Static values stay null until ReloadConfig or ResetDefault assigns
        /// them, apart from those with their own initializers: the font size of 8, the feed URL
        /// default and the empty recent list.
        /// </summary>
        public AppConfig()
        {
            

        }

        /// <summary>
        /// Rewrites configFile from scratch with the current static values. The existing file is
        /// deleted first and every element is written again, so anything in the file that this
        /// method does not write is gone after a save. That includes the color/order group read by
        /// ReloadConfig, which comes back from its fallbacks on the next reload.
        /// </summary>
        public void SaveConfig(string configFile)
        {           
            if (File.Exists(configFile))
            {
                File.Delete(configFile);
            }

            // Produces indented output without an XML declaration; ReloadConfig loads it through
            // XmlDocument, which reads such a file without one.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.OmitXmlDeclaration = true;
            // XmlWriter.Create opens the file for writing. The writer has to be closed at the end
            // to release the file handle, because ReloadConfig loads this same file right after
            // calling this method.
            XmlWriter configXml = XmlWriter.Create(configFile, xmlWriterSettings);

            // Layout: setting holds color, font, workspace, Default_Login, Default_Account and
            // Default_Feed. Color holds one child per group, each with one text element per
            // property, matched by path in ReloadConfig, for example /setting/color/cell/flip.
            configXml.WriteStartElement("setting");
            configXml.WriteStartElement("color");
            configXml.WriteStartElement("cell");
            configXml.WriteElementString("flip", ConfigColor.CellFlip);
            configXml.WriteElementString("flip-up", ConfigColor.CellFlip_UP);
            configXml.WriteElementString("flip-down", ConfigColor.CellFlip_DOWN);
            configXml.WriteElementString("background", ConfigColor.CellBackground);
            configXml.WriteEndElement();
            configXml.WriteStartElement("general");
            configXml.WriteElementString("buy", ConfigColor.GeneralBuy);
            configXml.WriteElementString("sell", ConfigColor.GeneralSell);
            configXml.WriteElementString("frequency", ConfigColor.GeneralFreq);
            configXml.WriteElementString("value", ConfigColor.GeneralValue);
            configXml.WriteElementString("volume", ConfigColor.GeneralVolume);
            configXml.WriteEndElement();
            configXml.WriteStartElement("basic");
            configXml.WriteElementString("text", ConfigColor.BasicText);
            configXml.WriteEndElement();
            configXml.WriteStartElement("broker");
            configXml.WriteElementString("foreign", ConfigColor.BrokerForeign);
            configXml.WriteElementString("local", ConfigColor.BrokerLocal);
            configXml.WriteElementString("underwriter", ConfigColor.BrokerUnder);
            configXml.WriteEndElement();
            configXml.WriteStartElement("indice");
            configXml.WriteElementString("idxbasic", ConfigColor.IndiceIDXBasic);
            configXml.WriteElementString("idxcyclic", ConfigColor.IndiceIDXCyclic);
            configXml.WriteElementString("idxenergy", ConfigColor.IndiceIDXEnergy);
            configXml.WriteElementString("idxfinance", ConfigColor.IndiceIDXFinance);
            configXml.WriteElementString("idxhealth", ConfigColor.IndiceIDXHealth);
            configXml.WriteElementString("idxindust", ConfigColor.IndiceIDXIndustry);
            configXml.WriteElementString("idxinfra", ConfigColor.IndiceIDXInfra);
            configXml.WriteElementString("idxnoncyc", ConfigColor.IndiceIDXNonCyclic);
            configXml.WriteElementString("idxpropert", ConfigColor.IndiceIDXProperties);
            configXml.WriteElementString("idxtechno", ConfigColor.IndiceIDXTechno);
            configXml.WriteElementString("idxtrans", ConfigColor.IndiceIDXTrans);
            configXml.WriteEndElement();
            configXml.WriteStartElement("investor");
            configXml.WriteElementString("domestic", ConfigColor.InvDomestic);
            configXml.WriteElementString("foreign", ConfigColor.InvForeign);
            configXml.WriteEndElement();
            configXml.WriteStartElement("price");
            configXml.WriteElementString("up", ConfigColor.PriceUp);
            configXml.WriteElementString("down", ConfigColor.PriceDown);
            configXml.WriteElementString("nochange", ConfigColor.PriceNoChange);
            configXml.WriteEndElement();
            configXml.WriteStartElement("orderstatus");
            // These five come from ConfigColorOrderStatusNew and land under color/orderstatus, the
            // path that the new-order reads in ReloadConfig use.
            configXml.WriteElementString("buy", AppConfig.ConfigColorOrderStatusNew.Buy);
            configXml.WriteElementString("sell", AppConfig.ConfigColorOrderStatusNew.Sell);
            configXml.WriteElementString("match", AppConfig.ConfigColorOrderStatusNew.Match);
            configXml.WriteElementString("amend", AppConfig.ConfigColorOrderStatusNew.Amend);
            configXml.WriteElementString("withdraw", AppConfig.ConfigColorOrderStatusNew.Withdraw);
            configXml.WriteEndElement();
            configXml.WriteEndElement(); //color

            // Size is written with float.ToString and read back with float.TryParse, both under
            // the current culture, so the value round-trips when both steps run with the same
            // culture settings.
            configXml.WriteStartElement("font");
            configXml.WriteElementString("name", ConfigFont.Name);
            configXml.WriteElementString("size", ConfigFont.Size.ToString());
            // FontStyle is a flags enum, so a combined style is written as its names joined by
            // commas. For example, Bold | Italic becomes "Bold, Italic", which Enum.TryParse in
            // ReloadConfig turns back into the same value; the default style 0 is written as
            // Regular.
            configXml.WriteElementString("style", ConfigFont.Style.ToString());

            configXml.WriteEndElement(); //font
            configXml.WriteStartElement("workspace");
            configXml.WriteStartElement("recent");
            // The recent list is written as children named file0, file1 and so on, but
            // ReloadConfig reads them by position and ignores the names. A null list leaves the
            // recent element empty.
            if (RecentWorkspace.RecentFile != null)
            {
                for (int i = 0; i < RecentWorkspace.RecentFile.Count; i++)
                {
                    configXml.WriteElementString("file" + i, RecentWorkspace.RecentFile[i]);
                    // Stops after index 9, so at most ten entries are written. With 12 paths,
                    // file0 to file9 are written and the last two are dropped, in line with the
                    // ten-entry cap in InsertRecentFile and the ten-child read in ReloadConfig.
                    if (i >= 9)
                    {
                        break;
                    }
                }
            }

            configXml.WriteEndElement();
            configXml.WriteEndElement();

            #region [ Default Login and Account ]
            // Connection endpoints are stored as three host and port pairs, all as strings. Ports
            // are not checked to be numeric here or on load.
            configXml.WriteStartElement("Default_Login");

            configXml.WriteElementString("IP", ConfigLogin.IP);
            configXml.WriteElementString("PORT", ConfigLogin.Port);
            configXml.WriteElementString("IP2", ConfigLogin.IP2);
            configXml.WriteElementString("PORT2", ConfigLogin.Port2);
            configXml.WriteElementString("IP3", ConfigLogin.IP3);
            configXml.WriteElementString("PORT3", ConfigLogin.Port3);

            configXml.WriteEndElement();


            configXml.WriteStartElement("Default_Account");

            configXml.WriteElementString("Account", ConfigAccount.Account);

            configXml.WriteEndElement();

            // Default_Feed holds the web feed address; ReloadConfig replaces an empty value with
            // ConfigFeed.DEFAULT_URL.
            configXml.WriteStartElement("Default_Feed");
            configXml.WriteElementString("URL", ConfigFeed.URL);
            configXml.WriteEndElement();
            #endregion
            configXml.WriteEndElement(); //setting

            // Flush pushes buffered output to the file and Close releases it; both have to finish
            // before the file can be read again.
            configXml.Flush();
            configXml.Close();
        }

        /// <summary>
        /// Loads configFile and copies each setting into the static properties. Each value is
        /// looked up by path. A found, non-empty value is taken as is, without checking that it is
        /// a valid color. A missing or empty one gets a fallback. The colors, font and new-order
        /// buy and sell values always get assigned. New-order match, amend and withdraw, login,
        /// account, feed and the recent list change only when their element exists; otherwise they
        /// keep what they held before this call.
        /// </summary>
        public void ReloadConfig(string configfile)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            xmlDocument.XmlResolver = null;
            try
            {
                // XmlDocument drops insignificant whitespace by default, so the indentation
                // written by SaveConfig does not show up as child nodes. The recent-file loop
                // below relies on that when it indexes ChildNodes.
                xmlDocument.Load(configfile);
            }
            catch (FileNotFoundException)
            {
                // First run or deleted file: the current in-memory values are written out to
                // create the file, and then it is loaded. Whatever those values produce, the reads
                // below replace empty or missing entries with fallbacks. A missing directory
                // raises DirectoryNotFoundException instead, which is not a FileNotFoundException
                // and goes to the general handler below.
                SaveConfig(configfile);
                xmlDocument.Load(configfile);
            }
            catch (Exception ex)
            {
                // Other load errors, such as malformed XML or access denied, are written to the
                // console, and an empty setting document is read instead, so every value gets its
                // default.
                Console.WriteLine(ex.Message);
                // In this document every lookup finds nothing, so the login, account, feed and
                // recent values keep their previous values, because those are updated only when
                // their elements exist.
                xmlDocument.LoadXml("<setting/>");
            }

            // Every color read follows this pattern. It uses an absolute path from the setting
            // root. A node that exists with non-empty text wins. Otherwise the fallback is
            // ColorTranslator.ToHtml of the matching ColorConst color, which gives a known color's
            // name or a #RRGGBB string. Whitespace-only text counts as non-empty and is stored as
            // is.
            XmlNode item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/cell/flip");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.CellFlip = item.InnerText;
            }
            else
            {
                ConfigColor.CellFlip = ColorTranslator.ToHtml(ColorConst.CELL_FLIP_COLOR_GENERAL);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/cell/flip-up");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.CellFlip_UP = item.InnerText;
            }
            else
            {
                ConfigColor.CellFlip_UP = ColorTranslator.ToHtml(ColorConst.CELL_FLIP_COLOR_UP);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/cell/flip-down");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.CellFlip_DOWN = item.InnerText;
            }
            else
            {
                ConfigColor.CellFlip_DOWN = ColorTranslator.ToHtml(ColorConst.CELL_FLIP_COLOR_DOWN);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/cell/background");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.CellBackground = item.InnerText;
            }
            else
            {
                ConfigColor.CellBackground = ColorTranslator.ToHtml(ColorConst.CELL_BACKGROUND);
            }

            // General buy, sell, frequency, value and volume follow the same rule, with the same
            // ColorConst fallbacks that ResetDefault assigns.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/general/buy");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.GeneralBuy = item.InnerText;
            }
            else
            {
                ConfigColor.GeneralBuy = ColorTranslator.ToHtml(ColorConst.CELL_BSTYPE_BUY_FORECOLOR);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/general/sell");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.GeneralSell = item.InnerText;
            }
            else
            {
                ConfigColor.GeneralSell = ColorTranslator.ToHtml(ColorConst.CELL_BSTYPE_SELL_FORECOLOR);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/general/frequency");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.GeneralFreq = item.InnerText;
            }
            else
            {
                ConfigColor.GeneralFreq = ColorTranslator.ToHtml(ColorConst.DEFAULT_CELL_FORECOLOR_FREQ);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/general/value");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.GeneralValue = item.InnerText;
            }
            else
            {
                ConfigColor.GeneralValue = ColorTranslator.ToHtml(ColorConst.DEFAULT_CELL_FORECOLOR_VALUE);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/general/volume");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.GeneralVolume = item.InnerText;
            }
            else
            {
                ConfigColor.GeneralVolume = ColorTranslator.ToHtml(ColorConst.DEFAULT_CELL_FORECOLOR_VOLUME);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/basic/text");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.BasicText = item.InnerText;
            }
            else
            {
                ConfigColor.BasicText = ColorTranslator.ToHtml(ColorConst.DEFAULT_BASIC_TEXT_COLOR);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/broker/foreign");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.BrokerForeign = item.InnerText;
            }
            else
            {
                ConfigColor.BrokerForeign = ColorTranslator.ToHtml(ColorConst.DEFAULT_BROKER_FOREIGN_SEC);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/broker/local");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.BrokerLocal = item.InnerText;
            }
            else
            {
                ConfigColor.BrokerLocal = ColorTranslator.ToHtml(ColorConst.DEFAULT_BROKER_LOCAL_SEC);
            }


            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/broker/underwriter");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.BrokerUnder = item.InnerText;
            }
            else
            {
                ConfigColor.BrokerUnder = ColorTranslator.ToHtml(ColorConst.DEFAULT_BROKER_UNDERWRITER_SEC);
            }


            // Eleven index-sector colors, one element each under color/indice. The element names
            // must stay in step with the names SaveConfig writes; for example, idxindust feeds
            // IndiceIDXIndustry.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxbasic");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXBasic = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXBasic = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_BASIC);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxcyclic");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXCyclic = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXCyclic = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_CYCLIC);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxenergy");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXEnergy = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXEnergy = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_ENERGY);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxfinance");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXFinance = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXFinance = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_FINANCE);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxhealth");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXHealth = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXHealth = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_HEALTH);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxindust");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXIndustry = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXIndustry = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_INDUSTRY);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxinfra");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXInfra = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXInfra = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_INFRA);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxnoncyc");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXNonCyclic = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXNonCyclic = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_NONCYC);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxpropert");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXProperties = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXProperties = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_PROPERTY);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxtechno");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXTechno = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXTechno = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_TECHNO);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/indice/idxtrans");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.IndiceIDXTrans = item.InnerText;
            }
            else
            {
                ConfigColor.IndiceIDXTrans = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_TRANS);
            }


            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/investor/domestic");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.InvDomestic = item.InnerText;
            }
            else
            {
                ConfigColor.InvDomestic = ColorTranslator.ToHtml(ColorConst.DEFAULT_INVESTOR_DOMESTIC);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/investor/foreign");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.InvForeign = item.InnerText;
            }
            else
            {
                ConfigColor.InvForeign = ColorTranslator.ToHtml(ColorConst.DEFAULT_INVESTOR_FOREIGN);
            }


            // Price up, down and no-change colors use the same ColorConst value colors that
            // ResetDefault assigns.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/price/up");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.PriceUp = item.InnerText;
            }
            else
            {
                ConfigColor.PriceUp = ColorTranslator.ToHtml(ColorConst.CELL_FORECOLOR_VALUE_UP);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/price/down");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.PriceDown = item.InnerText;
            }
            else
            {
                ConfigColor.PriceDown = ColorTranslator.ToHtml(ColorConst.CELL_FORECOLOR_VALUE_DOWN);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/price/nochange");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColor.PriceNoChange = item.InnerText;
            }
            else
            {
                ConfigColor.PriceNoChange = ColorTranslator.ToHtml(ColorConst.CELL_FORECOLOR_VALUE_NO_CHANGE);
            }

            // These thirteen color/order elements are read here, but SaveConfig writes no order
            // group. After any save, these values therefore come from the StatusOrderColor
            // fallbacks on the next load. BackgroundCell of the same class is not read here and is
            // set only by ResetDefault.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/open");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.Open = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.Open = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_OPEN);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/matchbuy");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.MatchBuy = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.MatchBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_MATCH_BUY);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/partmatchbuy");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.PartMatchBuy = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.PartMatchBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PARTIAL_BUY);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/matchsell");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.MatchSell = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.MatchSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_MATCH_SELL);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/partmatchsell");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.PartMatchSell = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.PartMatchSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PARTIAL_SELL);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/withdraw");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.Withdraw = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.Withdraw = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_WITHDRAWN);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/partwithdrawbuy");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.PartWithdrawBuy = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.PartWithdrawBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_BUY);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/partwithdrawsell");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.PartWithdrawSell = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.PartWithdrawSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_SELL);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/amend");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.Amend = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.Amend = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_AMEND);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/partamendbuy");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.PartAmendBuy = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.PartAmendBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_AMEND_BUY);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/partamendsell");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.PartAmendSell = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.PartAmendSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_AMEND_SELL);
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/needapprove");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.NeedApprove = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.NeedApprove = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEED_APPROVE);
            }
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/order/reject");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatus.Reject = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatus.Reject = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_REJECT);
            }

            #region "New Order Component"
            // New-order colors are read from the orderstatus group, which SaveConfig does write.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/orderstatus/buy");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatusNew.Buy = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatusNew.Buy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEW_BUY);
            }
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/orderstatus/sell");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatusNew.Sell = item.InnerText;
            }
            else
            {
                ConfigColorOrderStatusNew.Sell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEW_SELL);
            }
            // Unlike buy and sell, match, amend and withdraw have no fallback here. When the
            // element is missing or empty, the property keeps its earlier value, which is null on
            // a first load unless something assigned it before.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/orderstatus/match");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatusNew.Match = item.InnerText;
            }
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/orderstatus/amend");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatusNew.Amend = item.InnerText;
            }
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/color/orderstatus/withdraw");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigColorOrderStatusNew.Withdraw = item.InnerText;
            }
            #endregion

            // Font name falls back to Arial. The name is not checked against installed fonts here.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/font/name");
            if (item != null && !item.InnerText.Equals(""))
            {
                ConfigFont.Name = item.InnerText;
            }
            else
            {
                ConfigFont.Name = "Arial";
            }

            // Size has to parse as a float in the current culture. Text that fails, such as
            // "large", gives 8, as does a missing or empty element. Zero or negative numbers parse
            // and are stored unchanged.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/font/size");
            if (item != null && !item.InnerText.Equals(""))
            {
                float fSize;
                if (float.TryParse(item.InnerText, out fSize))
                {
                    ConfigFont.Size = fSize;
                }
                else
                {
                    ConfigFont.Size = 8f;
                }
            }
            else
            {
                ConfigFont.Size = 8f;
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/font/style");
            if (item != null && !item.InnerText.Equals(""))
            {
                FontStyle fontStyle;
                // Enum.TryParse accepts names, comma-separated name lists and numeric text, so
                // "Bold, Underline" and "5" both give Bold | Underline. Matching is case-sensitive
                // with this overload, so "bold" or any other unknown text gives Regular.
                if (Enum.TryParse(item.InnerText, out fontStyle))
                {
                    ConfigFont.Style = fontStyle;
                }
                else
                {
                    ConfigFont.Style = FontStyle.Regular;
                }
            }
            else
            {
                ConfigFont.Style = FontStyle.Regular;
            }

            // Recent files are replaced only when the recent element exists; a file without it
            // leaves the in-memory list untouched.
            item = xmlDocument.DocumentElement.SelectSingleNode("/setting/workspace/recent");
            if (item != null)
            {
                // Clear runs before the loop, so a recent element that exists but has no children
                // empties the in-memory list.
                RecentWorkspace.RecentFile.Clear();
                // Reads at most the first ten children by position, whatever their names.
                // ChildNodes[i] returns null past the last child, and empty entries are skipped,
                // so the list can end up shorter than ten. Duplicates in the file are kept,
                // because Add does not check for them the way InsertRecentFile does.
                for (int i = 0; i < 10; i++)
                {
                    XmlNode childValue = item.ChildNodes[i];
                    if (childValue != null && !childValue.InnerText.Equals(""))
                    {
                        RecentWorkspace.RecentFile.Add(childValue.InnerText);
                    }
                }
            }

            // These paths are relative to the document element, so "Default_Login/IP" finds
            // setting/Default_Login/IP, just as the absolute paths above do. Each login value
            // changes only when its element exists: empty text takes the built-in host or port,
            // and a missing element keeps the previous value.
            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Login/IP");
            if (item != null)
            {
                if (item != null && !item.InnerText.Equals(""))
                {
                    ConfigLogin.IP = item.InnerText;
                }
                else
                {
                    ConfigLogin.IP = "192.168.0.2";
                }
            }
            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Login/PORT");
            if (item != null)
            {
                if (item != null && !item.InnerText.Equals(""))
                {
                    ConfigLogin.Port = item.InnerText;
                }
                else
                {
                    ConfigLogin.Port = "11000";
                }
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Login/IP2");
            if (item != null)
            {
                if (item != null && !item.InnerText.Equals(""))
                {
                    ConfigLogin.IP2 = item.InnerText;
                }
                else
                {
                    ConfigLogin.IP2 = "192.168.0.2";
                }
            }
            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Login/PORT2");
            if (item != null)
            {
                if (item != null && !item.InnerText.Equals(""))
                {
                    ConfigLogin.Port2 = item.InnerText;
                }
                else
                {
                    ConfigLogin.Port2 = "11000";
                }
            }

            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Login/IP3");
            if (item != null)
            {
                if (item != null && !item.InnerText.Equals(""))
                {
                    ConfigLogin.IP3 = item.InnerText;
                }
                else
                {
                    ConfigLogin.IP3 = "192.168.0.2";
                }
            }
            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Login/PORT3");
            if (item != null)
            {
                if (item != null && !item.InnerText.Equals(""))
                {
                    ConfigLogin.Port3 = item.InnerText;
                }
                else
                {
                    ConfigLogin.Port3 = "11000";
                }
            }

            // An empty account element clears the account to an empty string; a missing one keeps
            // the previous account.
            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Account/Account");
            if (item != null)
            {
                if (item != null && !item.InnerText.Equals(""))
                {
                    ConfigAccount.Account = item.InnerText;
                }
                else
                {
                    ConfigAccount.Account = "";
                }
            }

            // A present but empty URL restores DEFAULT_URL. A missing element leaves URL as it
            // was, which is DEFAULT_URL from its initializer unless something changed it since.
            item = xmlDocument.DocumentElement.SelectSingleNode("Default_Feed/URL");
            if (item != null)
            {
                ConfigFeed.URL = item.InnerText.Equals("") ? ConfigFeed.DEFAULT_URL : item.InnerText;
            }
        }


        /// <summary>
        /// Puts every color, order-status color, font value and the account back to built-in
        /// defaults in memory; nothing is written until SaveConfig is called. Login endpoints, the
        /// feed URL and the recent list are left alone. These values match the fallbacks in
        /// ReloadConfig, so after a reset, a save followed by a reload returns the same values.
        /// </summary>
        public void ResetDefault()
        {
            ConfigColor.CellFlip = ColorTranslator.ToHtml(ColorConst.CELL_FLIP_COLOR_GENERAL);
            ConfigColor.CellFlip_UP = ColorTranslator.ToHtml(ColorConst.CELL_FLIP_COLOR_UP);
            ConfigColor.CellFlip_DOWN = ColorTranslator.ToHtml(ColorConst.CELL_FLIP_COLOR_DOWN);
            ConfigColor.CellBackground = ColorTranslator.ToHtml(ColorConst.CELL_BACKGROUND);
            ConfigColor.GeneralBuy = ColorTranslator.ToHtml(ColorConst.CELL_BSTYPE_BUY_FORECOLOR);
            ConfigColor.GeneralSell = ColorTranslator.ToHtml(ColorConst.CELL_BSTYPE_SELL_FORECOLOR);
            ConfigColor.GeneralFreq = ColorTranslator.ToHtml(ColorConst.DEFAULT_CELL_FORECOLOR_FREQ);
            ConfigColor.GeneralValue = ColorTranslator.ToHtml(ColorConst.DEFAULT_CELL_FORECOLOR_VALUE);
            ConfigColor.GeneralVolume = ColorTranslator.ToHtml(ColorConst.DEFAULT_CELL_FORECOLOR_VOLUME);
            ConfigColor.BasicText = ColorTranslator.ToHtml(ColorConst.DEFAULT_BASIC_TEXT_COLOR);
            ConfigColor.BrokerForeign = ColorTranslator.ToHtml(ColorConst.DEFAULT_BROKER_FOREIGN_SEC);
            ConfigColor.BrokerLocal = ColorTranslator.ToHtml(ColorConst.DEFAULT_BROKER_LOCAL_SEC);
            ConfigColor.BrokerUnder = ColorTranslator.ToHtml(ColorConst.DEFAULT_BROKER_UNDERWRITER_SEC);
            ConfigColor.IndiceIDXBasic = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_BASIC);
            ConfigColor.IndiceIDXCyclic = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_CYCLIC);
            ConfigColor.IndiceIDXEnergy = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_ENERGY);
            ConfigColor.IndiceIDXFinance = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_FINANCE);
            ConfigColor.IndiceIDXHealth = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_HEALTH);
            ConfigColor.IndiceIDXIndustry = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_INDUSTRY);
            ConfigColor.IndiceIDXInfra = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_INFRA);
            ConfigColor.IndiceIDXNonCyclic = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_NONCYC);
            ConfigColor.IndiceIDXProperties = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_PROPERTY);
            ConfigColor.IndiceIDXTechno = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_TECHNO);
            ConfigColor.IndiceIDXTrans = ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_TRANS);
            ConfigColor.InvDomestic = ColorTranslator.ToHtml(ColorConst.DEFAULT_INVESTOR_DOMESTIC);
            ConfigColor.InvForeign = ColorTranslator.ToHtml(ColorConst.DEFAULT_INVESTOR_FOREIGN);
            ConfigColor.PriceUp = ColorTranslator.ToHtml(ColorConst.CELL_FORECOLOR_VALUE_UP);
            ConfigColor.PriceDown = ColorTranslator.ToHtml(ColorConst.CELL_FORECOLOR_VALUE_DOWN);
            ConfigColor.PriceNoChange = ColorTranslator.ToHtml(ColorConst.CELL_FORECOLOR_VALUE_NO_CHANGE);

            ConfigFont.Name = "Arial";
            ConfigFont.Size = 8f;
            ConfigColorOrderStatus.Open = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_OPEN);
            ConfigColorOrderStatus.MatchBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_MATCH_BUY);
            ConfigColorOrderStatus.PartMatchBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PARTIAL_BUY);
            ConfigColorOrderStatus.MatchSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_MATCH_SELL);
            ConfigColorOrderStatus.PartMatchSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PARTIAL_SELL);
            ConfigColorOrderStatus.Withdraw = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_WITHDRAWN);
            ConfigColorOrderStatus.PartWithdrawBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_BUY);
            ConfigColorOrderStatus.PartWithdrawSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_SELL);
            ConfigColorOrderStatus.Amend = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_AMEND);
            ConfigColorOrderStatus.PartAmendBuy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_AMEND_BUY);
            ConfigColorOrderStatus.PartAmendSell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_AMEND_SELL);
            ConfigColorOrderStatus.NeedApprove = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEED_APPROVE);
            ConfigColorOrderStatus.Reject = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_REJECT);
            // BackgroundCell gets a value here; ReloadConfig does not assign it, so it stays null
            // until this method runs or other code sets it.
            ConfigColorOrderStatus.BackgroundCell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_BACKGROUND_CELL);


            #region "New Order Component"
            // Unlike ReloadConfig, this method also sets defaults for match, amend and withdraw.
            // Calling it before a load therefore leaves those three non-null even when the file
            // lacks them.
            ConfigColorOrderStatusNew.Buy = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEW_BUY);
            ConfigColorOrderStatusNew.Sell = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEW_SELL);
            ConfigColorOrderStatusNew.Match = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEW_MATCH);
            ConfigColorOrderStatusNew.Amend = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEW_AMEND);
            ConfigColorOrderStatusNew.Withdraw = ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEW_WITHDRAW);
            #endregion

            ConfigFont.Style = FontStyle.Regular;

            // Cleared to an empty string, the same value ReloadConfig stores for an empty account
            // element.
            ConfigAccount.Account = "";

        }

        /// <summary>
        /// Display colors held as strings. Defaults are in the ColorTranslator.ToHtml form, but
        /// values read from the file are stored exactly as written, so the text is not guaranteed
        /// to be a color. All are null until ReloadConfig or ResetDefault runs.
        /// </summary>
        public static class ConfigColor
        {
            public static string CellFlip
            {
                get;
                set;
            }
            public static string CellFlip_UP
            {
                get;
                set;
            }
            public static string CellFlip_DOWN
            {
                get;
                set;
            }
            public static string CellBackground
            {
                get;
                set;
            }
            public static string GeneralBuy
            {
                get;
                set;
            }
            public static string GeneralSell
            {
                get;
                set;
            }
            public static string GeneralFreq
            {
                get;
                set;
            }
            public static string GeneralValue
            {
                get;
                set;
            }
            public static string GeneralVolume
            {
                get;
                set;
            }
            public static string BasicText
            {
                get;
                set;
            }
            public static string BrokerForeign
            {
                get;
                set;
            }
            public static string BrokerLocal
            {
                get;
                set;
            }
            public static string BrokerUnder
            {
                get;
                set;
            }
            public static string IndiceIDXBasic
            {
                get;
                set;
            }
            public static string IndiceIDXCyclic
            {
                get;
                set;
            }
            public static string IndiceIDXEnergy
            {
                get;
                set;
            }
            public static string IndiceIDXFinance
            {
                get;
                set;
            }
            public static string IndiceIDXHealth
            {
                get;
                set;
            }
            public static string IndiceIDXIndustry
            {
                get;
                set;
            }
            public static string IndiceIDXInfra
            {
                get;
                set;
            }
            public static string IndiceIDXNonCyclic
            {
                get;
                set;
            }
            public static string IndiceIDXProperties
            {
                get;
                set;
            }
            public static string IndiceIDXTechno
            {
                get;
                set;
            }
            public static string IndiceIDXTrans
            {
                get;
                set;
            }
            public static string InvDomestic
            {
                get;
                set;
            }
            public static string InvForeign
            {
                get;
                set;
            }
            public static string PriceUp
            {
                get;
                set;
            }
            public static string PriceDown
            {
                get;
                set;
            }
            public static string PriceNoChange
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Per-status order colors: the thirteen read from color/order in ReloadConfig, plus
        /// BackgroundCell, which only ResetDefault sets.
        /// </summary>
        public static class ConfigColorOrderStatus
        {
            public static string Open
            {
                get;
                set;
            }
            public static string MatchBuy
            {
                get;
                set;
            }
            public static string PartMatchBuy
            {
                get;
                set;
            }
            public static string MatchSell
            {
                get;
                set;
            }
            public static string PartMatchSell
            {
                get;
                set;
            }
            public static string Withdraw
            {
                get;
                set;
            }
            public static string PartWithdrawBuy
            {
                get;
                set;
            }
            public static string PartWithdrawSell
            {
                get;
                set;
            }
            public static string Amend
            {
                get;
                set;
            }
            public static string PartAmendBuy
            {
                get;
                set;
            }
            public static string PartAmendSell
            {
                get;
                set;
            }
            public static string NeedApprove
            {
                get;
                set;
            }
            public static string Reject
            {
                get;
                set;
            }
            public static string BackgroundCell
            {
                get;
                set;
            }
        }

        #region "new order component"
        /// <summary>
        /// Colors for the new order component. These are the only order colors that SaveConfig
        /// writes, under color/orderstatus.
        /// </summary>
        public static class ConfigColorOrderStatusNew
        {
            public static string Buy
            {
                get;
                set;
            }
            public static string Sell
            {
                get;
                set;
            }
            public static string Match
            {
                get;
                set;
            }
            public static string Amend
            {
                get;
                set;
            }
            public static string Withdraw
            {
                get;
                set;
            }
        }
        #endregion
        
        /// <summary>
        /// Font settings: Name starts as null and Style as Regular, while Size starts at 8 through
        /// its backing field.
        /// </summary>
        public static class ConfigFont
        {
            public static string Name
            {
                get;
                set;
            }
            /// <summary>
            /// Passes straight through to the static size field, so the size reads as 8 before any
            /// load or reset.
            /// </summary>
            public static float Size
            {
                get
                {
                    return size;
                }
                set
                {
                    size = value;
                }
            }
            public static FontStyle Style
            {
                get;
                set;
            }

            /// <summary>
            /// Builds a new Font from the three settings on every read. Each access therefore
            /// creates a separate Font object, which is IDisposable and owned by the caller.
            /// </summary>
            public static Font CurrentFont
            {
                get
                {
                    return new Font(Name, Size, Style);
                }
            }

            /// <summary>
            /// Starts at 8, the same fallback that ReloadConfig and ResetDefault use.
            /// </summary>
            static float size = 8f;
        }

        /// <summary>
        /// Three host and port pairs, kept as strings exactly as read. Nothing here parses them,
        /// and they stay null until ReloadConfig finds the matching elements.
        /// </summary>
        public static class ConfigLogin
        {
            public static string IP
            {
                get;
                set;
            }

            public static string Port
            {
                get;
                set;
            }

            public static string IP2
            {
                get;
                set;
            }

            public static string Port2
            {
                get;
                set;
            }

            public static string IP3
            {
                get;
                set;
            }

            public static string Port3
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Address of the index and currency web feed.
        /// </summary>
        public static class ConfigFeed
        {
            /// <summary>
            /// Fallback feed address, used as the initial URL and whenever the file has an empty
            /// URL element.
            /// </summary>
            public const string DEFAULT_URL = "http://stockindex500.com/j.php";

            public static string URL { get; set; } = DEFAULT_URL;
        }

        #region [ Account and Workspace ]
        /// <summary>
        /// Account name: an empty string after ResetDefault or an empty file entry, and null before
        /// either of those runs or a value is loaded.
        /// </summary>
        public static class ConfigAccount
        {
            public static string Account
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Most-recently-used list of workspace paths, newest first, kept to ten entries by
        /// InsertRecentFile and by the save and load loops.
        /// </summary>
        public static class RecentWorkspace
        {
            static List<string> recentFile = new List<string>();

            /// <summary>
            /// The setter swaps in a whole new list, bypassing the ten-entry cap and the duplicate
            /// removal. SaveConfig still writes only the first ten entries and checks for null.
            /// </summary>
            public static List<string> RecentFile
            {
                get
                {
                    return recentFile;
                }
                set
                {
                    recentFile = value;
                }
            }

            /// <summary>
            /// Moves path to the front, adding it if it is new. Matching uses ordinal,
            /// case-sensitive string equality, so two spellings of one path count as different
            /// entries. Example: [a, b, c] with b inserted becomes [b, a, c]. A full list of ten
            /// plus a new d grows to eleven, and RemoveAt(10) drops the oldest to bring it back to
            /// ten.
            /// </summary>
            public static void InsertRecentFile(string path)
            {
                // Removing first means the path appears once, at index 0, after the insert.
                if (recentFile.Contains(path))
                {
                    recentFile.Remove(path);
                }
                recentFile.Insert(0, path);
                if (recentFile.Count > 10)
                {
                    recentFile.RemoveAt(10);
                }
            }

        }
        #endregion
    }
}
