/*
 * Shows non-regular orders from the market-info connection in a grid inside an MDI parent. On Load
 * the form writes an "l" request, keeps its message reference, and registers with SocketEvent.
 * OnMessage buffers each order reply until a ListIdentityRespond with that reference and status
 * "1" arrives. At that point the background worker posts UpdateList to draw the buffer, an "s"
 * request is written, and listDone switches later replies to one UpdateData call each through
 * BeginInvoke. lstDataFromList, listDone and isDisposed are read by OnMessage, the worker and the
 * UI handlers. Closing writes a "u" request, unregisters, and sets isDisposed so nothing more is
 * posted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Filtering;
using static TraderVersion.Code.Config.AppSetting;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Code.Utililty.Helper;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;
using static TraderVersion.Code.Config.AppConfig;
using SyreFen.Properties;


namespace TraderVersion.GUI.Order.NonRegularOrder
{
    /// <summary>
    /// MDI child window that lists non-regular orders: it asks for the full list once, buffers the
    /// replies, draws them, then applies live updates keyed by order number.
    /// </summary>
    public class FrmNonRegularOrderList : Form, IGeneralSocket
    {
        /// <summary>
        /// Static, so every instance of this window shares one attribute object.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();
        #region Field
        /// <summary>
        /// Its signature matches UpdateList, so that method can be wrapped and passed to
        /// BeginInvoke without arguments.
        /// </summary>
        private delegate void DelNonRegOrderList();
        /// <summary>
        /// Its signature matches UpdateData, so one order can be passed through BeginInvoke's
        /// object array.
        /// </summary>
        private delegate void DelNonRegOrderSubscribe(NonRegularOrderListRespond nonRegOrderRes);

        /// <summary>
        /// A new delegate is assigned here each time the worker posts. The field only holds the
        /// most recent one.
        /// </summary>
        private DelNonRegOrderList delNonRegOrderList;
        private DelNonRegOrderSubscribe delNonRegOrderSubscribe;
        /// <summary>
        /// Kept so that FormUtil.MagnifyFormLocation can place this window relative to its parent.
        /// </summary>
        private Form mdiParent;

        /// <summary>
        /// Filled by the out parameter of the "l" request in Load. OnMessage compares it against
        /// each ListIdentityRespond to tell which reply closes this form's list.
        /// </summary>
        private String lstmsgRef;
        /// <summary>
        /// Reused for the "l", "s" and "u" request strings. Inside ProcessCmdKey, the parameter
        /// named msg hides this field.
        /// </summary>
        private String msg;
        /// <summary>
        /// Set only in FormClosed. OnMessage and the worker's DoWork read it before posting to the
        /// form.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Filled by OnMessage while listDone is false, drained by UpdateList, and cleared on
        /// close.
        /// </summary>
        private List<NonRegularOrderListRespond> lstDataFromList = new List<NonRegularOrderListRespond>();
        /// <summary>
        /// Starts false and is set once in OnMessage. No code in this class sets it back to false.
        /// </summary>
        private bool listDone;
        #endregion
        #region Constructor
        public FrmNonRegularOrderList(Form mdiParent)
        {
            // This must run first, because the following lines style and parent controls that
            // InitializeComponent creates.
            InitializeComponent();
            Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.Black);
            this.mdiParent = mdiParent;
            // Assigning the form's own MdiParent property makes this window a child of the given
            // parent.
            this.MdiParent = this.mdiParent;
            // Runs after the parent is assigned, so the shared attribute object sees the form
            // already placed in its MDI parent.
            formAttribute.ApplyAttributeOnConstructor(this);
        }
        #endregion

        #region Action Forms

        /// <summary>
        /// The columns are styled before the request goes out, and the listener is added at the end
        /// so OnMessage receives the replies.
        /// </summary>
        private void FrmNonRegularOrderList_Load(object sender, EventArgs e)
        {
            //based on column selector
            ColumnSelector colSelect = new ColumnSelector(gridNonRegOrderList);

            //apply column style
            ApplyIGridStyleColumn();
            //send msg
            msg = MarketMessageWrapper.GetRequestMsgNonRegularOrderList("l", "*", out lstmsgRef);
            // The list request is written here, while listDone is still false, so its replies fill
            // the buffer.
            MarketInfoConnection.Instance.WriteSocketData(msg);
            // Time and Board get their text colour directly on the column style, separate from the
            // Price/Vol style.
            this.gridNonRegOrderList.Cols["Time"].CellStyle.ForeColor = ColorConst.GENERAL_DEFAULT_COLOR;
            this.gridNonRegOrderList.Cols["Board"].CellStyle.ForeColor = ColorConst.GENERAL_DEFAULT_COLOR;
            SocketEvent.Instance.AddEventListener(SocketConnType.MarketInfo, this);
        }

        /// <summary>
        /// Builds one iGCellStyle and assigns it to both Price and Vol, so the two columns share
        /// format and alignment.
        /// </summary>
        private void ApplyIGridStyleColumn()
        {
            iGCellStyle cellStylePriceVol = new iGCellStyle();
            // Thousands separators and no decimals, so 1234567.8 shows as 1,234,568 (the separator
            // follows the current culture).
            cellStylePriceVol.FormatString = "{0:n0}";
            cellStylePriceVol.TextAlign = iGContentAlignment.TopRight;
            this.gridNonRegOrderList.Cols["Price"].CellStyle = cellStylePriceVol;
            this.gridNonRegOrderList.Cols["Vol"].CellStyle = cellStylePriceVol;
            // This sets ForeColor through Vol's column, on the style object that was also given to
            // Price.
            this.gridNonRegOrderList.Cols["Vol"].CellStyle.ForeColor = ColorTranslator.FromHtml(ConfigColor.GeneralVolume);
        }

        #endregion

        #region Event Socket
        /// <summary>
        /// Present only to satisfy IGeneralSocket. Connection events need no action here.
        /// </summary>
        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Called through SocketEvent for the MarketInfo connection after Load registers the form.
        /// Message types other than the two checked below pass through unused.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
            {
                return;
            }
            // This is an exact runtime-type comparison, so a subclass of
            // NonRegularOrderListRespond would not match.
            if (data.GetType() == typeof(NonRegularOrderListRespond))
            {
                NonRegularOrderListRespond nonRegularOrderList = (NonRegularOrderListRespond)data;
                // Until the list phase ends, orders are only buffered and not drawn. UpdateList
                // later draws them on the UI thread.
                if (!listDone)
                {
                    lstDataFromList.Add(nonRegularOrderList);
                    return;
                }
                // Once the form has closed, late updates are dropped rather than posted to a
                // closed window.
                if (isDisposed)
                {
                    return;
                }
                // A fresh delegate wraps UpdateData for each order, and the order travels as the
                // single BeginInvoke argument.
                delNonRegOrderSubscribe = new DelNonRegOrderSubscribe(UpdateData);
                // Grid changes are posted to the UI thread through BeginInvoke, never made
                // directly here.
                this.BeginInvoke(delNonRegOrderSubscribe, new object[] { nonRegularOrderList });
            }
            else if (data.GetType() == typeof(ListIdentityRespond))
            {
                ListIdentityRespond li = (ListIdentityRespond)data;
                // Only the reply carrying the reference returned by the "l" request, with status
                // "1", ends the list phase. Any other ListIdentityRespond is ignored.
                if (li.GetMsgRef() == lstmsgRef && li.GetStatus_list() == "1")
                {
                    // DoWork only posts UpdateList to the UI thread, so the buffered orders are
                    // drawn in arrival order there.
                    helperBGWorker.RunWorkerAsync();
                    // The subscribe request uses the overload without an out reference, so no
                    // reply to it is matched by reference.
                    msg = MarketMessageWrapper.GetRequestMsgNonRegularOrderList("s", "*");
                    MarketInfoConnection.Instance.WriteSocketData(msg);
                    // This flag is set after the worker starts and the "s" request is sent. Until
                    // it is set, incoming orders still go to the buffer.
                    listDone = true;
                }
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
            // not used
        }

        public void OnError(object data, SocketConnType sockType)
        {
            //not used
        }
        #endregion

        #region Function

        /// <summary>
        /// Returns the grid index of the first row whose OrderNo cell equals orderNo, or -1. Rows
        /// whose OrderNo cell is still null are skipped.
        /// </summary>
        private int GetIndex(string orderNo)
        {
            // This is a linear scan, so each update costs one pass over all rows.
            for (int i = 0; i < this.gridNonRegOrderList.Rows.Count; i++)
            {
                if (this.gridNonRegOrderList.Rows[i].Cells["OrderNo"].Value != null)
                {
                    // Equals is called on the stored cell value, so the match depends on that
                    // value having the same type and content as the given string.
                    bool isMatch = this.gridNonRegOrderList.Rows[i].Cells["OrderNo"].Value.Equals(orderNo);
                    if (isMatch)
                    {
                        return this.gridNonRegOrderList.Rows[i].Index;
                    }
                }
            }
            // -1 tells UpdateData to append a new row.
            return -1;
        }

        /// <summary>
        /// Runs only on the UI thread, reached either from UpdateList or through BeginInvoke in
        /// OnMessage. For example, with two rows and an unseen order number, GetIndex gives -1, i
        /// becomes 2, a row is added, and "No" shows 3.
        /// </summary>
        private void UpdateData(NonRegularOrderListRespond data)
        {
            // An order already shown is updated in place. An unknown order number gets a new row
            // at the end, so repeated updates never duplicate a row.
            int i = GetIndex(data.GetOrderNo());
            if (i == -1)
            {
                i = this.gridNonRegOrderList.Rows.Count;
                this.gridNonRegOrderList.Rows.Add();
            }

            // Row position plus one, so the third row shows 3. Sorting renumbers these values.
            this.gridNonRegOrderList.Rows[i].Cells["No"].Value = i + 1;
            this.gridNonRegOrderList.Rows[i].Cells["Time"].Value = data.GetTime();
            this.gridNonRegOrderList.Rows[i].Cells["OrderNo"].Value = data.GetOrderNo();
            this.gridNonRegOrderList.Rows[i].Cells["Board"].Value = data.GetBoard();
            this.gridNonRegOrderList.Rows[i].Cells["Code"].Value = data.GetStock();
            this.gridNonRegOrderList.Rows[i].Cells["InvestorType"].Value = data.GetInvestorType();
            this.gridNonRegOrderList.Rows[i].Cells["Price"].Value = data.GetPrice();
            this.gridNonRegOrderList.Rows[i].Cells["Vol"].Value = data.GetVolShare();
            this.gridNonRegOrderList.Rows[i].Cells["BrokerCode"].Value = data.GetBrokerCode();
            // The raw side value is converted by ConverterHelper before display. All other cells
            // take the reply's values as they are.
            this.gridNonRegOrderList.Rows[i].Cells["Side"].Value = ConverterHelper.ConvertToBSType(data.GetSide());

            // The Code and InvestorType cells are styled from their own values in White mode, and
            // this is repeated on every update of the row.
            IGridHelper.SetIGVCellStyleByStock(this.gridNonRegOrderList.Rows[i].Cells["Code"], data.GetStock(), ControlsColor.COLOR_MODE.White);
            IGridHelper.SetIGVCellStyleByInvestor(this.gridNonRegOrderList.Rows[i].Cells["InvestorType"], data.GetInvestorType(), ControlsColor.COLOR_MODE.White);

            // Zero is used as the reference price when no stock summary exists.
            double prevPrice = 0;
            // If there is no summary for this stock and board, the price is coloured against 0.
            if (StockSummaryTable.Instance.GetStockSummary(data.GetStock(), data.GetBoard()) != null)
            {
                // The summary is looked up a second time here instead of reusing the result of the
                // null check.
                prevPrice = StockSummaryTable.Instance.GetStockSummary(data.GetStock(), data.GetBoard()).GetPrevPrice();
            }
            // Price is coloured by comparing the order price with prevPrice.
            IGridHelper.SetIGVCellPositiveColor(this.gridNonRegOrderList.Rows[i].Cells["Price"], prevPrice, data.GetPrice());

            IGridHelper.SetIGVCellStyleByBroker(this.gridNonRegOrderList.Rows[i].Cells["BrokerCode"], data.GetBrokerCode(), ControlsColor.COLOR_MODE.White);
        }

        /// <summary>
        /// The buffer is emptied after drawing, so a second call draws nothing.
        /// </summary>
        private void UpdateList()
        {
            // This runs on the UI thread after listDone is already true, so OnMessage no longer
            // adds to this list.
            for (int i = 0; i < lstDataFromList.Count; i++)
            {
                UpdateData(lstDataFromList[i]);
            }
            lstDataFromList.Clear();
        }

        #endregion

        #region Event
        /// <summary>
        /// DoWork runs on a worker thread, so the buffered list is drawn by posting UpdateList back
        /// to the form's thread.
        /// </summary>
        private void helperBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the form has already closed, nothing is posted. Calling BeginInvoke on a closed
            // form is avoided here.
            if (isDisposed)
            {
                return;
            }
            delNonRegOrderList = new DelNonRegOrderList(UpdateList);
            // BeginInvoke returns without waiting, so DoWork finishes at once and the drawing
            // happens later on the form's thread.
            this.BeginInvoke(delNonRegOrderList);
        }
        /// <summary>
        /// Sends the "u" request and stops listening before the form goes. isDisposed stops any
        /// later posting. Any exception here is ignored so closing always completes.
        /// </summary>
        private void FrmNonRegularOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Any orders still waiting to be drawn are dropped.
                lstDataFromList.Clear();
                msg = MarketMessageWrapper.GetRequestMsgNonRegularOrderList("u", "*");
                // The "u" request is written before the listener is removed, on the same
                // connection the "l" and "s" requests used.
                MarketInfoConnection.Instance.WriteSocketData(msg);
                // After this, SocketEvent no longer calls OnMessage on this form.
                SocketEvent.Instance.RemoveEventListener(SocketConnType.MarketInfo, this);
                isDisposed = true;
                // The closing state is recorded on the same static attribute object that the
                // constructor applied.
                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception) { }
        }

        private void gridNonRegOrderList_AfterContentsSorted(object sender, EventArgs e)
        {
            // The sender is cast with as. The handler is only wired to gridNonRegOrderList in
            // InitializeComponent.
            iGrid igrd = sender as iGrid;
            // Every row is renumbered, not just the rows that moved.
            foreach (iGRow row in igrd.Rows)
            {
                // Column 0 is the "No" column. It is renumbered after a sort so the numbers follow
                // the displayed order.
                row.Cells[0].Value = (int)(row.Index + 1);
            }
        }

        private void FrmNonRegularOrderList_LocationChanged(object sender, EventArgs e)
        {
            // Location is only adjusted while the magnify setting is on.
            if (SettingOrder.FormMagnify)
            {
                // The parent is passed so that FormUtil can work out this window's position
                // against it.
                FormUtil.MagnifyFormLocation(this.mdiParent, this);
            }
        }

        private void FrmNonRegularOrderList_SizeChanged(object sender, EventArgs e)
        {
            // Maximise is not kept. The window goes back to Normal and its docking toggles between
            // Fill and None, so each maximise switches between filling the MDI parent and
            // floating.
            if (this.WindowState == FormWindowState.Maximized)
            {
                // Setting Normal raises SizeChanged again, but WindowState is then no longer
                // Maximized, so the toggle below runs once.
                this.WindowState = FormWindowState.Normal;
                if (this.Dock == DockStyle.None)
                {
                    this.Dock = DockStyle.Fill;
                }
                else if (this.Dock == DockStyle.Fill)
                {
                    this.Dock = DockStyle.None;
                }
            }
        }

        /// <summary>
        /// The msg parameter here is the Windows message, not the request-string field.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the window. Returning true stops the key from reaching other controls.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Disposed
        /// <summary>
        /// Standard designer disposal. It releases components when that container exists, then lets
        /// Form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region WindowsFormDesigner
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private EvteRio.Windows.iGridLib.iGrid gridNonRegOrderList;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol8ColHdrStyle;
        /// <summary>
        /// Started from OnMessage when the list phase ends. Its only handler is
        /// helperBGWorker_DoWork.
        /// </summary>
        private System.ComponentModel.BackgroundWorker helperBGWorker;
        /// <summary>
        /// Attached to gridNonRegOrderList in InitializeComponent to add automatic column filters
        /// to the grid.
        /// </summary>
        private iGAutoFilterManager afmNonRegularOrder;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNonRegOrderListCol9CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNonRegOrderListCol9ColHdrStyle;

        /// <summary>
        /// Builds ten columns whose keys ("No", "Time", "OrderNo" and so on) must match the strings
        /// used in UpdateData, GetIndex and ApplyIGridStyleColumn. "No" must stay first, because
        /// the sort handler writes to cell 0. It also wires the Load, FormClosed, LocationChanged,
        /// SizeChanged, sort and DoWork handlers.
        /// </summary>
        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridNonRegOrderListCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderListCol9CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNonRegOrderListCol9ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNonRegOrderList = new EvteRio.Windows.iGridLib.iGrid();
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.helperBGWorker = new System.ComponentModel.BackgroundWorker();
            this.afmNonRegularOrder = new EvteRio.Windows.iGridLib.Filtering.iGAutoFilterManager();
            ((System.ComponentModel.ISupportInitialize)(this.gridNonRegOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridNonRegOrderListCol3CellStyle
            // 
            this.gridNonRegOrderListCol3CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            // 
            // gridNonRegOrderListCol5CellStyle
            // 
            this.gridNonRegOrderListCol5CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            // 
            // gridNonRegOrderListCol6ColHdrStyle
            // 
            this.gridNonRegOrderListCol6ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridNonRegOrderListCol7ColHdrStyle
            // 
            this.gridNonRegOrderListCol7ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridNonRegOrderList
            // 
            iGColPattern1.CellStyle = this.gridNonRegOrderListCol0CellStyle;
            iGColPattern1.ColHdrStyle = this.gridNonRegOrderListCol0ColHdrStyle;
            iGColPattern1.Key = "No";
            iGColPattern1.MaxWidth = 50;
            iGColPattern1.MinWidth = 30;
            iGColPattern1.Width = 50;
            iGColPattern2.CellStyle = this.gridNonRegOrderListCol1CellStyle;
            iGColPattern2.ColHdrStyle = this.gridNonRegOrderListCol1ColHdrStyle;
            iGColPattern2.Key = "Time";
            iGColPattern2.Text = "Time";
            iGColPattern2.Width = 108;
            iGColPattern3.CellStyle = this.gridNonRegOrderListCol2CellStyle;
            iGColPattern3.ColHdrStyle = this.gridNonRegOrderListCol2ColHdrStyle;
            iGColPattern3.Key = "OrderNo";
            iGColPattern3.Text = "Order #";
            iGColPattern3.Width = 93;
            iGColPattern4.CellStyle = this.gridNonRegOrderListCol3CellStyle;
            iGColPattern4.ColHdrStyle = this.gridNonRegOrderListCol3ColHdrStyle;
            iGColPattern4.Key = "Board";
            iGColPattern4.Text = "Board";
            iGColPattern4.Width = 74;
            iGColPattern5.CellStyle = this.gridNonRegOrderListCol4CellStyle;
            iGColPattern5.ColHdrStyle = this.gridNonRegOrderListCol4ColHdrStyle;
            iGColPattern5.Key = "Code";
            iGColPattern5.Text = "Code";
            iGColPattern5.Width = 99;
            iGColPattern6.CellStyle = this.gridNonRegOrderListCol5CellStyle;
            iGColPattern6.ColHdrStyle = this.gridNonRegOrderListCol5ColHdrStyle;
            iGColPattern6.Key = "InvestorType";
            iGColPattern6.Text = "Inv.";
            iGColPattern6.Width = 63;
            iGColPattern7.CellStyle = this.gridNonRegOrderListCol6CellStyle;
            iGColPattern7.ColHdrStyle = this.gridNonRegOrderListCol6ColHdrStyle;
            iGColPattern7.Key = "Price";
            iGColPattern7.Text = "Price";
            iGColPattern7.Width = 99;
            iGColPattern8.CellStyle = this.gridNonRegOrderListCol7CellStyle;
            iGColPattern8.ColHdrStyle = this.gridNonRegOrderListCol7ColHdrStyle;
            iGColPattern8.Key = "Vol";
            iGColPattern8.Text = "Vol(Shares)";
            iGColPattern8.Width = 100;
            iGColPattern9.CellStyle = this.gridNonRegOrderListCol8CellStyle;
            iGColPattern9.ColHdrStyle = this.gridNonRegOrderListCol8ColHdrStyle;
            iGColPattern9.Key = "BrokerCode";
            iGColPattern9.Text = "BrokerCode";
            iGColPattern9.Width = 100;
            iGColPattern10.CellStyle = this.gridNonRegOrderListCol9CellStyle;
            iGColPattern10.ColHdrStyle = this.gridNonRegOrderListCol9ColHdrStyle;
            iGColPattern10.Key = "Side";
            iGColPattern10.Text = "Side";
            iGColPattern10.Width = 100;
            this.gridNonRegOrderList.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10});
            this.gridNonRegOrderList.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.gridNonRegOrderList.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.gridNonRegOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNonRegOrderList.EnsureVisibleAutoHScroll = false;
            this.gridNonRegOrderList.EnsureVisibleAutoVScroll = false;
            this.gridNonRegOrderList.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Both;
            this.gridNonRegOrderList.Header.Height = 23;
            this.gridNonRegOrderList.HighlightSelCells = false;
            this.gridNonRegOrderList.Location = new System.Drawing.Point(0, 0);
            this.gridNonRegOrderList.Name = "gridNonRegOrderList";
            this.gridNonRegOrderList.ReadOnly = true;
            this.gridNonRegOrderList.Size = new System.Drawing.Size(862, 318);
            this.gridNonRegOrderList.TabIndex = 0;
            this.gridNonRegOrderList.AfterContentsSorted += new System.EventHandler(this.gridNonRegOrderList_AfterContentsSorted);
            // 
            // helperBGWorker
            // 
            this.helperBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.helperBGWorker_DoWork);
            // 
            // afmNonRegularOrder
            // 
            this.afmNonRegularOrder.Grid = this.gridNonRegOrderList;
            // 
            // FrmNonRegularOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 318);
            this.Controls.Add(this.gridNonRegOrderList);
            this.Name = "FrmNonRegularOrderList";
            this.Text = "Non Regular Order List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNonRegularOrderList_FormClosed);
            this.Load += new System.EventHandler(this.FrmNonRegularOrderList_Load);
            this.LocationChanged += new System.EventHandler(this.FrmNonRegularOrderList_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmNonRegularOrderList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridNonRegOrderList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
