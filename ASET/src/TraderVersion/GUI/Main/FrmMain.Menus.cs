/*
 * Wires the main window's menu items and toolbar buttons to the child windows and workspaces they
 * open, and saves and restores workspaces as XML. Nearly every handler goes through one of three
 * OpenForm overloads. Two of them hand straight to GetFormStart. The third keeps a list of open
 * forms per form type and parameter in paramFormLists and passes it to StartForm with a window
 * limit, so menu items that share a type and parameter also share that limit. GetWorkspaceXElement
 * captures a workspace, SaveWorkspace writes it to a per-user file named by GetWorkspacePath, and
 * OpenWorkspace reads it back, falling back to built-in layouts or an empty desktop when no file
 * exists. SaveStockOnWidget1 is called before a file-based load or a clear of the desktop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Utility;
using SyreFen.GUI.News.BrokerNews;
using SyreFen.GUI.News.IQPlusNews;
using SyreFen.GUI.Quotes.Currency;
using SyreFen.GUI.Quotes.IndecesTick;
using SyreFen.GUI.Report;
using SyreFen.GUI.Transaction.Order.OLT;
using SyreFen.GUI.Transaction.Portfolio.OLT;
using SyreFen.GUI.Transaction.RegularOrder;
using SyreFen.GUI.Transaction.Trade_OLT;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.GUI.Broker.BrokerRank;
using TraderVersion.GUI.Chart;
using TraderVersion.GUI.Help.About;
using TraderVersion.GUI.Help.Bandwidth;
using TraderVersion.GUI.History;
using TraderVersion.GUI.Index;
using TraderVersion.GUI.News.MarketNews;
using TraderVersion.GUI.News.Research;
using TraderVersion.GUI.Order.BidOffer;
using TraderVersion.GUI.Order.NonRegularOrder;
using TraderVersion.GUI.Order.OrderTracking;
using TraderVersion.GUI.Order.TimeOrderBid;
using TraderVersion.GUI.Order.TradeDone;
using TraderVersion.GUI.Other;
using TraderVersion.GUI.Preferences;
using TraderVersion.GUI.Quote.StockListByGroup;
using TraderVersion.GUI.Quotes.CorporateAction;
using TraderVersion.GUI.Quotes.FavoriteStock;
using TraderVersion.GUI.Remarks.StockWarning;
using TraderVersion.GUI.StockRank.StockRank;
using TraderVersion.GUI.Trade;
using TraderVersion.GUI.Trade.RunningTrade;
using TraderVersion.GUI.Transaction.AdvertisingOrder;
using TraderVersion.GUI.Transaction.CashManagement;
using TraderVersion.GUI.Transaction.CashManagement.CashWithdrawal;
using TraderVersion.GUI.Transaction.Limit;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Input;
using TraderVersion.GUI.Transaction.Negotiation;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend;
using TraderVersion.GUI.Transaction.Report;
using TraderVersion.GUI.Transaction.Trade;

namespace TraderVersion.GUI.Main
{
    /// <summary>
    /// The main window's menus, toolbars and workspaces.
    /// </summary>
    public partial class FrmMain : XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Workspace names are part of the file name built by GetWorkspacePath, so renaming one
        /// leaves files already saved under the old name unreachable from the menus.
        /// </summary>
        private const string WORKSPACE_HOME = "HOME";
        private const string WORKSPACE_PERSONAL = "PERSONAL";
        private const string WORKSPACE_MONITORING = "MONITORING";
        /// <summary>
        /// TRADING, ANALYSIS, FOCUS and TRANSACTION have no built-in layout: when no saved file
        /// exists, OpenWorkspace closes all child forms for them.
        /// </summary>
        private const string WORKSPACE_TRADING = "TRADING";
        private const string WORKSPACE_ANALYSIS = "ANALYSIS";
        private const string WORKSPACE_FOCUS = "FOCUS";
        private const string WORKSPACE_TRANSACTION = "TRANSACTION";

        /// <summary>
        /// The open forms of a form class that serves several menu items, one list per parameter.
        /// </summary>
        private readonly Dictionary<string, List<Form>> paramFormLists = new Dictionary<string, List<Form>>();

        /// <summary>
        /// Opens a form of the given type with no parameter and no paramFormLists entry, passing -1
        /// for GetFormStart's four numeric arguments and true for its flag.
        /// </summary>
        private Form OpenForm(Type formType)
        {
            return this.GetFormStart(formType, null, -1, -1, true, -1, -1);
        }

        /// <summary>
        /// Same call as the one-argument overload but with a parameter, such as 1 to 4 for the buy,
        /// sell, amend and withdraw order windows below; forms opened this way are not counted in
        /// paramFormLists.
        /// </summary>
        private Form OpenForm(Type formType, object param)
        {
            return this.GetFormStart(formType, param, -1, -1, true, -1, -1);
        }

        /// <summary>
        /// Opens a form of a class that serves several menu items by a parameter: each parameter
        /// keeps its own C_MAX_FORM_* limit.
        /// </summary>
        private Form OpenForm(Type formType, object param, int max)
        {
            // The key joins the type's full name and the parameter's text, so FrmHistorical with
            // "hidx" and with "hstd" get separate lists. A null parameter leaves the part after
            // the bar empty, and an int and a string that print alike land in the same list.
            string key = formType.FullName + "|" + param;
            List<Form> list;
            // Lists are made on first use and stay in the dictionary, even after their windows
            // close, so every call with one key gets the same list object.
            if (!this.paramFormLists.TryGetValue(key, out list))
            {
                list = new List<Form>();
                this.paramFormLists[key] = list;
            }
            // StartForm receives the shared list and the limit, followed by the type, false, the
            // parameter, and the same -1 and true values the other overloads pass to GetFormStart.
            return this.StartForm(list, max, formType, false, param, -1, -1, true, -1, -1);
        }

        #region Workspaces

        /// <summary>
        /// Where a workspace is saved: one file per user and workspace in the program's Workspace
        /// folder.
        /// </summary>
        internal string GetWorkspacePath(string name)
        {
            return Path.Combine(GlobalVariable.BINARY_PATH, "Workspace", UserData.Instance.GetUserID() + "_" + name + ".xml");
        }

        /// <summary>
        /// The open windows as a workspace: each form's type, place and size (in pixels and in
        /// percent of the window area), the parameter it was opened with, its grids' layouts and
        /// its filter.
        /// </summary>
        internal XElement GetWorkspaceXElement()
        {
            // Called first because the width and height read next are the divisors for every
            // percent attribute.
            this.SetMdiContainerSize();
            // Clamped to at least 1 so Percent never divides by zero when the area has zero size;
            // in that case the percentages are relative to one pixel and can be large.
            double width = Math.Max(1, this.MDI_SIZE_CONTAINER_WIDTH);
            double height = Math.Max(1, this.MDI_SIZE_CONTAINER_HEIGHT);
            XElement workspace = new XElement(XmlConst.XML_WORKSPACE_ROOT);
            int id = 0;
            // Hidden forms are skipped and the ids count only saved forms: with five open forms of
            // which two are hidden, the ids run 0 to 2.
            foreach (Form form in this.GetListOpenForm().Where(f => f.Visible))
            {
                // A minimized or maximized form is saved with RestoreBounds, its rectangle in the
                // normal state, so the saved size is that of the normal window rather than the
                // maximized or minimized one.
                Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
                XElement element = new XElement(XmlConst.XML_WORKSPACE_FORM,
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_ID, id++),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_TYPE, form.GetType().FullName),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_LEFT, bounds.Left),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_TOP, bounds.Top),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_WIDTH, bounds.Width),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_HEIGHT, bounds.Height),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_LEFT_PERCENT, Percent(bounds.Left, width)),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_TOP_PERCENT, Percent(bounds.Top, height)),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_WIDTH_PERCENT, Percent(bounds.Width, width)),
                    new XAttribute(XmlConst.XML_WORKSPACE_FORM_HEIGHT_PERCENT, Percent(bounds.Height, height)));
                object param;
                // Only forms recorded in formParams with a non-null parameter get a param
                // attribute. The invariant culture writes numbers such as 1 or 2 without
                // culture-specific formatting.
                if (this.formParams.TryGetValue(form, out param) && param != null)
                {
                    element.Add(new XAttribute(XmlConst.XML_WORKSPACE_FORM_PARAM, Convert.ToString(param, CultureInfo.InvariantCulture)));
                }
                // Each layout text is stored as an attribute value, so LINQ to XML escapes any
                // quotes or angle brackets in it when the file is written.
                foreach (iGrid grid in FormUtil.GetIGridControl(form))
                {
                    element.Add(new XElement(XmlConst.XML_WORKSPACE_FORM_GRID_LAYOUT,
                        new XAttribute(XmlConst.XML_WORKSPACE_FORM_GRID_NAME, grid.Name),
                        new XAttribute(XmlConst.XML_WORKSPACE_FORM_GRID_LAYOUT_CONTENT, grid.LayoutObject.Text)));
                }
                // A null filter adds nothing. Each filter key becomes an element name, so a key
                // that is not a valid XML name makes the XElement constructor throw, and a null
                // value is written as an empty element.
                Dictionary<string, string> filter = GetSubscribeForm(form);
                if (filter != null)
                {
                    element.Add(new XElement(XmlConst.XML_WORKSPACE_FORM_DICT_FILTER, filter.Select(f => new XElement(f.Key, f.Value ?? ""))));
                }
                // Forms are appended in GetListOpenForm's order, which is the order their elements
                // appear in the file.
                workspace.Add(element);
            }
            return workspace;
        }

        /// <summary>
        /// Worked example: a form 300 pixels from the left of a 1200-pixel area gives 25, and a
        /// 400-pixel width gives 33.3333, since the format keeps at most four decimals and drops
        /// trailing zeros. The decimal separator is the current culture's.
        /// </summary>
        private static string Percent(int value, double total)
        {
            return (value * 100.0 / total).ToString("0.####", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Saving replaces any earlier file for the same user and name; the previous content is not
        /// kept.
        /// </summary>
        internal void SaveWorkspace(string name)
        {
            string path = this.GetWorkspacePath(name);
            // Creates the Workspace folder on first save; CreateDirectory does nothing when the
            // folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Errors while building the XML, such as an invalid filter key, or while writing, such
            // as a read-only file, propagate out of the calling menu handler uncaught.
            this.GetWorkspaceXElement().Save(path);
            AppLogger.Instance.AddLog("INFO-Application", "Workspace " + name + " saved to " + path);
        }

        /// <summary>
        /// Opens the workspace as it was saved; HOME, PERSONAL and MONITORING have a layout of
        /// their own until they are saved, the others start empty.
        /// </summary>
        internal void OpenWorkspace(string name)
        {
            string path = this.GetWorkspacePath(name);
            // A saved file takes precedence over the built-in layouts, including for HOME,
            // PERSONAL and MONITORING.
            if (System.IO.File.Exists(path))
            {
                // Called before the saved layout is loaded, as it is before the desktop is cleared
                // in the default branch below.
                this.SaveStockOnWidget1();
                // XElement.Load throws on malformed XML and nothing here catches it, so a damaged
                // workspace file surfaces as an exception from the click.
                this.LoadWorkSpaceFromXElement(XElement.Load(path));
                return;
            }
            // With no file, the first three names reuse the built-in workspace buttons, passing
            // this form and empty event data the way a button click would.
            switch (name)
            {
                case WORKSPACE_HOME:
                    this.btnWorkspace1_Click(this, EventArgs.Empty);
                    break;
                case WORKSPACE_PERSONAL:
                    this.btnWorkspace2_Click(this, EventArgs.Empty);
                    break;
                case WORKSPACE_MONITORING:
                    this.btnWorkspace3_Click(this, EventArgs.Empty);
                    break;
                // Any other name, whether TRADING, ANALYSIS, FOCUS, TRANSACTION or an unknown one,
                // ends in an empty desktop with all child forms closed.
                default:
                    this.SaveStockOnWidget1();
                    this.CloseAllChildForm();
                    break;
            }
        }

        /// <summary>
        /// The open and save items below map one to one onto workspace names. Several items share a
        /// name, so a layout saved from one item is the layout the others open.
        /// </summary>
        private void menuOpenDefWorkspace_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_HOME);
        }

        private void menuOpenWorkspace1_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_PERSONAL);
        }

        private void menuOpenWorkspace2_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_MONITORING);
        }

        private void menuOpenWorkspace3_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_TRADING);
        }

        private void menuOpenWorkspace4_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_ANALYSIS);
        }

        private void menuOpenWorkspace5_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_FOCUS);
        }

        /// <summary>
        /// The File menu saves write the same files the workspace buttons read, so saving HOME here
        /// replaces the built-in HOME layout from then on.
        /// </summary>
        private void menuFileSaveHome_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_HOME);
        }

        private void menuFileSavePersonal_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_PERSONAL);
        }

        private void menuFileSaveMonitoring_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_MONITORING);
        }

        private void menuFileSaveTrading_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_TRADING);
        }

        private void menuFileSaveAnalysis_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_ANALYSIS);
        }

        private void menuFileSaveFocus_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_FOCUS);
        }

        /// <summary>
        /// These three saves repeat File menu saves and write the same per-user files.
        /// </summary>
        private void menuSaveDefWorkspace_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_HOME);
        }

        private void menuSaveWorkspace4_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_ANALYSIS);
        }

        private void menuSaveWorkspace5_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_FOCUS);
        }

        /// <summary>
        /// Opens a saved workspace file the user picks.
        /// </summary>
        private void menuOpenWorkspace_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The using block disposes the dialog after use.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Workspace (*.xml)|*.xml";
                // Starts in the Workspace folder, taken from the HOME path so it follows the same
                // BINARY_PATH. The filter shows every XML file there, whichever user saved it.
                dialog.InitialDirectory = Path.GetDirectoryName(this.GetWorkspacePath(WORKSPACE_HOME));
                // Cancel leaves the desktop untouched; the widget save and the load happen only on
                // OK.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SaveStockOnWidget1();
                    // The picked file is loaded as it is. Its name plays no part here, and no
                    // built-in layout is used as a fallback.
                    this.LoadWorkSpaceFromXElement(XElement.Load(dialog.FileName));
                }
            }
        }

        /// <summary>
        /// The toolstrip items mirror the ribbon items: this save and loadWorkspace4 use ANALYSIS,
        /// while toolStripMenuItem40 and loadWorkspace5 use FOCUS.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_ANALYSIS);
        }

        private void loadWorkspace4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_ANALYSIS);
        }

        private void toolStripMenuItem40_Click(object sender, EventArgs e)
        {
            this.SaveWorkspace(WORKSPACE_FOCUS);
        }

        private void loadWorkspace5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_FOCUS);
        }

        #endregion

        #region File menu

        private void menuChangePassword_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Password and PIN changes reuse the toolstrip handlers, forwarding the sender and
            // event arguments unchanged.
            this.loginToolStripMenuItem_Click(sender, e);
        }

        private void menuChangePIN_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.tradingToolStripMenuItem_Click(sender, e);
        }

        private void menuPreferences_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Preferences has a fixed limit of 1, under the key whose parameter part is empty.
            this.OpenForm(typeof(FrmPreferences), null, 1);
        }

        private void menuShortcut_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The shortcut list uses a null-parameter list, so every item opening FrmShortcutKey
            // counts against C_MAX_FORM_SHORTCUT.
            this.OpenForm(typeof(FrmShortcutKey), null, C_MAX_FORM_SHORTCUT);
        }

        private void menuCloseAll_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CloseAllChildForm();
        }

        private void menuLogout_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.LogOut();
        }

        private void menuExit_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ExitApplication();
        }

        #endregion

        #region Transaction menus

        private void menuLoginPin2_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The R and O variants of the PIN2 login and logout items all forward to the same two
            // toolstrip handlers, so both menu layouts behave alike.
            this.pin2ToolStripMenuItem_Click(sender, e);
        }

        private void mnuLogoutPin2_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.logoutPin2ToolStripMenuItem_Click(sender, e);
        }

        private void menuLoginPin2_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.pin2ToolStripMenuItem_Click(sender, e);
        }

        private void mnuLogoutPin2_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.logoutPin2ToolStripMenuItem_Click(sender, e);
        }

        private void mnuBuy_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The buy item passes 1 and the sell item passes 2, both with an empty string as the
            // second argument; the RT toolbar buttons pass the same values.
            this.OpenRegularOrderBuysSell_RM(1, "");
        }

        private void mnuSell_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenRegularOrderBuysSell_RM(2, "");
        }

        private void mnuAmendRegular_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrderAmend));
        }

        private void mnuWithdraw_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty string list is handed to ShowFormOrderWithdrawList, and the RT toolbar
            // withdraw button does the same.
            this.ShowFormOrderWithdrawList(new List<string>());
        }

        private void menuMarketOrderBuy_RM_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void menuMarketOrderSell_RM_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void mnuNegdealBuy_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Buy and sell share FrmNegDealInput and differ only in the parameter, 1 or 2. Because
            // they go through the two-argument overload, they are not counted per parameter.
            this.OpenForm(typeof(FrmNegDealInput), 1);
        }

        private void mnuNegdealSell_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmNegDealInput), 2);
        }

        private void mnuAdvBuy_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Advertising orders follow the same pattern: 1 for buy, 2 for sell, on one form
            // class.
            this.OpenForm(typeof(FrmAdvertisingOrder), 1);
        }

        private void mnuAdvSell_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmAdvertisingOrder), 2);
        }

        private void mnuOrderList_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The returned form is kept in formOrderList. The cast throws InvalidCastException if
            // a form of another type comes back; a null result stays null.
            this.formOrderList = (FrmOrderList)this.OpenForm(typeof(FrmOrderList));
        }

        private void mnuNegdealList_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike OpenForm, this call passes -2 for GetFormStart's first two numeric arguments;
            // the RT toolbar negotiation list button uses the same values.
            this.GetFormStart(typeof(FrmNegotiationList), null, -2, -2, true, -1, -1);
        }

        private void mnuTradeList_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every handler that opens FrmTradeList overwrites formTradeList with the form it gets
            // back, whether it comes from the ribbon or from either toolbar.
            this.formTradeList = (FrmTradeList)this.OpenForm(typeof(FrmTradeList));
        }

        private void mnuPortfolio_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ShowFormPortfolio_RM();
        }

        private void mnuLimitTrading_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmLimit));
        }

        private void menuTransBuy_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FrmRegularOrder_OL serves buy, sell, amend and withdraw with the parameters 1, 2, 3
            // and 4, and the OLT toolbar buttons pass the same values.
            this.OpenForm(typeof(FrmRegularOrder_OL), 1);
        }

        private void menuTransSell_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrder_OL), 2);
        }

        private void menuTransAmend_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrder_OL), 3);
        }

        private void menuTransWithdraw_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrder_OL), 4);
        }

        private void menuTransOrderList_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmOrderList_OLT));
        }

        private void menuTransTradeList_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.formTradeList = (FrmTradeList)this.OpenForm(typeof(FrmTradeList));
        }

        private void menuTransNetSummary_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The net summary form is kept in frmTradeListPortfolioOLT. As with the other stored
            // forms, a form of another type would make the cast throw.
            this.frmTradeListPortfolioOLT = (FrmTradeList_Portfolio_OLT)this.OpenForm(typeof(FrmTradeList_Portfolio_OLT));
        }

        private void menuTransPortfolio_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmPortfolio_OLT));
        }

        private void menuCashDeposit_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmCashDepositConfirmation));
        }

        private void menuCashWithdrawal_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cash withdrawal goes through a null-parameter list, so all its menu items share the
            // C_MAX_FORM_CASH_WITHDRAWAL limit.
            this.OpenForm(typeof(FrmCashWithdrawal), null, C_MAX_FORM_CASH_WITHDRAWAL);
        }

        private void menuCashWithdrawalList_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmCashWithdrawalList));
        }

        #endregion

        #region Report menus

        private void menuReportListOfOrder_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The report type enum is passed as an int, so the list key ends in that number's
            // text. The O and R items and the RT toolbar button that open the same report type
            // share one list and one limit.
            this.OpenForm(typeof(FrmReportFile), (int)FileReportRequestField.EReportType.RPT_DAFTAR_PESANAN, C_MAX_FORM_REPORT_LISTOFORDER);
        }

        private void menuListOfExecute_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmReportFile), (int)FileReportRequestField.EReportType.RPT_TRADE_LIST, C_MAX_FORM_REPORT_LISTOFEXECUTED);
        }

        private void menuReport_ListofOrder_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmReportFile), (int)FileReportRequestField.EReportType.RPT_DAFTAR_PESANAN, C_MAX_FORM_REPORT_LISTOFORDER);
        }

        private void menuReport_ListofExecuted_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmReportFile), (int)FileReportRequestField.EReportType.RPT_TRADE_LIST, C_MAX_FORM_REPORT_LISTOFEXECUTED);
        }

        private void menuReport_ClientStockPosition_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The two client position reports use the parameters cspr and scpr, which gives each
            // its own list and limit within one form class.
            this.OpenForm(typeof(FrmClientPosition), "cspr", C_MAX_FORM_REPORT_LISTCLIENTSTOCKPOSITION);
        }

        private void menuReport_ClientSharePosition_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmClientPosition), "scpr", C_MAX_FORM_REPORT_LISTCLIENTSHAREPOSITION);
        }

        private void menuReport_ClientMarginRatio_R_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The margin ratio and top client windows are kept in fields of FrmMain after opening,
            // with the same cast rule as formOrderList.
            this.formClientMarginRatio = (FrmListofClientMarginRatio)this.OpenForm(typeof(FrmListofClientMarginRatio));
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.frmTopClient = (FrmTopClients)this.OpenForm(typeof(FrmTopClients));
        }

        /// <summary>
        /// The notation list has no limit of its own and keeps to the remark lists' one window.
        /// </summary>
        private void menuRemarks2_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.NOTATION, C_MAX_FORM_REMARKINFO_MARGINABLE);
        }

        private void menuSuspendStock_RT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The suspend items here, in the Quotes menu and under OLT all pass
            // FrmStockWarning.SUSPEND with C_MAX_FORM_SUSPEND_STOCK, so together they count
            // against one list.
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.SUSPEND, C_MAX_FORM_SUSPEND_STOCK);
        }

        private void menuWatchlistStock_RT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Four handlers, including the board item menuByBoardX_O, open the watchlist with the
            // same parameter and limit and so share one list.
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.WATCHLIST, C_MAX_FORM_WATCHLIST_STOCK);
        }

        private void menuAccelerationBoard_OLT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ABX is opened from four items here: this one, the sector ACX item, the board
            // accelerator item and the stock warning accelerator item. All of them share one key
            // and C_MAX_FORM_FIXEDLIST.
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.ABX, C_MAX_FORM_FIXEDLIST);
        }

        #endregion

        #region Order and Trade menus

        private void menuOrderOrderBook_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Order and trade windows use the plain overload and get no paramFormLists entry.
            this.OpenForm(typeof(FrmBidOffer));
        }

        private void menuTimeOrderBid_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmTimeOrderBidAll));
        }

        private void menuTimeOrderOffer_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmTimeOrderOfferAll));
        }

        private void menuOrderTracking_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmOrderTracking));
        }

        private void menuNonRegularOrderList_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmNonRegularOrderList));
        }

        private void menuRunningTrade_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmRunningTrade2));
        }

        private void menuDualRunningTrade_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmDualRunningTrade));
        }

        private void menuStockTrade_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmTradeDone));
        }

        private void menuTradeBook_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmTradeBook));
        }

        private void menuStockBrokerSummary_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmBrokerBook));
        }

        private void menuStockSummary_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockTransactionAnalysis));
        }

        private void menuBrokerSummary_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmBrokerTransactionAnalysis));
        }

        private void menuTradingSummary_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Trading summary is the one window in this region with a limit of its own, through a
            // null-parameter list.
            this.OpenForm(typeof(FrmTradingSummary), null, C_MAX_FORM_TRADINGSUMMARY);
        }

        #endregion

        #region Quotes menu

        private void menuStockInterest_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmFavoriteStock));
        }

        private void menuSectoralIndices_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmSectorIndex));
        }

        private void menuIndicesTick_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmIndecesTick));
        }

        private void menuQuotesWarrant_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every stock list by group is FrmStockListByGroup with an index code. Each code has
            // its own list, all bounded by C_MAX_FORM_FIXEDLIST, so open warrant windows do not
            // use up the room for rights windows.
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.WARRANT, C_MAX_FORM_FIXEDLIST);
        }

        private void menuQuotesRight_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.RIGHT, C_MAX_FORM_FIXEDLIST);
        }

        private void menuRegionalIndices_OItemClick(object sender, ItemClickEventArgs e)
        {
            // Regional indices use a null-parameter list limited by C_MAX_FORM_REGIONAL_INDEX.
            this.OpenForm(typeof(FrmRegionalIndex), null, C_MAX_FORM_REGIONAL_INDEX);
        }

        private void menuQuotesCurrency_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmCurrency));
        }

        private void menuCorporateAction_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmCorporateAction));
        }

        private void menuQuoAgriculture_Click(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.AGRICULTURE, C_MAX_FORM_FIXEDLIST);
        }

        private void menuQuoBasicIndustry_Click(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.BASIC_INDUSTRY_CHEMICALS, C_MAX_FORM_FIXEDLIST);
        }

        private void menuQuoConsumer_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoFinance_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoInfrastructure_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoManufacture_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoMining_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoMiscellaneousIndustry_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoProperty_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoTrade_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoJII_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoLQ45_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuQuoMBX_Click(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
        }

        private void menuSectorComposite_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.COMPOSITE_INDEX, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorConsumer_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.CONSUMER_GOODS, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorFinance_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.FINANCE, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorInfrastructure_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.INFRASTRUCTURE_UTIL_TRANSPORTATION, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorManufacture_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.MANUFACTURE, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorMining_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.MINING, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorMiscellaneousIndustry_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.MISCELLANEOUS_INDUSTRY, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorProperty_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.PROPERTY_CONSTRUCTION, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorTrade_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.TRADE_AND_SERVICE, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorBisnis27_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.BISNIS_27, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorDBX_OItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void menuSectorJIslamicIndex_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.JAKARTA_ISLAMIC_INDEX, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorKompas100_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.KOMPAS100, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorLQ45_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.LQ45, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorMBX_OItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void menuSectorACX_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.ABX, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorPefindo25_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.PEFINDO25, C_MAX_FORM_FIXEDLIST);
        }

        private void menuSectorSriKehati_OItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.SRI_KEHATI, C_MAX_FORM_FIXEDLIST);
        }

        private void mnuQuoteStockByGroupMarginableStock_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This item and menuMarginableStock_O pass the same parameter and limit and so share
            // one list. The notation items reuse this limit constant under their own parameter,
            // which gives them a separate list with the same bound.
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.MARGINABLE, C_MAX_FORM_REMARKINFO_MARGINABLE);
        }

        private void menuIDXBasic_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_BASIC, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXCyclicals_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_CONSUMER_CYCLICALS, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXEnergy_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_ENERGY, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXFinancials_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_FINANCIALS, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXHealth_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_HEALTHCARE, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXIndustry_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_INDUSTRIALS, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXInfra_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_INFRASTRUCTURES, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXNonCyc_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_CONSUMER_NON_CYCLICALS, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_PROPERTIES_REAL_ESTATE, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXTechno_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_TECHNOLOGRY, C_MAX_FORM_FIXEDLIST);
        }

        private void menuIDXTrans_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.IDX_TRANSPORTATION_LOGISTIC, C_MAX_FORM_FIXEDLIST);
        }

        private void menuByBoardMBX_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The main and development board items pass their own index codes, while the
            // accelerator board item reuses ABX.
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.MAIN_BOARD_INDEX, C_MAX_FORM_FIXEDLIST);
        }

        private void menuByBoardDBX_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.DEVELOPMENT_BOARD_INDEX, C_MAX_FORM_FIXEDLIST);
        }

        private void menuByBoardACCEL_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.ABX, C_MAX_FORM_FIXEDLIST);
        }

        private void menuByBoardX_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.WATCHLIST, C_MAX_FORM_WATCHLIST_STOCK);
        }

        private void mnuStockWarningWatchlist_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.WATCHLIST, C_MAX_FORM_WATCHLIST_STOCK);
        }

        private void mnuStockWarningSpecialNotation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.NOTATION, C_MAX_FORM_REMARKINFO_MARGINABLE);
        }

        private void mnuStockWarningStkSuspend_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.SUSPEND, C_MAX_FORM_SUSPEND_STOCK);
        }

        private void mnuStockWarningAccel_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockListByGroup), MsgConst.IndexCodeList.ABX, C_MAX_FORM_FIXEDLIST);
        }

        #endregion

        #region Ranking, History, Analysis and Help menus

        private void menuStockRanking_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Stock and broker rankings use null-parameter lists, each form type with its own
            // limit.
            this.OpenForm(typeof(FrmStockRank), null, C_MAX_FORM_STOCKRANK);
        }

        private void menuBrokerRanking_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmBrokerRank), null, C_MAX_FORM_BROKERRANK);
        }

        private void HistoricalIndex_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FrmHistorical serves several historical views keyed by short strings, and each
            // string gets its own list and limit constant.
            this.OpenForm(typeof(FrmHistorical), "hidx", C_MAX_FORM_HIST_INDEX);
        }

        private void HistoricalStock_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmHistorical), "hstd", C_MAX_FORM_HIST_STOCK);
        }

        private void HistoricalBrokerRank_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmHistorical), "hbrk", C_MAX_FORM_HIST_BROKER_RANK);
        }

        private void HistoricalStockRank_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmHistorical), "hsrk", C_MAX_FORM_HIST_STOCK_RANK);
        }

        private void HistoricalBrokerTrans_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmHistorical), "hbta", C_MAX_FORM_HIST_BROKER_TRANS);
        }

        private void HistoricalStockTrans_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmHistorical), "hsta", C_MAX_FORM_HIST_STOCK_TRANS);
        }

        private void historicalTradingSummary_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This handler and menuTradingSummaryHistorical_O pass the same string and limit, so
            // they share one list.
            this.OpenForm(typeof(FrmHistorical), "htrs", C_MAX_FORM_TRADINGSUMMARYHISTORICAL);
        }

        private void menuTradingSummaryHistorical_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmHistorical), "htrs", C_MAX_FORM_TRADINGSUMMARYHISTORICAL);
        }

        private void menuDailyReport_O_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void menuHistoricalChart_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmChartHistoricalStock));
        }

        private void menuDailyChart_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmChartStockIntraday));
        }

        private void menuIdxNews_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmMarketNews));
        }

        private void menuIQPlusNews_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmIQPlusNews));
        }

        private void menuDailyNews_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmBrokerNews));
        }

        private void menuResearch_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmResearch));
        }

        private void menuCompanyProfile_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The company profile goes through ShowFormGeneralInfo with a link type rather than
            // through OpenForm.
            this.ShowFormGeneralInfo(LinkTypeURL.CompanyProfile);
        }

        /// <summary>
        /// IPO shows its items, the stock lists of the designer's Stock Information menu, at the pointer.
        /// </summary>
        private void menuIPO_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new popup is built on every click. The bar manager is set before the links are
            // copied, which ties the popup to the same manager as the main menus.
            PopupMenu menu = new PopupMenu();
            menu.Manager = this.barManager1;
            // Copies the link list of menuRemarkInfo_O, so items added to that menu in the
            // designer also appear here.
            menu.LinksPersistInfo.AddRange(this.menuRemarkInfo_O.LinksPersistInfo);
            // Control.MousePosition is in screen coordinates, so the popup appears under the
            // pointer wherever the click came from.
            menu.ShowPopup(Control.MousePosition);
        }

        private void menuMarginableStock_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.MARGINABLE, C_MAX_FORM_REMARKINFO_MARGINABLE);
        }

        private void menuUnmarginableStock_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unmarginable has its own parameter and limit constant, separate from marginable.
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.UNMARGINABLE, C_MAX_FORM_REMARKINFO_UNMARGINABLE);
        }

        private void menuSuspendStock_OLT_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.SUSPEND, C_MAX_FORM_SUSPEND_STOCK);
        }

        private void menuWatchlistStock_OLT_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmStockWarning), FrmStockWarning.WATCHLIST, C_MAX_FORM_WATCHLIST_STOCK);
        }

        private void menuManual_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The guide is looked for beside the program in BINARY_PATH, under the name in
            // AppConst.USER_GUIDE_FILE.
            string path = Path.Combine(GlobalVariable.BINARY_PATH, AppConst.USER_GUIDE_FILE);
            // A missing file produces an informational message before Process.Start is tried.
            if (!System.IO.File.Exists(path))
            {
                MessageBox.Show("The user guide (" + AppConst.USER_GUIDE_FILE + ") is not installed.", "Manual Book", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Process.Start with a file path opens the file in the program associated with its
                // extension. This can still fail, for example when no program is associated, which
                // is what the catch handles.
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception ex)
            {
                // The failure is logged with the exception message, and the user is shown only the
                // path.
                AppLogger.Instance.AddLog("ERROR-Application", "Manual " + path + " : " + ex.Message);
                MessageBox.Show("The user guide can't be opened: " + path, "Manual Book", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuAbout_O_ItemClick(object sender, ItemClickEventArgs e)
        {
            // About uses a null-parameter list bounded by C_MAX_FORM_ABOUT.
            this.OpenForm(typeof(FrmAbout), null, C_MAX_FORM_ABOUT);
        }

        private void manuAboutBandwith_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenForm(typeof(FrmBandwidth));
        }

        #endregion

        #region Toolbars

        private void btnToolbarBuy_Click(object sender, EventArgs e)
        {
            // The OLT toolbar buttons repeat the Transaction menu's calls, parameters included.
            this.OpenForm(typeof(FrmRegularOrder_OL), 1);
        }

        private void btnToolbarSell_OLT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrder_OL), 2);
        }

        private void btnToolbarAmend_OLT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrder_OL), 3);
        }

        private void btnToolbarWithdraw_OLT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrder_OL), 4);
        }

        private void btnToolbarOrderList_OLT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmOrderList_OLT));
        }

        private void btnToolbarTradeList_OLT_Click(object sender, EventArgs e)
        {
            this.formTradeList = (FrmTradeList)this.OpenForm(typeof(FrmTradeList));
        }

        private void btnToolbarPortfolio_OLT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmPortfolio_OLT));
        }

        /// <summary>
        /// The workspace buttons go through OpenWorkspace, so for the first three names a saved
        /// file also replaces the built-in layout.
        /// </summary>
        private void btnToolbarW1_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_HOME);
        }

        private void btnToolbarW2_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_PERSONAL);
        }

        private void btnToolbarW3_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_MONITORING);
        }

        private void btnToolbarW4_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_TRADING);
        }

        private void btnToolbarWAnalysis_OLT_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_ANALYSIS);
        }

        private void btnToolbarWFocus_OLT_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_FOCUS);
        }

        private void btnToolbarWTransaction_OLT_Click(object sender, EventArgs e)
        {
            // TRANSACTION has no built-in layout, so with no saved file this button clears the
            // desktop.
            this.OpenWorkspace(WORKSPACE_TRANSACTION);
        }

        private void btnToolbarHistChart_OLT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmChartHistoricalStock));
        }

        private void btnToolbarBuy_RT_Click(object sender, EventArgs e)
        {
            // The RT toolbar repeats the R menu calls: 1 and 2 with an empty string for buy and
            // sell.
            this.OpenRegularOrderBuysSell_RM(1, "");
        }

        private void btnToolbarSell_RT_Click(object sender, EventArgs e)
        {
            this.OpenRegularOrderBuysSell_RM(2, "");
        }

        private void btnToolbarAmend_RT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmRegularOrderAmend));
        }

        private void btnToolbarWithdraw_RT_Click(object sender, EventArgs e)
        {
            this.ShowFormOrderWithdrawList(new List<string>());
        }

        private void btnToolbarOrderList_RT_Click(object sender, EventArgs e)
        {
            this.formOrderList = (FrmOrderList)this.OpenForm(typeof(FrmOrderList));
        }

        private void btnToolbarTradeList_RT_Click(object sender, EventArgs e)
        {
            this.formTradeList = (FrmTradeList)this.OpenForm(typeof(FrmTradeList));
        }

        private void btnToolbarPortfolio_RT_Click(object sender, EventArgs e)
        {
            // The RT portfolio button forwards to btnPortfolio_Click, while the R menu item calls
            // ShowFormPortfolio_RM.
            this.btnPortfolio_Click(sender, e);
        }

        private void btnToolbarReportLOE_RT_Click(object sender, EventArgs e)
        {
            // Shares the executed-list key and limit with the two report menu items for the same
            // report type.
            this.OpenForm(typeof(FrmReportFile), (int)FileReportRequestField.EReportType.RPT_TRADE_LIST, C_MAX_FORM_REPORT_LISTOFEXECUTED);
        }

        private void btnToolbarBuyNego_RT_Click(object sender, EventArgs e)
        {
            this.OpenForm(typeof(FrmNegDealInput), 1);
        }

        private void btnToolbarSellNego_RT_Click(object sender, EventArgs e)
        {
            // Sell forwards to btnNGInput_Click, while buy opens FrmNegDealInput with 1 directly.
            this.btnNGInput_Click(sender, e);
        }

        private void btnToolbarNegoList_RT_Click(object sender, EventArgs e)
        {
            // Same arguments as mnuNegdealList_R, including the -2 values.
            this.GetFormStart(typeof(FrmNegotiationList), null, -2, -2, true, -1, -1);
        }

        private void btnToolbarWHome_RT_Click(object sender, EventArgs e)
        {
            this.OpenWorkspace(WORKSPACE_HOME);
        }

        private void separatorControl1_Click(object sender, EventArgs e)
        {
        }

        private void panelToolbar_Paint(object sender, PaintEventArgs e)
        {
        }

        private void flowLayoutPanel_OLT_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The hidden stock box beside the clock: a double click opens the chart of its stock.
        /// </summary>
        private void txtStockLink_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void txtStockLink_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The box's text, possibly empty, is passed as the chart's parameter through the
            // two-argument overload, so these charts are not counted per stock.
            this.OpenForm(typeof(FrmChartHistoricalStock), this.txtStockLink.Text);
        }

        #endregion
    }
}
