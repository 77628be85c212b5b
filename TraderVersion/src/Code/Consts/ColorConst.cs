/*
 * Holds the application's display colors as static fields, grouped into nested static classes.
 * Most of the mutable ones can be copied to and from an XML file named default.xml in the
 * process's current working directory. SaveToXml takes the current values and builds a SettingInit
 * root with one ColorConst element: its attributes hold the top-level colors, and its child
 * elements hold the ServerColorIndicator, TsTradingStatusColorIndicator, StatusOrderColor and
 * IndicesColor groups. LoadFromXml reads the same layout back, overwriting each field whose
 * attribute is present and leaving the others at their initializer or previously loaded values.
 * All of this is process-wide static state, so readers see loaded colors only after LoadFromXml
 * has run, and a save writes whatever the fields hold at that moment.
 */
using System;
using System.Drawing;
using System.Xml.Linq;

namespace TraderVersion.Code.Consts
{
    /// <summary>
    /// Used only through its static members. The persisted set is fixed by the attribute name
    /// strings spelled out in both SaveToXml and LoadFromXml. A field added here is therefore
    /// neither saved nor loaded until both methods name it with exactly the same string.
    /// </summary>
    public class ColorConst
    {
        /// <summary>
        /// Builds the whole XML tree in memory and writes it in one step at the end, so nothing
        /// reaches disk if a conversion throws first. Each color is stored through
        /// ColorTranslator.ToHtml, which gives the color's name for named colors and a #RRGGBB
        /// string for others. For example, Color.Blue becomes "Blue" and the #8000FF partial-sell
        /// color becomes "#8000FF". Only red, green and blue go into that hex string, so alpha on
        /// an unnamed color is not kept. Nothing is caught here, so a failed write reaches the
        /// caller.
        /// </summary>
        public static void SaveToXml()
        {

            // Root element. LoadFromXml takes the loaded document root as this element and looks
            // for ColorConst directly beneath it, so the nesting must stay the same on both sides.
            XElement SettingInit = new XElement("SettingInit");

            // Carries the 16 top-level colors as attributes and the four group elements as
            // children.
            XElement ColorConstNode = new XElement("ColorConst");

            // Each top-level color is an attribute on ColorConst, keyed by its field name.
            // LoadFromXml looks up exactly these strings, so renaming a key on only one side makes
            // that field silently keep its default on the next load, without any error.
            ColorConstNode.SetAttributeValue("CELL_FLIP_COLOR_GENERAL", ColorTranslator.ToHtml(CELL_FLIP_COLOR_GENERAL));
            ColorConstNode.SetAttributeValue("CELL_FLIP_COLOR_UP", ColorTranslator.ToHtml(CELL_FLIP_COLOR_UP));
            ColorConstNode.SetAttributeValue("CELL_FLIP_COLOR_DOWN", ColorTranslator.ToHtml(CELL_FLIP_COLOR_DOWN));
            ColorConstNode.SetAttributeValue("CELL_BSTYPE_BUY_FORECOLOR", ColorTranslator.ToHtml(CELL_BSTYPE_BUY_FORECOLOR));
            ColorConstNode.SetAttributeValue("CELL_BSTYPE_SELL_FORECOLOR", ColorTranslator.ToHtml(CELL_BSTYPE_SELL_FORECOLOR));
            ColorConstNode.SetAttributeValue("DEFAULT_CELL_FORECOLOR_FREQ", ColorTranslator.ToHtml(DEFAULT_CELL_FORECOLOR_FREQ));
            ColorConstNode.SetAttributeValue("DEFAULT_CELL_FORECOLOR_VALUE", ColorTranslator.ToHtml(DEFAULT_CELL_FORECOLOR_VALUE));
            ColorConstNode.SetAttributeValue("DEFAULT_CELL_FORECOLOR_VOLUME", ColorTranslator.ToHtml(DEFAULT_CELL_FORECOLOR_VOLUME));
            ColorConstNode.SetAttributeValue("CELL_BACKGROUND", ColorTranslator.ToHtml(CELL_BACKGROUND));
            ColorConstNode.SetAttributeValue("DEFAULT_BASIC_TEXT_COLOR", ColorTranslator.ToHtml(DEFAULT_BASIC_TEXT_COLOR));
            ColorConstNode.SetAttributeValue("DEFAULT_BROKER_LOCAL_SEC", ColorTranslator.ToHtml(DEFAULT_BROKER_LOCAL_SEC));
            ColorConstNode.SetAttributeValue("DEFAULT_BROKER_FOREIGN_SEC", ColorTranslator.ToHtml(DEFAULT_BROKER_FOREIGN_SEC));
            ColorConstNode.SetAttributeValue("DEFAULT_BROKER_UNDERWRITER_SEC", ColorTranslator.ToHtml(DEFAULT_BROKER_UNDERWRITER_SEC));
            ColorConstNode.SetAttributeValue("DEFAULT_INVESTOR_DOMESTIC", ColorTranslator.ToHtml(DEFAULT_INVESTOR_DOMESTIC));
            ColorConstNode.SetAttributeValue("DEFAULT_INVESTOR_FOREIGN", ColorTranslator.ToHtml(DEFAULT_INVESTOR_FOREIGN));
            ColorConstNode.SetAttributeValue("GENERAL_DEFAULT_COLOR", ColorTranslator.ToHtml(GENERAL_DEFAULT_COLOR));
            // Each nested group gets its own child element of ColorConst. The loader treats a
            // missing child as "keep every value of that group as it is".
            XElement ServerColorIndicatorNode = new XElement("ServerColorIndicator");
            ServerColorIndicatorNode.SetAttributeValue("GETAWAY_OFFLINE", ColorTranslator.ToHtml(ColorConst.ServerColorIndicator.GETAWAY_OFFLINE));
            ServerColorIndicatorNode.SetAttributeValue("SERVER_OFFLINE", ColorTranslator.ToHtml(ColorConst.ServerColorIndicator.SERVER_OFFLINE));
            ServerColorIndicatorNode.SetAttributeValue("SERVER_ONLINE", ColorTranslator.ToHtml(ColorConst.ServerColorIndicator.SERVER_ONLINE));
            ServerColorIndicatorNode.SetAttributeValue("JATS_SERVER_OFFLINE", ColorTranslator.ToHtml(ColorConst.ServerColorIndicator.JATS_SERVER_OFFLINE));

            // The order of children does not matter to the loader, which finds each one by element
            // name.
            ColorConstNode.Add(ServerColorIndicatorNode);


            // Four trading-status colors under their own child element; LoadFromXml reads the same
            // four attribute names.
            XElement TsTradingStatusColorIndicatorNode = new XElement("TsTradingStatusColorIndicator");
            TsTradingStatusColorIndicatorNode.SetAttributeValue("ORDER_REJECT", ColorTranslator.ToHtml(ColorConst.TsTradingStatusColorIndicator.ORDER_REJECT));
            TsTradingStatusColorIndicatorNode.SetAttributeValue("ORDER_OPEN", ColorTranslator.ToHtml(ColorConst.TsTradingStatusColorIndicator.ORDER_OPEN));
            TsTradingStatusColorIndicatorNode.SetAttributeValue("TRADING_SESSION", ColorTranslator.ToHtml(ColorConst.TsTradingStatusColorIndicator.TRADING_SESSION));
            TsTradingStatusColorIndicatorNode.SetAttributeValue("TRADING_BREAK", ColorTranslator.ToHtml(ColorConst.TsTradingStatusColorIndicator.TRADING_BREAK));

            ColorConstNode.Add(TsTradingStatusColorIndicatorNode);

            // Writes 24 of the 29 StatusOrderColor fields. The five COLOR_NEW_* fields are neither
            // written here nor read back in LoadFromXml, so run-time changes to them last only for
            // the running process.
            XElement StatusOrderColorNode = new XElement("StatusOrderColor");

            StatusOrderColorNode.SetAttributeValue("COLOR_AMEND", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_AMEND));
            StatusOrderColorNode.SetAttributeValue("COLOR_APPROVED", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_APPROVED));
            StatusOrderColorNode.SetAttributeValue("COLOR_BACKGROUND_CELL", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_BACKGROUND_CELL));
            StatusOrderColorNode.SetAttributeValue("COLOR_CLOSE", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_CLOSE));
            StatusOrderColorNode.SetAttributeValue("COLOR_DONE", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_DONE));
            StatusOrderColorNode.SetAttributeValue("COLOR_ERROR", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_ERROR));
            StatusOrderColorNode.SetAttributeValue("COLOR_MATCH_BUY", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_MATCH_BUY));
            StatusOrderColorNode.SetAttributeValue("COLOR_MATCH_SELL", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_MATCH_SELL));
            StatusOrderColorNode.SetAttributeValue("COLOR_NEED_APPROVE", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_NEED_APPROVE));
            StatusOrderColorNode.SetAttributeValue("COLOR_OPEN", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_OPEN));
            StatusOrderColorNode.SetAttributeValue("COLOR_PART_AMEND_BUY", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_AMEND_BUY));
            StatusOrderColorNode.SetAttributeValue("COLOR_PART_AMEND_SELL", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_AMEND_SELL));
            StatusOrderColorNode.SetAttributeValue("COLOR_PART_WITHDRAWN_BUY", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_BUY));
            StatusOrderColorNode.SetAttributeValue("COLOR_PART_WITHDRAWN_SELL", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_SELL));
            StatusOrderColorNode.SetAttributeValue("COLOR_PARTIAL_BUY", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PARTIAL_BUY));
            StatusOrderColorNode.SetAttributeValue("COLOR_PARTIAL_SELL", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PARTIAL_SELL));
            StatusOrderColorNode.SetAttributeValue("COLOR_PENDING", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_PENDING));
            StatusOrderColorNode.SetAttributeValue("COLOR_REJECT", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_REJECT));
            StatusOrderColorNode.SetAttributeValue("COLOR_SPLIT", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_SPLIT));
            StatusOrderColorNode.SetAttributeValue("COLOR_WAIT", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_WAIT));
            StatusOrderColorNode.SetAttributeValue("COLOR_WAITAMEND", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_WAITAMEND));
            StatusOrderColorNode.SetAttributeValue("COLOR_WAITOPEN", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_WAITOPEN));
            StatusOrderColorNode.SetAttributeValue("COLOR_WAITWITHDRAWN", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_WAITWITHDRAWN));
            StatusOrderColorNode.SetAttributeValue("COLOR_WITHDRAWN", ColorTranslator.ToHtml(ColorConst.StatusOrderColor.COLOR_WITHDRAWN));
            ColorConstNode.Add(StatusOrderColorNode);


            // All eleven IndicesColor fields are written. Fields that share a default color are
            // still stored separately, so they can diverge once the file is edited.
            XElement IndicesColorNode = new XElement("IndicesColor");
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_BASIC", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_BASIC));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_CYCLIC", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_CYCLIC));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_ENERGY", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_ENERGY));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_FINANCE", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_FINANCE));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_HEALTH", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_HEALTH));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_INDUSTRY", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_INDUSTRY));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_INFRA", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_INFRA));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_NONCYC", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_NONCYC));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_PROPERTY", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_PROPERTY));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_TECHNO", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_TECHNO));
            IndicesColorNode.SetAttributeValue("COLOR_INDICE_IDX_TRANS", ColorTranslator.ToHtml(ColorConst.IndicesColor.COLOR_INDICE_IDX_TRANS));
            ColorConstNode.Add(IndicesColorNode);

            // ColorConst is attached to the root only after all four group elements have been
            // added to it; the result is a single SettingInit root holding one ColorConst subtree.
            SettingInit.Add(ColorConstNode);

            // The relative path resolves against the current working directory, not the
            // executable's folder. LoadFromXml reads the same file only when both run with the
            // same working directory. An existing file at that path is replaced.
            SettingInit.Save("default.xml");


        }
        /// <summary>
        /// Reads default.xml and overwrites each static color whose attribute is present. Any
        /// exception inside the try stops the load at that point and is reported only on the
        /// console. Causes include a missing file, malformed XML, a missing ColorConst element, or
        /// a value ColorTranslator.FromHtml rejects. Assignments made before the failure stay in
        /// place. For example, a bad CELL_BACKGROUND value leaves the eight flip and forecolor
        /// fields loaded and everything after it at its previous value.
        /// </summary>
        public static void LoadFromXml()
        {
            try
            {
                // XElement.Load returns the document root, which for a file written by SaveToXml
                // is SettingInit. A missing or unreadable file raises an exception that lands in
                // the catch below, leaving every field unchanged.
                XElement SettingInit = XElement.Load("default.xml");
                if (SettingInit != null)
                {
                    // If the root has no ColorConst child, this is null and the first Attribute
                    // call below throws. The catch turns that into a console message, with nothing
                    // loaded.
                    XElement ColorConstNode = SettingInit.Element("ColorConst");


                    // Each attribute is optional: when it is absent, the field keeps its current
                    // value, so a file holding only some of the attributes still loads what it
                    // has. FromHtml accepts both color names such as "Blue" and hex strings such
                    // as "#8000FF", matching what ToHtml writes.
                    if (ColorConstNode.Attribute("CELL_FLIP_COLOR_GENERAL") != null)
                    {
                        // A color loaded from a hex string is an unnamed color. Comparing it with
                        // == against a named constant such as Color.Red is false even when the
                        // red, green and blue values match, so code that tests these fields by
                        // equality can behave differently after a load.
                        CELL_FLIP_COLOR_GENERAL = ColorTranslator.FromHtml(ColorConstNode.Attribute("CELL_FLIP_COLOR_GENERAL").Value);
                    }
                    if (ColorConstNode.Attribute("CELL_FLIP_COLOR_UP") != null)
                    {
                        CELL_FLIP_COLOR_UP = ColorTranslator.FromHtml(ColorConstNode.Attribute("CELL_FLIP_COLOR_UP").Value);
                    }
                    if (ColorConstNode.Attribute("CELL_FLIP_COLOR_DOWN") != null)
                    {
                        CELL_FLIP_COLOR_DOWN = ColorTranslator.FromHtml(ColorConstNode.Attribute("CELL_FLIP_COLOR_DOWN").Value);
                    }
                    if (ColorConstNode.Attribute("CELL_BSTYPE_BUY_FORECOLOR") != null)
                    {
                        CELL_BSTYPE_BUY_FORECOLOR = ColorTranslator.FromHtml(ColorConstNode.Attribute("CELL_BSTYPE_BUY_FORECOLOR").Value);
                    }
                    if (ColorConstNode.Attribute("CELL_BSTYPE_SELL_FORECOLOR") != null)
                    {
                        CELL_BSTYPE_SELL_FORECOLOR = ColorTranslator.FromHtml(ColorConstNode.Attribute("CELL_BSTYPE_SELL_FORECOLOR").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_CELL_FORECOLOR_FREQ") != null)
                    {
                        DEFAULT_CELL_FORECOLOR_FREQ = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_CELL_FORECOLOR_FREQ").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_CELL_FORECOLOR_VALUE") != null)
                    {
                        DEFAULT_CELL_FORECOLOR_VALUE = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_CELL_FORECOLOR_VALUE").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_CELL_FORECOLOR_VOLUME") != null)
                    {
                        DEFAULT_CELL_FORECOLOR_VOLUME = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_CELL_FORECOLOR_VOLUME").Value);
                    }
                    if (ColorConstNode.Attribute("CELL_BACKGROUND") != null)
                    {
                        CELL_BACKGROUND = ColorTranslator.FromHtml(ColorConstNode.Attribute("CELL_BACKGROUND").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_BASIC_TEXT_COLOR") != null)
                    {
                        DEFAULT_BASIC_TEXT_COLOR = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_BASIC_TEXT_COLOR").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_BROKER_LOCAL_SEC") != null)
                    {
                        DEFAULT_BROKER_LOCAL_SEC = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_BROKER_LOCAL_SEC").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_BROKER_FOREIGN_SEC") != null)
                    {
                        DEFAULT_BROKER_FOREIGN_SEC = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_BROKER_FOREIGN_SEC").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_BROKER_UNDERWRITER_SEC") != null)
                    {
                        DEFAULT_BROKER_UNDERWRITER_SEC = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_BROKER_UNDERWRITER_SEC").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_INVESTOR_DOMESTIC") != null)
                    {
                        DEFAULT_INVESTOR_DOMESTIC = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_INVESTOR_DOMESTIC").Value);
                    }
                    if (ColorConstNode.Attribute("DEFAULT_INVESTOR_FOREIGN") != null)
                    {
                        DEFAULT_INVESTOR_FOREIGN = ColorTranslator.FromHtml(ColorConstNode.Attribute("DEFAULT_INVESTOR_FOREIGN").Value);
                    }
                    if (ColorConstNode.Attribute("GENERAL_DEFAULT_COLOR") != null)
                    {
                        GENERAL_DEFAULT_COLOR = ColorTranslator.FromHtml(ColorConstNode.Attribute("GENERAL_DEFAULT_COLOR").Value);
                    }
                    // The local variable has the same name as the nested class. Inside this block,
                    // the static fields must therefore be reached through the ColorConst. prefix,
                    // because a bare ServerColorIndicator would resolve to this XElement instead.
                    // When the child element is missing, the whole group is skipped and its four
                    // colors stay as they are.
                    XElement ServerColorIndicator = ColorConstNode.Element("ServerColorIndicator");
                    if (ServerColorIndicator != null)
                    {
                        if (ServerColorIndicator.Attribute("GETAWAY_OFFLINE") != null)
                        {
                            ColorConst.ServerColorIndicator.GETAWAY_OFFLINE = ColorTranslator.FromHtml(ServerColorIndicator.Attribute("GETAWAY_OFFLINE").Value);
                        }
                        if (ServerColorIndicator.Attribute("SERVER_OFFLINE") != null)
                        {
                            ColorConst.ServerColorIndicator.SERVER_OFFLINE = ColorTranslator.FromHtml(ServerColorIndicator.Attribute("SERVER_OFFLINE").Value);
                        }
                        if (ServerColorIndicator.Attribute("SERVER_ONLINE") != null)
                        {
                            ColorConst.ServerColorIndicator.SERVER_ONLINE = ColorTranslator.FromHtml(ServerColorIndicator.Attribute("SERVER_ONLINE").Value);
                        }
                        if (ServerColorIndicator.Attribute("JATS_SERVER_OFFLINE") != null)
                        {
                            ColorConst.ServerColorIndicator.JATS_SERVER_OFFLINE = ColorTranslator.FromHtml(ServerColorIndicator.Attribute("JATS_SERVER_OFFLINE").Value);
                        }
                    }


                    // Same pattern as the server group: the local XElement shadows the nested
                    // class name, hence the qualified assignments, and a missing element leaves
                    // all four trading-status colors unchanged.
                    XElement TsTradingStatusColorIndicator = ColorConstNode.Element("TsTradingStatusColorIndicator");
                    if (TsTradingStatusColorIndicator != null)
                    {
                        if (TsTradingStatusColorIndicator.Attribute("ORDER_REJECT") != null)
                        {
                            ColorConst.TsTradingStatusColorIndicator.ORDER_REJECT = ColorTranslator.FromHtml(TsTradingStatusColorIndicator.Attribute("ORDER_REJECT").Value);
                        }
                        if (TsTradingStatusColorIndicator.Attribute("ORDER_OPEN") != null)
                        {
                            ColorConst.TsTradingStatusColorIndicator.ORDER_OPEN = ColorTranslator.FromHtml(TsTradingStatusColorIndicator.Attribute("ORDER_OPEN").Value);
                        }
                        if (TsTradingStatusColorIndicator.Attribute("TRADING_SESSION") != null)
                        {
                            ColorConst.TsTradingStatusColorIndicator.TRADING_SESSION = ColorTranslator.FromHtml(TsTradingStatusColorIndicator.Attribute("TRADING_SESSION").Value);
                        }
                        if (TsTradingStatusColorIndicator.Attribute("TRADING_BREAK") != null)
                        {
                            ColorConst.TsTradingStatusColorIndicator.TRADING_BREAK = ColorTranslator.FromHtml(TsTradingStatusColorIndicator.Attribute("TRADING_BREAK").Value);
                        }
                    }
                    // Reads back the same 24 attribute names SaveToXml writes for this group; the
                    // COLOR_NEW_* fields are never touched here. Any attribute that is absent
                    // leaves its field at the current value.
                    XElement StatusOrderColor = ColorConstNode.Element("StatusOrderColor");
                    if (StatusOrderColor != null)
                    {
                        if (StatusOrderColor.Attribute("COLOR_AMEND") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_AMEND = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_AMEND").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_APPROVED") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_APPROVED = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_APPROVED").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_BACKGROUND_CELL") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_BACKGROUND_CELL = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_BACKGROUND_CELL").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_CLOSE") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_CLOSE = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_CLOSE").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_DONE") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_DONE = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_DONE").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_ERROR") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_ERROR = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_ERROR").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_MATCH_BUY") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_MATCH_BUY = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_MATCH_BUY").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_MATCH_SELL") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_MATCH_SELL = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_MATCH_SELL").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_NEED_APPROVE") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_NEED_APPROVE = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_NEED_APPROVE").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_OPEN") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_OPEN = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_OPEN").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_PART_AMEND_BUY") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_PART_AMEND_BUY = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_PART_AMEND_BUY").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_PART_AMEND_SELL") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_PART_AMEND_SELL = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_PART_AMEND_SELL").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_PART_WITHDRAWN_BUY") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_BUY = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_PART_WITHDRAWN_BUY").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_PART_WITHDRAWN_SELL") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_PART_WITHDRAWN_SELL = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_PART_WITHDRAWN_SELL").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_PARTIAL_BUY") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_PARTIAL_BUY = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_PARTIAL_BUY").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_PARTIAL_SELL") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_PARTIAL_SELL = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_PARTIAL_SELL").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_PENDING") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_PENDING = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_PENDING").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_REJECT") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_REJECT = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_REJECT").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_SPLIT") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_SPLIT = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_SPLIT").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_WAIT") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_WAIT = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_WAIT").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_WAITAMEND") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_WAITAMEND = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_WAITAMEND").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_WAITOPEN") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_WAITOPEN = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_WAITOPEN").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_WAITWITHDRAWN") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_WAITWITHDRAWN = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_WAITWITHDRAWN").Value);
                        }
                        if (StatusOrderColor.Attribute("COLOR_WITHDRAWN") != null)
                        {
                            ColorConst.StatusOrderColor.COLOR_WITHDRAWN = ColorTranslator.FromHtml(StatusOrderColor.Attribute("COLOR_WITHDRAWN").Value);
                        }
                    }


                    // Reads back the eleven index colors. The end of this block is the last step
                    // of a successful load; nothing is signalled to the caller either way.
                    XElement IndicesColor = ColorConstNode.Element("IndicesColor");
                    if (IndicesColor != null)
                    {
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_BASIC") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_BASIC = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_BASIC").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_CYCLIC") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_CYCLIC = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_CYCLIC").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_ENERGY") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_ENERGY = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_ENERGY").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_FINANCE") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_FINANCE = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_FINANCE").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_HEALTH") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_HEALTH = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_HEALTH").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_INDUSTRY") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_INDUSTRY = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_INDUSTRY").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_INFRA") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_INFRA = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_INFRA").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_NONCYC") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_NONCYC = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_NONCYC").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_PROPERTY") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_PROPERTY = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_PROPERTY").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_TECHNO") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_TECHNO = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_TECHNO").Value);
                        }
                        if (IndicesColor.Attribute("COLOR_INDICE_IDX_TRANS") != null)
                        {
                            ColorConst.IndicesColor.COLOR_INDICE_IDX_TRANS = ColorTranslator.FromHtml(IndicesColor.Attribute("COLOR_INDICE_IDX_TRANS").Value);
                        }


                    }

                }




            }
            catch (Exception ex)
            {

                // Only the exception message is printed. The caller gets no return value or
                // rethrow to show that loading failed or stopped partway, and fields keep whatever
                // was assigned before the exception.
                Console.WriteLine(ex.Message);
            }




        }
        /// <summary>
        /// These three, like the other readonly fields in this class, are fixed at type
        /// initialization. They are neither written by SaveToXml nor read by LoadFromXml.
        /// </summary>
        public static readonly Color CELL_FORECOLOR_VALUE_NO_CHANGE = Color.Yellow;
        public static readonly Color CELL_FORECOLOR_VALUE_UP = Color.Lime;
        public static readonly Color CELL_FORECOLOR_VALUE_DOWN = Color.Red;
        /// <summary>
        /// The non-readonly Color fields from here through GENERAL_DEFAULT_COLOR are the 16
        /// top-level attributes that SaveToXml writes and LoadFromXml may overwrite. Their
        /// initializers are the values in effect when no file has been loaded or an attribute is
        /// missing.
        /// </summary>
        public static Color CELL_FLIP_COLOR_GENERAL = Color.Blue;
        public static Color CELL_FLIP_COLOR_UP = Color.Gray;
        public static Color CELL_FLIP_COLOR_DOWN = Color.Gray;
        public static Color CELL_BSTYPE_BUY_FORECOLOR = Color.Lime;
        public static Color CELL_BSTYPE_SELL_FORECOLOR = Color.Red;
        public static Color DEFAULT_CELL_FORECOLOR_FREQ = Color.Red;
        public static Color DEFAULT_CELL_FORECOLOR_VALUE = Color.Orange;
        public static Color DEFAULT_CELL_FORECOLOR_VOLUME = Color.Lime;
        public static Color CELL_BACKGROUND = Color.Black;
        public static Color DEFAULT_BASIC_TEXT_COLOR = Color.White;
        public static Color DEFAULT_BROKER_LOCAL_SEC = Color.Red;
        public static Color DEFAULT_BROKER_FOREIGN_SEC = Color.Yellow;
        public static Color DEFAULT_BROKER_UNDERWRITER_SEC = Color.Fuchsia;
        public static Color DEFAULT_INVESTOR_DOMESTIC = Color.Fuchsia;
        public static Color DEFAULT_INVESTOR_FOREIGN = Color.Yellow;
        /// <summary>
        /// Readonly and outside the persisted set, so these four always keep their initializer
        /// values.
        /// </summary>
        public static readonly Color ROW_SIDE_BUY_COLOR = Color.Red;
        public static readonly Color ROW_SIDE_SELL_COLOR = Color.Lime;
        public static readonly Color BACKGROUND_REGULAR_ORDER_BUY_COLOR = Color.Red;
        public static readonly Color BACKGROUND_REGULAR_ORDER_SELL_COLOR = Color.Lime;
        /// <summary>
        /// Persisted like the mutable fields above it, despite sitting after the readonly block.
        /// </summary>
        public static Color GENERAL_DEFAULT_COLOR = Color.Yellow;
        /// <summary>
        /// Stored as an HTML-style string rather than a Color, so it needs converting (for example
        /// with ColorTranslator.FromHtml) wherever a Color is required. It is not part of the saved
        /// file.
        /// </summary>
        public static String GRID_ROW_COLOR_1 = "#1E1E1E";

        /// <summary>
        /// Saved and loaded as the ServerColorIndicator child element; all four fields persist.
        /// </summary>
        public static class ServerColorIndicator
        {
            public static Color GETAWAY_OFFLINE = Color.Gray;
            public static Color SERVER_OFFLINE = Color.Red;
            public static Color SERVER_ONLINE = Color.Lime;
            public static Color JATS_SERVER_OFFLINE = Color.Gray;
        }
        /// <summary>
        /// Saved and loaded as the TsTradingStatusColorIndicator child element; all four fields
        /// persist.
        /// </summary>
        public static class TsTradingStatusColorIndicator
        {
            public static Color ORDER_REJECT = Color.Gray;
            public static Color ORDER_OPEN = Color.White;
            public static Color TRADING_SESSION = Color.Lime;
            public static Color TRADING_BREAK = Color.Red;
        }
        /// <summary>
        /// Not written to or read from default.xml; these values change only through code that
        /// assigns them at run time.
        /// </summary>
        public static class ClientMarginRationColor
        {
            public static Color CURRENT_MARGIN_COLOR = Color.Yellow;
            public static Color CURRENT_FORCESELL_COLOR = Color.LightPink;
            public static Color MARGIN_DAYS_COLOR = Color.Red;
        }
        /// <summary>
        /// Holds 29 fields, of which the first 24 declared here are persisted. The COLOR_NEW_*
        /// fields at the end are outside the saved set.
        /// </summary>
        public static class StatusOrderColor
        {
            public static Color COLOR_ERROR = Color.Orange;
            public static Color COLOR_OPEN = Color.Black;
            public static Color COLOR_PARTIAL_BUY = Color.Green;
            /// <summary>
            /// FromHtml("#8000FF") gives an unnamed color. ToHtml therefore writes it back as the
            /// same hex string rather than a name, and a reload yields an equal unnamed color.
            /// </summary>
            public static Color COLOR_PARTIAL_SELL = ColorTranslator.FromHtml("#8000FF");
            public static Color COLOR_MATCH_BUY = Color.Red;
            public static Color COLOR_MATCH_SELL = ColorTranslator.FromHtml("#8000FF");
            public static Color COLOR_DONE = Color.Black;
            public static Color COLOR_WITHDRAWN = Color.Gray;
            public static Color COLOR_AMEND = Color.Gray;
            public static Color COLOR_PENDING = Color.Black;
            public static Color COLOR_CLOSE = Color.Black;
            public static Color COLOR_REJECT = Color.Gray;
            public static Color COLOR_WAIT = Color.Black;
            public static Color COLOR_NEED_APPROVE = ColorTranslator.FromHtml("#647D32");
            public static Color COLOR_APPROVED = Color.Black;
            public static Color COLOR_SPLIT = Color.Black;
            public static Color COLOR_WAITOPEN = Color.Black;
            public static Color COLOR_WAITWITHDRAWN = Color.Black;
            public static Color COLOR_WAITAMEND = Color.Black;
            public static Color COLOR_PART_WITHDRAWN_BUY = ColorTranslator.FromHtml("#FF80C0");
            public static Color COLOR_PART_WITHDRAWN_SELL = Color.Purple;
            public static Color COLOR_PART_AMEND_BUY = ColorTranslator.FromHtml("#FF80C0");
            public static Color COLOR_PART_AMEND_SELL = Color.Purple;
            public static Color COLOR_BACKGROUND_CELL = Color.White;
            /// <summary>
            /// These five COLOR_NEW_* fields are not saved or loaded, so their values here are the
            /// only ones they ever get unless code assigns them directly.
            /// </summary>
            public static Color COLOR_NEW_BUY = Color.Black;
            public static Color COLOR_NEW_SELL = Color.Green;
            public static Color COLOR_NEW_MATCH = Color.Maroon;
            public static Color COLOR_NEW_AMEND = Color.Transparent;
            public static Color COLOR_NEW_WITHDRAW = Color.Transparent;
        }
        /// <summary>
        /// All eleven fields persist under the IndicesColor child element. The hex-based defaults
        /// become "#RRGGBB" attributes and the named ones become color names.
        /// </summary>
        public static class IndicesColor
        {
            public static Color COLOR_INDICE_IDX_BASIC = ColorTranslator.FromHtml("#8080FF");
            public static Color COLOR_INDICE_IDX_CYCLIC = ColorTranslator.FromHtml("#FF8000");
            public static Color COLOR_INDICE_IDX_ENERGY = ColorTranslator.FromHtml("#8080FF");
            public static Color COLOR_INDICE_IDX_FINANCE = Color.Aqua;
            public static Color COLOR_INDICE_IDX_HEALTH = Color.Yellow;
            public static Color COLOR_INDICE_IDX_INDUSTRY = Color.Fuchsia;
            public static Color COLOR_INDICE_IDX_INFRA = Color.White;
            public static Color COLOR_INDICE_IDX_NONCYC = Color.Yellow;
            public static Color COLOR_INDICE_IDX_PROPERTY = Color.White;
            public static Color COLOR_INDICE_IDX_TECHNO = ColorTranslator.FromHtml("#FF8000");
            public static Color COLOR_INDICE_IDX_TRANS = Color.Lime;
        }
        /// <summary>
        /// Not written to or read from default.xml. These four keep their initializer values unless
        /// code assigns them at run time.
        /// </summary>
        public static class ClientPositionBackColor
        {
            public static Color Criteria1 = Color.White;
            public static Color Criteria2 = Color.Lime;
            public static Color Criteria3 = Color.Yellow;
            public static Color Criteria4 = Color.Red;
        }
    }
}
