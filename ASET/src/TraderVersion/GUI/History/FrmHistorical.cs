/*
 * Lets the user ask the market connection for one kind of history and lists the reply rows in a
 * grid. The command given to the constructor picks an entry from a fixed table. That entry sets
 * the caption, which inputs are visible, the grid columns, how the request is built, how a reply
 * becomes a row, and which reply type is accepted. Show checks the code against the stock or
 * broker master data and sends the request. It also stores the request's reference. Socket replies
 * with that reference are marshalled to the UI thread, where each data reply becomes a row. A
 * list-identity reply with status "1" then writes the row count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Broker;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Message.History.Response;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.History.Response.Object;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.History
{
    /// <summary>
    /// History: the market's past days from the history service (message type 4). One form
    /// serves the menu's items; its parameter, the history command, decides what is asked and
    /// shown: indices (hidx), a stock's days (hstd), broker rank (hbrk), stock rank (hsrk), a
    /// broker's stocks (hbta, Broker Summary), a stock's brokers (hsta, Stock Summary) and the
    /// trading summary by board (htrs).
    /// </summary>
    public partial class FrmHistorical : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Theme used when coloring this form's controls.
        /// </summary>
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        /// <summary>
        /// Signature of ShowReply, used by BeginInvoke to bring a reply onto the UI thread.
        /// </summary>
        private delegate void DelShowReply(MarketMessage data);

        /// <summary>
        /// What one history item asks with and shows. CodeLabel is null where the request covers
        /// every code; Range asks from one date to another, else for one day. The first TextCols
        /// columns are text, the others numbers.
        /// </summary>
        private sealed class Kind
        {
            /// <summary>
            /// Becomes the window caption.
            /// </summary>
            public string Title;
            /// <summary>
            /// Also the code box's label. "Stock" and "Broker" turn on the master-data lookup in
            /// Show, and "Index" fills the box with COMPOSITE.
            /// </summary>
            public string CodeLabel;
            /// <summary>
            /// Shows the board list; kinds without it still pass the board value to Request.
            /// </summary>
            public bool Board;
            /// <summary>
            /// When false, the To date is hidden and From is relabelled "Date :".
            /// </summary>
            public bool Range;
            /// <summary>
            /// Text columns are 80 wide; the rest are 90 wide and use the right-aligned number
            /// style.
            /// </summary>
            public int TextCols;
            /// <summary>
            /// Column headers; their count must equal the length of Row's array, since ShowReply
            /// writes value i into cell i.
            /// </summary>
            public string[] Cols;
            /// <summary>
            /// Compared by exact type in OnMessage, so only this reply type and the list-identity
            /// reply get through.
            /// </summary>
            public Type Reply;
            /// <summary>
            /// Takes code, board, from and to, and returns the message text. The text must start
            /// with its reference and a '|', because Show cuts out the reference before the first
            /// '|'.
            /// </summary>
            public Func<string, string, string, string, string> Request;
            /// <summary>
            /// Casts to the kind's Reply type; OnMessage lets through only that type, so the cast
            /// holds.
            /// </summary>
            public Func<MarketMessage, object[]> Row;
        }

        /// <summary>
        /// Keyed by the menu command. Each Request ignores the arguments its message doesn't take:
        /// hbrk, hsrk and htrs send only the from date, and htrs also ignores the code. Except for
        /// htrs, each wrapper's reference out-parameter is thrown away, because the reference is
        /// read back from the message text. Only htrs formats its date, as yyyy-MM-dd.
        /// </summary>
        private static readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>
        {
            { "hidx", new Kind { Title = "Historical Indices", CodeLabel = "Index", Range = true, TextCols = 2, Reply = typeof(HistIndexRespond),
                Cols = new[] { "Date", "Index", "Open", "High", "Low", "Close", "Change", "Volume", "Value" },
                Request = (code, board, from, to) => { string reference = ""; return MarketMessageWrapper.GetRequestMsgHistIndex(code, from, to, ref reference); },
                Row = m => { HistIndexRespond r = (HistIndexRespond)m; return new object[] { r.GetDate(), r.GetIndexCode(), r.GetOpen(), r.GetHigh(), r.GetLow(),
                    r.GetClose(), r.GetChg(), r.GetVolume(), r.GetValue() }; } } },
            { "hstd", new Kind { Title = "Historical Stock", CodeLabel = "Stock", Board = true, Range = true, TextCols = 1, Reply = typeof(HistStockRespond),
                Cols = new[] { "Date", "Prev", "Open", "High", "Low", "Last", "Change", "%", "Freq", "Volume", "Value" },
                Request = (code, board, from, to) => { string reference = ""; return MarketMessageWrapper.GetRequestMsgHistStock(code, board, from, to, ref reference); },
                Row = m => { HistStockRespond r = (HistStockRespond)m; return new object[] { r.GetDate(), r.GetPrev(), r.GetOpen(), r.GetHigh(), r.GetLow(),
                    r.GetLast(), r.GetChange(), r.GetChangePersen(), r.GetFreq(), r.GetVolume(), r.GetValue() }; } } },
            { "hbrk", new Kind { Title = "Historical Broker Rank", Board = true, TextCols = 3, Reply = typeof(HistBrokerRankRespond),
                Cols = new[] { "Date", "Broker", "Name", "Freq", "Volume", "Value", "Buy Vol", "Buy Val", "Sell Vol", "Sell Val", "Net Val" },
                Request = (code, board, from, to) => { string reference = ""; return MarketMessageWrapper.GetRequestMsgHistBrokerRank(code, board, from, ref reference); },
                Row = m => { HistBrokerRankRespond r = (HistBrokerRankRespond)m; return new object[] { r.GetDate(), r.GetBrokerCode(), r.GetBrokerName(),
                    r.GetTotalFreq(), r.GetTotalVolume(), r.GetTotalValue(), r.GetBuyerVolume(), r.GetBuyerValue(), r.GetSellerVolume(), r.GetSellerValue(),
                    r.GetNettValue() }; } } },
            { "hsrk", new Kind { Title = "Historical Stock Rank", Board = true, TextCols = 3, Reply = typeof(HistStockRankRespond),
                Cols = new[] { "Date", "Stock", "Name", "Prev", "Open", "High", "Low", "Last", "Change", "%", "Freq", "Volume", "Value" },
                Request = (code, board, from, to) => { string reference = ""; return MarketMessageWrapper.GetRequestMsgHistStockRank(code, board, from, ref reference); },
                Row = m => { HistStockRankRespond r = (HistStockRankRespond)m; return new object[] { r.GetDate(), r.GetStock(), r.GetStockName(), r.GetPrev(),
                    r.GetOpen(), r.GetHigh(), r.GetLow(), r.GetLast(), r.GetChange(), r.GetChangePersen(), r.GetFreq(), r.GetVol(), r.GetVal() }; } } },
            { "hbta", new Kind { Title = "Historical Broker Summary", CodeLabel = "Broker", Board = true, Range = true, TextCols = 3, Reply = typeof(HistBrokerTransRespond),
                Cols = new[] { "Date", "Stock", "Name", "Buy Freq", "Buy Vol", "Buy Val", "Buy Avg", "Sell Freq", "Sell Vol", "Sell Val", "Sell Avg", "Net Vol", "Net Val",
                    "Total Vol", "Total Val" },
                Request = (code, board, from, to) => { string reference = ""; return MarketMessageWrapper.GetRequestMsgHistBrokerTrans(code, board, from, to, ref reference); },
                Row = m => { HistBrokerTransRespond r = (HistBrokerTransRespond)m; return new object[] { r.GetDate(), r.GetStockCode(), r.GetStockName(),
                    r.GetBuyFreq(), r.GetBuyVolume(), r.GetBuyValue(), r.GetBuyAveragePrice(), r.GetSellFreq(), r.GetSellVolume(), r.GetSellValue(),
                    r.GetSellAveragePrice(), r.GetnLot(), r.GetnValue(), r.GetTotalLot(), r.GetTotalValue() }; } } },
            { "hsta", new Kind { Title = "Historical Stock Summary", CodeLabel = "Stock", Board = true, Range = true, TextCols = 2, Reply = typeof(HistStockTransRespond),
                Cols = new[] { "Date", "Broker", "Buy Freq", "Buy Vol", "Buy Val", "Buy Avg", "Sell Freq", "Sell Vol", "Sell Val", "Sell Avg", "Net Vol", "Net Val",
                    "Total Vol", "Total Val" },
                Request = (code, board, from, to) => { string reference = ""; return MarketMessageWrapper.GetRequestMsgHistStockTrans(code, board, from, to, ref reference); },
                Row = m => { HistStockTransRespond r = (HistStockTransRespond)m; return new object[] { r.GetDate(), r.GetBrokerCode(), r.GetBuyFreq(),
                    r.GetBuyVolume(), r.GetBuyValue(), r.GetBuyAveragePrice(), r.GetSellFreq(), r.GetSellVolume(), r.GetSellValue(), r.GetSellAveragePrice(),
                    r.GetnLot(), r.GetnValue(), r.GetTotalLot(), r.GetTotalValue() }; } } },
            { "htrs", new Kind { Title = "Historical Trading Summary", TextCols = 2, Reply = typeof(TradingSummaryHistoricalRespond),
                Cols = new[] { "Date", "Board", "Volume", "Value", "Freq", "Foreign Buy", "Foreign Sell", "Foreign Net", "Domestic Buy", "Domestic Sell", "Domestic Net" },
                Request = (code, board, from, to) => MarketMessageWrapper.GetRequestMsgTradingSummaryHistorical("l", board, from),
                Row = m => { TradingSummaryHistoricalRespond r = (TradingSummaryHistoricalRespond)m; return new object[] { r.GetDate().ToString("yyyy-MM-dd"),
                    r.GetBoardCode(), r.GetVolume(), r.GetValue(), r.GetFreq(), r.GetAllForeignBuyVal(), r.GetAllForeignSellVal(), r.GetAllForeignNetVal(),
                    r.GetAllDomesticBuyVal(), r.GetAllDomesticSellVal(), r.GetAllDomesticNetVal() }; } } },
        };

        /// <summary>
        /// Fixed for the form's lifetime by the constructor's command.
        /// </summary>
        private readonly Kind kind;
        /// <summary>
        /// Kept for the magnify step on location change.
        /// </summary>
        private Form mdiParent;
        /// <summary>
        /// Cleared at every Show, so replies to an earlier request stop matching.
        /// </summary>
        private string lastMsgRef = "";
        /// <summary>
        /// Set on close and checked before any reply is queued to the UI.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// The themed name color, captured so Show can undo ShowError's red.
        /// </summary>
        private Color nameColor;

        /// <summary>
        /// command: the history command of the menu item (hidx, hstd, hbrk, hsrk, hbta, hsta, htrs).
        /// </summary>
        public FrmHistorical(Form mdiParent, string command)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            // An unknown command throws KeyNotFoundException from the dictionary.
            this.kind = kinds[command];
            this.Text = this.kind.Title;
            lblCode.Text = this.kind.CodeLabel + " :";
            lblCode.Visible = txtCode.Visible = lblName.Visible = this.kind.CodeLabel != null;
            txtCode.Text = this.kind.CodeLabel == "Index" ? "COMPOSITE" : "";
            cboBoard.Visible = this.kind.Board;
            // Boards default to RG; the same value is used if nothing is selected at Show.
            cboBoard.SelectedItem = "RG";
            lblFrom.Text = this.kind.Range ? "From :" : "Date :";
            lblTo.Visible = dtTo.Visible = this.kind.Range;
            // Builds one column per header, keyed C0, C1 and so on. For hstd, TextCols is 1, so
            // "Date" is text and the ten columns after it are numbers shown with the "{0:#,0.##}"
            // format.
            for (int i = 0; i < this.kind.Cols.Length; i++)
            {
                iGCol col = gridHistory.Cols.Add("C" + i, this.kind.Cols[i], i < this.kind.TextCols ? 80 : 90);
                if (i >= this.kind.TextCols)
                {
                    col.CellStyle = gridHistoryNumberCellStyle;
                    col.ColHdrStyle = gridHistoryNumberColHdrStyle;
                }
            }
            // Runs after the columns are added, so the theme covers them too.
            ControlsColor.ApplyColorToControls(this, theme);
            // Read after theming, so it holds the theme's color, not the designer's.
            this.nameColor = lblName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
        }

        private void FrmHistorical_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridHistory);
            // Registered on Load rather than in the constructor, so replies reach this form only
            // once it has loaded.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
        }

        private void FrmHistorical_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set before unregistering, so a message delivered during removal is dropped by
            // OnMessage.
            isDisposed = true;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the code box does the same as clicking Show.
            if (e.KeyCode == Keys.Return)
            {
                btnShow.PerformClick();
            }
        }

        /// <summary>
        /// Asks for the code, board and dates given; a stock or broker code the master data
        /// doesn't hold is reported beside the box and nothing is asked. Dates go out as yyyyMMdd.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Kinds that take no code send "*", so the empty check below can only trip where
            // CodeLabel is set.
            string code = this.kind.CodeLabel == null ? "*" : txtCode.Text.Trim().ToUpper();
            // Clears the grid, the pending reference and both labels before validating, so a
            // rejected request leaves nothing from the previous one.
            gridHistory.Rows.Clear();
            lastMsgRef = "";
            lblStatus.Text = "";
            lblName.ForeColor = nameColor;
            lblName.Text = "";
            if (code.Length == 0)
            {
                ShowError("Fill in the " + this.kind.CodeLabel.ToLower() + " code");
                return;
            }
            // Index codes aren't looked up; stock and broker codes must exist in their tables, and
            // the found name is shown beside the box.
            if (this.kind.CodeLabel == "Stock")
            {
                StockData stock = StockTable.Instance.GetStock(code);
                if (stock == null)
                {
                    ShowError("Stock code not found");
                    return;
                }
                lblName.Text = stock.GetStockName();
            }
            else if (this.kind.CodeLabel == "Broker")
            {
                BrokerData broker = BrokerTable.Instance.GetBroker(code);
                if (broker == null)
                {
                    ShowError("Broker code not found");
                    return;
                }
                lblName.Text = broker.GetBrokerName();
            }
            string board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            // Dates are sent as a four-digit year, then a two-digit month, then a two-digit day.
            string from = dtFrom.Value.ToString("yyyyMMdd");
            // Without a range, the from date is passed again as the to date.
            string msg = this.kind.Request(code, board, from, this.kind.Range ? dtTo.Value.ToString("yyyyMMdd") : from);
            // Everything before the first '|' is the reference; for example, a message starting
            // "R1|" gives "R1".
            lastMsgRef = msg.Substring(0, msg.IndexOf('|'));
            lblStatus.Text = "Loading...";
            // Sent only after the reference is stored, so an early reply still matches.
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        /// <summary>
        /// Shows the error in the name label; the next Show restores the themed color.
        /// </summary>
        private void ShowError(string text)
        {
            lblName.ForeColor = Color.Red;
            lblName.Text = text;
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        /// <summary>
        /// The rows and the list's end that answer this form's last request.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            MarketMessage reply = data as MarketMessage;
            // Drops replies to other requests, and any reply once the form is closed or has no
            // handle, since BeginInvoke needs a handle.
            if (reply == null || isDisposed || !this.IsHandleCreated || reply.GetMsgRef() != lastMsgRef)
            {
                return;
            }
            // Other reply types that share the reference are ignored.
            if (reply.GetType() == this.kind.Reply || reply is HistListIdentityRespond)
            {
                this.BeginInvoke(new DelShowReply(ShowReply), reply);
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        private void ShowReply(MarketMessage reply)
        {
            // Checked again on the UI thread. Show may have started a new request between the
            // BeginInvoke and this call, and rows from the old request must not join the new grid.
            if (reply.GetMsgRef() != lastMsgRef)
            {
                return;
            }
            HistListIdentityRespond list = reply as HistListIdentityRespond;
            if (list == null)
            {
                // Each data reply adds one row, in the order the replies arrive.
                object[] values = this.kind.Row(reply);
                iGRow row = gridHistory.Rows.Add();
                for (int i = 0; i < values.Length; i++)
                {
                    row.Cells[i].Value = values[i];
                }
            }
            else if (list.GetStatus_list() == "1")
            {
                // Only status "1" ends the list; other statuses leave "Loading..." showing. With
                // no rows, the status reads "No data for the date given"; with 12 rows, it reads
                // "Rows: 12".
                lblStatus.Text = gridHistory.Rows.Count == 0 ? "No data for the date given" : "Rows: " + gridHistory.Rows.Count;
            }
        }

        private void FrmHistorical_LocationChanged(object sender, EventArgs e)
        {
            // Runs only when the form-magnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form from any control; returning true marks the key as handled.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
