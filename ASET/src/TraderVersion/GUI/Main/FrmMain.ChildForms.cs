using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using JalsaNor.Code.Config;
using JalsaNor.Code.Utility;
using SyreFen.GUI.News.BrokerNews;
using SyreFen.GUI.News.IQPlusNews;
using SyreFen.GUI.Quotes.Currency;
using SyreFen.GUI.Quotes.IndecesTick;
using SyreFen.GUI.Report;
using SyreFen.GUI.Transaction.Order.OLT;
using SyreFen.GUI.Transaction.Portfolio.OLT;
using SyreFen.GUI.Transaction.Portfolio.RM;
using SyreFen.GUI.Transaction.RegularOrder;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.Link;
using TraderVersion.Code.Data.Pin2;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.GUI.Chart;
using TraderVersion.GUI.File.ChangePassword;
using TraderVersion.GUI.Help.Bandwidth;
using TraderVersion.GUI.Index;
using TraderVersion.GUI.News.MarketNews;
using TraderVersion.GUI.News.Notification;
using TraderVersion.GUI.News.Research;
using TraderVersion.GUI.Order.BestQuote;
using TraderVersion.GUI.Order.BidOffer;
using TraderVersion.GUI.Order.NonRegularOrder;
using TraderVersion.GUI.Order.OrderTracking;
using TraderVersion.GUI.Order.TimeOrderBid;
using TraderVersion.GUI.Order.TradeDone;
using TraderVersion.GUI.Other;
using TraderVersion.GUI.Pin2;
using TraderVersion.GUI.Quotes.CorporateAction;
using TraderVersion.GUI.Quotes.FavoriteStock;
using TraderVersion.GUI.Trade;
using TraderVersion.GUI.Trade.RunningTrade;
using TraderVersion.GUI.Transaction.AdvertisingOrder;
using TraderVersion.GUI.Transaction.ApprovalList;
using TraderVersion.GUI.Transaction.CashManagement;
using TraderVersion.GUI.Transaction.CashManagement.CashWithdrawal;
using TraderVersion.GUI.Transaction.Limit;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Confirm;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Input;
using TraderVersion.GUI.Transaction.Negotiation;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.Portfolio;
using TraderVersion.GUI.Transaction.RegularOrder;
using TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend;
using TraderVersion.GUI.Transaction.RuleOrder;
using TraderVersion.GUI.Transaction.Trade;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.GUI.Main
{
    /// <summary>
    /// The main window's start and its child forms: the app type's menus and toolbar, opening a
    /// form as an MDI child within its C_MAX_FORM_* limit, and the forms other windows ask for.
    /// </summary>
    public partial class FrmMain : XtraForm, IGeneralSocket
    {
        /// <summary>
        /// The main window of the session, for forms that open other forms through it.
        /// </summary>
        public static FrmMain main;

        public List<Form> lstFormChangePassword1 = new List<Form>();
        public List<Form> lstFormChangePassword2 = new List<Form>();
        public List<Form> lstFormFavouriteStock = new List<Form>();

        /// <summary>
        /// The HOME workspace's four order book stocks and its favourites group, kept while another
        /// workspace is open.
        /// </summary>
        public List<string> lstStockInWidget1 = new List<string> { "", "", "", "", "" };

        /// <summary>
        /// The open forms of each type and how many of that type may be open at once.
        /// </summary>
        private readonly Dictionary<Type, KeyValuePair<List<Form>, int>> formLists = new Dictionary<Type, KeyValuePair<List<Form>, int>>();

        /// <summary>
        /// The parameter each open form was opened with, saved with the workspace.
        /// </summary>
        private readonly Dictionary<Form, object> formParams = new Dictionary<Form, object>();

        #region Init

        private void InitProperty()
        {
            this.InitCitirixMode();
            this.InitToolList();
            this.InitZoomMenu();
            this.InitOrderStatusDisplay();
            this.InitIQPlusNewsConfig();
            this.InitFormLists();
            this.InitAppTypeView();
            this.Icon = SyreFen.Properties.Resources.Icon;
            GlobalVariable.USER_ID = UserData.Instance.GetUserID();
            ComServerManager.GetSocketControl(enumSocketType.JATS).SetReconnect(true);
            ComServerManager.GetSocketControl(enumSocketType.PUSH).SetReconnect(true);
        }

        private void InitFormLists()
        {
            this.AddFormList(typeof(FrmChgPassword1), this.lstFormChangePassword1, C_MAX_FORM_CHANGE_PASSWORD1);
            this.AddFormList(typeof(FrmChgPassword2), this.lstFormChangePassword2, C_MAX_FORM_CHANGE_PASSWORD2);
            this.AddFormList(typeof(FrmFavoriteStock), this.lstFormFavouriteStock, C_MAX_FORM_FAVOURITE_STOCK);
            this.AddFormList(typeof(FrmPin2Login), new List<Form>(), C_MAX_FORM_LOGIN_PIN2);
            this.AddFormList(typeof(FrmRunningTrade2), new List<Form>(), C_MAX_FORM_RUNNINGTRADE);
            this.AddFormList(typeof(FrmDualRunningTrade), new List<Form>(), C_MAX_FORM_DUAL_RUNNINGTRADE);
            this.AddFormList(typeof(FrmStockTransactionAnalysis), new List<Form>(), C_MAX_FORM_STOCKTRANSANA);
            this.AddFormList(typeof(FrmBrokerTransactionAnalysis), new List<Form>(), C_MAX_FORM_BROKERTRANSANA);
            this.AddFormList(typeof(FrmBidOffer), new List<Form>(), C_MAX_FORM_BIDOFFER);
            this.AddFormList(typeof(FrmTradeDone), new List<Form>(), C_MAX_FORM_TRADEDONE);
            this.AddFormList(typeof(FrmBestQuote), new List<Form>(), C_MAX_FORM_BESTQUOTE);
            this.AddFormList(typeof(FrmOrderTracking), new List<Form>(), C_MAX_FORM_ORDERTRACKING);
            this.AddFormList(typeof(FrmNonRegularOrderList), new List<Form>(), C_MAX_FORM_NON_REGULAR_ORDER_LIST);
            this.AddFormList(typeof(FrmTimeOrderBidAll), new List<Form>(), C_MAX_FORM_BID_ORDER);
            this.AddFormList(typeof(FrmTimeOrderOfferAll), new List<Form>(), C_MAX_FORM_OFFER_ORDER);
            this.AddFormList(typeof(FrmMarketNews), new List<Form>(), C_MAX_FORM_MARKETNEWS);
            this.AddFormList(typeof(FrmBrokerNews), new List<Form>(), C_MAX_FORM_BROKERNEWS);
            this.AddFormList(typeof(FrmIQPlusNews), new List<Form>(), C_MAX_FORM_IQPLUSNEW);
            this.AddFormList(typeof(FrmResearch), new List<Form>(), C_MAX_FORM_RESEARCHNEWS);
            this.AddFormList(typeof(FrmCorporateAction), new List<Form>(), C_MAX_FORM_CORPORATE_ACTION);
            this.AddFormList(typeof(FrmCurrency), new List<Form>(), C_MAX_FORM_CURRENCY);
            this.AddFormList(typeof(FrmSectorIndex), new List<Form>(), C_MAX_FORM_SECTORINDEX);
            this.AddFormList(typeof(FrmIndecesTick), new List<Form>(), C_MAX_FORM_SECTORINDEX);
            this.AddFormList(typeof(FrmRegularOrder_OL), new List<Form>(), C_MAX_FORM_REGULAR_ORDER_OL);
            this.AddFormList(typeof(FrmRegularOrderAmend), new List<Form>(), C_MAX_FORM_REGULAR_ORDER_AMEND);
            this.AddFormList(typeof(FrmRegularOrderRule), new List<Form>(), C_MAX_FORM_REGULAR_ORDER_RULE_BUY);
            this.AddFormList(typeof(FrmNegDealInput), new List<Form>(), C_MAX_FORM_NEGO_DEAL_INPUT_BUY);
            this.AddFormList(typeof(FrmOrderList), new List<Form>(), C_MAX_FORM_ORDER_LIST);
            this.AddFormList(typeof(FrmTradeList), new List<Form>(), C_MAX_FORM_TRADE_LIST);
            this.AddFormList(typeof(FrmAdvertisingOrder), new List<Form>(), C_MAX_FORM_ADV_ORDER_BUY);
            this.AddFormList(typeof(FrmNegotiationList), new List<Form>(), C_MAX_FORM_NEGOTIATION_LIST);
            this.AddFormList(typeof(FrmRuleOrderList), new List<Form>(), C_MAX_FORM_RULE_ORDER_LIST);
            this.AddFormList(typeof(FrmOrderList_OLT), new List<Form>(), C_MAX_FORM_ORDER_LIST_OLT);
            this.AddFormList(typeof(FrmApprovalList), new List<Form>(), C_MAX_FORM_APPROVAL_LIST);
            this.AddFormList(typeof(FrmLimit), new List<Form>(), C_MAX_FORM_LIMIT);
            this.AddFormList(typeof(FrmTopClients), new List<Form>(), C_MAX_FORM_TOP_CLIENT);
            this.AddFormList(typeof(FrmPortfolio), new List<Form>(), C_MAX_FORM_PORTFOLIO);
            this.AddFormList(typeof(FrmPortfolio_RM), new List<Form>(), C_MAX_FORM_PORTFOLIO);
            this.AddFormList(typeof(FrmPortfolio_OLT), new List<Form>(), C_MAX_FORM_PORTFOLIO_OLT);
            this.AddFormList(typeof(FrmCashWithdrawalList), new List<Form>(), C_MAX_FORM_CASH_WITHDRAWAL_LIST);
            this.AddFormList(typeof(FrmCashDepositConfirmation), new List<Form>(), C_MAX_FORM_CASH_DEPOSIT_CONFIRMATION);
            this.AddFormList(typeof(FrmListofClientMarginRatio), new List<Form>(), C_MAX_FORM_REPORT_LISTCLIENTMARGINRATIO);
            this.AddFormList(typeof(FrmChartHistoricalStock), new List<Form>(), C_MAX_FORM_CHART_HISTORICALSTOCK);
            this.AddFormList(typeof(FrmChartStockIntraday), new List<Form>(), C_MAX_FORM_CHART_STOCKINTRADAY);
            this.AddFormList(typeof(FrmBandwidth), new List<Form>(), C_MAX_FORM_ABOUT);
        }

        private void AddFormList(Type formType, List<Form> list, int max)
        {
            this.formLists[formType] = new KeyValuePair<List<Form>, int>(list, max);
        }

        /// <summary>
        /// The online client (OL, DRIVE_THRU) gets the OLT transaction and report menus and
        /// toolbar; the dealer (RT, RADIO_MANDIRI) the _R menus, the RT toolbar and the client
        /// margin alert.
        /// </summary>
        private void InitAppTypeView()
        {
            bool dealer = AppType.AppTypeVersion == ApplicationTypeVersion.RT;
            BarItemVisibility online = dealer ? BarItemVisibility.Never : BarItemVisibility.Always;
            BarItemVisibility rt = dealer ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.menuTransaction_O.Visibility = online;
            this.menuReport_O.Visibility = online;
            this.menuTransaction_R.Visibility = rt;
            this.menuReport_R.Visibility = rt;
            this.flowLayoutPanel_OLT.Visible = !dealer;
            this.flowLayoutPanel_RT.Visible = dealer;
            this.mnuLogoutPin2_O.Enabled = false;
            this.mnuLogoutPin2_R.Enabled = false;
            // The server status labels stand at the right end of the index ticker's row.
            foreach (Label label in new[] { this.lblTsTradingStatus, this.lblJats, this.lblTS, this.lblMIS, this.lblMH })
            {
                label.Parent = this.panel1;
                label.AutoSize = false;
                label.Width = 44;
                label.Dock = DockStyle.Right;
                label.Visible = true;
            }
            this.gridIndexTicker.BringToFront();
        }

        #endregion

        #region Form events

        private void FrmMain_Load(object sender, EventArgs e)
        {
            SocketEvent.Instance.AddEventListener(SocketConnType.General, this);
            this.frmMessage = new FrmListMessageTS();
            this.SocketConnected(enumSocketType.JATS);
            this.SocketConnected(enumSocketType.PUSH);
            this.SocketConnected(enumSocketType.HISTORY);
            this.RequestTickers();
            // The day's orders and trades are kept from here, whichever windows are open.
            FrmOrderList.RequestOrderList();
            FrmTradeList.RequestTradeList();
            this.apiBGWorker.RunWorkerAsync();
            AppLogger.Instance.AddLog("INFO-Application", UserData.Instance.GetUserID() + " - main window opened");
        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            this.bFlagMessageInfo = true;
        }

        private void FrmMain_Deactivate(object sender, EventArgs e)
        {
            this.bFlagMessageInfo = false;
        }

        private void FrmMain_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.SetMdiContainerSize();
            }
        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {
            this.SetMdiContainerSize();
        }

        /// <summary>
        /// The login window stays hidden for the session as the program's first window: closing
        /// it with the main window ends the program. The gateway connections are closed so that
        /// their threads end too.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.isLogout = true;
            this.isDisposed = true;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.General, this);
            AppLogger.Instance.AddLog("INFO-Application", "Application exit...");
            MarketInfoConnection.Instance.Close();
            TransactionConnection.Instance.Close();
            if (this.flogin != null && !this.flogin.IsDisposed)
            {
                this.flogin.Close();
            }
        }

        public void SetFormLoginObject(FrmLogin frmLogin)
        {
            this.flogin = frmLogin;
        }

        #endregion

        #region Child forms

        private MdiClient GetMdiClient()
        {
            return this.Controls.OfType<MdiClient>().FirstOrDefault();
        }

        private void SetMdiContainerSize()
        {
            MdiClient client = this.GetMdiClient();
            if (client != null)
            {
                this.MDI_SIZE_CONTAINER_WIDTH = client.ClientSize.Width;
                this.MDI_SIZE_CONTAINER_HEIGHT = client.ClientSize.Height;
            }
        }

        public int GetPixelByMDIContainerWidthPercent(double percent)
        {
            this.SetMdiContainerSize();
            return (int)Math.Round(this.MDI_SIZE_CONTAINER_WIDTH * percent / 100.0);
        }

        public int GetPixelByMDIContainerHeightPercent(double percent)
        {
            this.SetMdiContainerSize();
            return (int)Math.Round(this.MDI_SIZE_CONTAINER_HEIGHT * percent / 100.0);
        }

        /// <summary>
        /// The open child forms, in the order they were opened.
        /// </summary>
        public List<Form> GetListOpenForm()
        {
            return this.MdiChildren.Where(f => !f.IsDisposed).ToList();
        }

        /// <summary>
        /// Opens a form of the type as an MDI child, within the type's C_MAX_FORM_* limit (10 for
        /// a type without one). top and left below 0, width and height of 0 or less keep the
        /// form's own place and size. Returns the form opened or brought to the front.
        /// </summary>
        public Form GetFormStart(Type formType, object param, int top, int left, bool bMdiChild, int width, int height)
        {
            if (formType == null)
            {
                return null;
            }
            KeyValuePair<List<Form>, int> entry;
            if (!this.formLists.TryGetValue(formType, out entry))
            {
                entry = new KeyValuePair<List<Form>, int>(new List<Form>(), C_MAX_FORM_USUAL);
                this.formLists[formType] = entry;
            }
            return this.StartForm(entry.Key, entry.Value, formType, false, param, top, left, bMdiChild, width, height);
        }

        /// <summary>
        /// Opens a form of the type, or, when list already holds max open forms, brings the last
        /// one to the front, showing param where the form has a SetParam. The form is built with (main window, param) when param is given and
        /// the type has such a constructor, else with (main window) or no argument. bDialog shows
        /// it modal instead of as an MDI child.
        /// </summary>
        public Form StartForm(List<Form> list, int max, Type formType, bool bDialog, object param, int top, int left, bool bMdiChild, int width, int height)
        {
            list.RemoveAll(f => f == null || f.IsDisposed);
            if (list.Count >= max && list.Count > 0)
            {
                Form open = list[list.Count - 1];
                // Asked for with a parameter, the open form shows what it asks, as its constructor does.
                MethodInfo setParam = param is IConvertible ? open.GetType().GetMethod("SetParam") : null;
                if (setParam != null)
                {
                    setParam.Invoke(open, new[] { ConvertParam(param, setParam.GetParameters()[0].ParameterType) });
                    this.formParams[open] = param;
                }
                if (open.WindowState == FormWindowState.Minimized)
                {
                    open.WindowState = FormWindowState.Normal;
                }
                open.Activate();
                open.BringToFront();
                return open;
            }
            Form form = this.CreateForm(formType, param);
            if (form == null)
            {
                return null;
            }
            list.Add(form);
            if (param is IConvertible)
            {
                this.formParams[form] = param;
            }
            form.FormClosed += (sender, e) =>
            {
                list.Remove(form);
                this.formParams.Remove(form);
            };
            if (width > 0 && height > 0)
            {
                form.Size = new Size(width, height);
            }
            if (top >= 0 && left >= 0)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(left, top);
            }
            if (bDialog)
            {
                form.MdiParent = null;
                form.ShowDialog(this);
                return form;
            }
            if (bMdiChild && form.MdiParent == null && !form.Modal)
            {
                form.MdiParent = this;
            }
            form.Show();
            if (top >= 0 && left >= 0)
            {
                form.Location = new Point(left, top);
            }
            form.Activate();
            return form;
        }

        /// <summary>
        /// A form built with (main window, the parameter), or with the items of an object[]
        /// parameter after the main window.
        /// </summary>
        private Form CreateForm(Type formType, object param)
        {
            object[] args = param == null ? new object[0] : param as object[] ?? new[] { param };
            foreach (ConstructorInfo ctor in formType.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                ParameterInfo[] p = ctor.GetParameters();
                if (p.Length == args.Length + 1 && args.Length > 0 && p[0].ParameterType.IsAssignableFrom(typeof(FrmMain)))
                {
                    object[] values = new object[p.Length];
                    values[0] = this;
                    bool fits = true;
                    for (int i = 0; i < args.Length && fits; i++)
                    {
                        values[i + 1] = ConvertParam(args[i], p[i + 1].ParameterType);
                        fits = values[i + 1] != null;
                    }
                    if (fits)
                    {
                        return (Form)ctor.Invoke(values);
                    }
                }
                else if (p.Length == 1 && p[0].ParameterType.IsAssignableFrom(typeof(FrmMain)))
                {
                    return (Form)ctor.Invoke(new object[] { this });
                }
                else if (p.Length == 0)
                {
                    return (Form)ctor.Invoke(new object[0]);
                }
            }
            return null;
        }

        /// <summary>
        /// A parameter as the constructor takes it: a workspace keeps it as text, a menu passes a
        /// number or a text.
        /// </summary>
        private static object ConvertParam(object param, Type type)
        {
            if (type.IsInstanceOfType(param))
            {
                return param;
            }
            try
            {
                return Convert.ChangeType(param, type, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The shared loading overlay asks for a form on behalf of another window.
        /// </summary>
        private void OnInvokeFormTranspatentForm(Type formType, object param)
        {
            this.GetFormStart(formType, param, -1, -1, true, -1, -1);
        }

        /// <summary>
        /// Trading needs PIN2: true when it is entered; otherwise the PIN2 window asks for it and
        /// the answer decides.
        /// </summary>
        private bool CheckForTransactionAllowance()
        {
            if (this.IsPin2Confirmed())
            {
                return true;
            }
            using (FrmPin2Login frmPin2Login = new FrmPin2Login())
            {
                return frmPin2Login.ShowDialog(this) == DialogResult.OK;
            }
        }

        private bool IsPin2Confirmed()
        {
            Pin2LoginRespond pin2 = Pin2Status.Instance.Data;
            return pin2 != null && pin2.GetFieldData().GetStatus() == Pin2LoginRespondField.Pin2LoginStatus.CONFIRM;
        }

        /// <summary>
        /// Opens the dealer's order entry for a side (1 buy, 2 sell), with the stock when one is
        /// given.
        /// </summary>
        private void OpenRegularOrderBuysSell_RM(int side, string stock)
        {
            object param = string.IsNullOrEmpty(stock) ? (object)side : new object[] { side, stock };
            this.GetFormStart(typeof(FrmRegularOrder_OL), param, -1, -1, true, -1, -1);
        }

        private void ShowFormPortfolio_RM()
        {
            this.frmPortfolioRM = (FrmPortfolio_RM)this.GetFormStart(typeof(FrmPortfolio_RM), null, -1, -1, true, -1, -1);
        }

        /// <summary>
        /// Opens the confirmation of the deal chosen in the negotiation list when it waits for
        /// confirmation. Returns false, and opens nothing, when no such deal is chosen.
        /// </summary>
        private bool DoNgConfirm()
        {
            FrmNegotiationList list = this.GetListOpenForm().OfType<FrmNegotiationList>().FirstOrDefault();
            NegDealListRespondField deal = list == null ? null : list.GetSelectedDealToConfirm();
            if (deal == null)
            {
                return false;
            }
            this.GetFormStart(typeof(FrmNegDealConfirm), deal, -1, -1, true, -1, -1);
            return true;
        }

        /// <summary>
        /// The withdrawal list with the given orders already chosen.
        /// </summary>
        public void ShowFormOrderWithdrawList(List<string> listOrderID)
        {
            if (this.formOrderWithdrawList == null || this.formOrderWithdrawList.IsDisposed)
            {
                this.formOrderWithdrawList = new FrmOrderWithdrawList(this);
            }
            this.formOrderWithdrawList.Show();
            this.formOrderWithdrawList.Activate();
        }

        /// <summary>
        /// Opens the page the trading server gave for a kind of link (currency, regional index,
        /// data update, complaints, the notification pages), in the user's browser.
        /// </summary>
        public void ShowFormGeneralInfo(LinkTypeURL type)
        {
            LinkData link = LinkTable.Instance.GetLinkData(type);
            if (link == null || string.IsNullOrEmpty(link.Url))
            {
                MessageBox.Show("No page is given for " + type + ".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Process.Start(link.Url);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.AddLog("ERROR-Application", "ShowFormGeneralInfo " + link.Url + " : " + ex.Message);
                MessageBox.Show(link.Urlname + ": " + link.Url, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Keeps the stocks of the HOME workspace's order books and its favourites group while
        /// HOME is open, so that HOME opens with them again.
        /// </summary>
        private void SaveStockOnWidget1()
        {
            if (!this.bFlagWidget1)
            {
                return;
            }
            List<Form> books = this.GetListOpenForm().Where(f => f is FrmBidOffer).ToList();
            for (int i = 0; i < 4; i++)
            {
                Dictionary<string, string> filter = i < books.Count ? GetSubscribeForm(books[i]) : null;
                string stock;
                this.lstStockInWidget1[i] = filter != null && filter.TryGetValue(XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_STOCK, out stock) ? stock : "";
            }
            FrmFavoriteStock favorite = this.lstFormFavouriteStock.OfType<FrmFavoriteStock>().FirstOrDefault(f => !f.IsDisposed);
            this.lstStockInWidget1[4] = favorite == null ? "" : favorite.GetSelectedGroup();
            this.bFlagWidget1 = false;
        }

        /// <summary>
        /// A form's workspace filter, where the form offers one (GetSubscribeForm); for a form that
        /// takes the filter (SetSubscribeForm), what its filter boxes hold under the keys it reads.
        /// </summary>
        private static Dictionary<string, string> GetSubscribeForm(Form form)
        {
            MethodInfo method = form.GetType().GetMethod("GetSubscribeForm", Type.EmptyTypes);
            if (method == null && form.GetType().GetMethod("SetSubscribeForm") != null)
            {
                Dictionary<string, string> filter = new Dictionary<string, string>();
                foreach (string key in new[] { XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_STOCK, XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_BOARD,
                    XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_BROKER, XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_BUYER, XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_SELLER })
                {
                    // The boxes are txtStock, cboBoard and the like; the dual running trade's left pane is txtStock1.
                    Control box = form.Controls.Find((key == XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_BOARD ? "cbo" : "txt") + key, true)
                        .Concat(form.Controls.Find("txt" + key + "1", true)).FirstOrDefault();
                    if (box != null)
                    {
                        filter[key] = box.Text;
                    }
                }
                return filter;
            }
            return method == null ? null : method.Invoke(form, null) as Dictionary<string, string>;
        }

        #endregion
    }
}
