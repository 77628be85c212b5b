/*
 * Fills a grid with the stocks of one remark kind, chosen by the kind string passed to the
 * constructor. The suspended list is built once at Load from the local stock table and never uses
 * the socket. Every other kind registers on the market connection and sends one request: remark
 * info for the two margin kinds, and a remark2 request for the notation list and the watchlist.
 * OnMessage filters replies by kind, matching the remark type or else the message reference, with
 * the watchlist also needing notation X. It posts each accepted stock to AddRow on the UI thread,
 * which inserts or overwrites the row keyed by stock code.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;

namespace TraderVersion.GUI.Remarks.StockWarning
{
    /// <summary>
    /// Quotes > Stock Warning and the Report menu's stock lists: the stocks with a remark of one
    /// kind, given by the menu item: marginable and unmarginable stocks (rims, rius), stocks with
    /// a special notation (rmk2), the watchlist (notation X) and the suspended stocks (security
    /// status S in the stock master data).
    /// </summary>
    public partial class FrmStockWarning : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Kind strings that callers pass to the constructor; any string not listed here falls into
        /// the special notation branch.
        /// </summary>
        public const string MARGINABLE = "MARGINABLE";
        public const string UNMARGINABLE = "UNMARGINABLE";
        public const string NOTATION = "NOTATION";
        public const string WATCHLIST = "WATCHLIST";
        public const string SUSPEND = "SUSPEND";

        /// <summary>
        /// The one notation code that the watchlist looks for inside a reply's comma-separated
        /// notations.
        /// </summary>
        private const string WATCHLIST_NOTATION = "X";
        private const string SUSPENDED_STATUS = "S";

        /// <summary>
        /// Signature used with BeginInvoke to run AddRow on the UI thread.
        /// </summary>
        private delegate void DelAddRow(string stock, string remark);

        private readonly string kind;
        /// <summary>
        /// Assigned only for the two margin kinds; every read of it is guarded by the same kind
        /// test.
        /// </summary>
        private readonly ERemarkInfoType remarkType;
        /// <summary>
        /// Filled through the ref argument at Load with the remark2 request's reference, which
        /// notation replies must carry.
        /// </summary>
        private string lastMsgRef = "";
        private bool isDisposed = false;

        public FrmStockWarning(Form mdiParent, string kind)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.MdiParent = mdiParent;
            this.kind = kind;
            switch (kind)
            {
                case MARGINABLE:
                case UNMARGINABLE:
                    // Both margin kinds share this branch: the ternary picks the remark type, and
                    // the title comes from that type.
                    this.remarkType = kind == MARGINABLE ? ERemarkInfoType.REMARK_INFO_MARGINABLE_STOCK : ERemarkInfoType.REMARK_INFO_UNMARGINABLE_STOCK;
                    this.Text = MsgConst.RemarkInfoList.GetRemarkInfoTypeFormText(this.remarkType);
                    break;
                case WATCHLIST:
                    this.Text = "Watchlist Stock";
                    break;
                case SUSPEND:
                    this.Text = "Suspend Stock";
                    break;
                // Catches NOTATION and any unknown kind alike.
                default:
                    this.Text = "Warning Stock - Special Notation";
                    break;
            }
        }

        private void FrmStockWarning_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridStockWarning);
            // The suspended list is local; the method returns before registering, so this kind
            // never receives socket messages.
            if (this.kind == SUSPEND)
            {
                // Cast lets LINQ run over the table's values. Rows are sorted by stock code, so
                // they are added to the grid in ascending code order.
                foreach (StockData stock in StockTable.Instance.GetStockList().Values.Cast<StockData>()
                    .Where(s => s.GetSecurityStatus() == SUSPENDED_STATUS).OrderBy(s => s.GetStockCode()))
                {
                    this.AddRow(stock.GetStockCode(), "Suspended");
                }
                return;
            }
            // Registered before the request is sent, so no reply can arrive unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            if (this.kind == MARGINABLE || this.kind == UNMARGINABLE)
            {
                // Margin requests carry no reference that the form keeps; replies are matched by
                // remark type instead.
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgRemarkInfo(this.remarkType));
            }
            else
            {
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgRemark2(ref this.lastMsgRef));
            }
        }

        private void FrmStockWarning_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Flagged before removal so that handler calls already under way stop posting to the
            // form.
            isDisposed = true;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
        }

        private void AddRow(string stock, string remark)
        {
            // Keyed by stock code, so a stock sent twice keeps only its last remark.
            iGRow row = gridStockWarning.Rows.KeyExists(stock) ? gridStockWarning.Rows[stock] : gridStockWarning.Rows.Add();
            row.Key = stock;
            StockData stockData = StockTable.Instance.GetStock(stock);
            row.Cells["Stock"].Value = stock;
            row.Cells["Name"].Value = stockData == null ? "" : stockData.GetStockName();
            row.Cells["Remark"].Value = remark;
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Marginable and unmarginable stocks come as remark info of their kind; the notation
        /// list and the watchlist as the replies to this form's remark request, the watchlist
        /// keeping the stocks whose notations hold X.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            // Checked once, since both kinds of reply below post to the form.
            if (isDisposed || !this.IsHandleCreated)
            {
                return;
            }
            RemarkInfoRespond remark = data as RemarkInfoRespond;
            // No reference is compared here, so any remark info of this form's type is accepted,
            // including replies to another window's request.
            if (remark != null && (this.kind == MARGINABLE || this.kind == UNMARGINABLE) && remark.GetRemarkType() == this.remarkType)
            {
                this.BeginInvoke(new DelAddRow(this.AddRow), remark.GetStock(), remark.GetDescription());
            }
            Remark2Respond notation = data as Remark2Respond;
            // The notations are split on commas, so "A,X" passes the watchlist filter but "AX"
            // does not; the notation kind takes every matching reply.
            if (notation != null && notation.GetMsgRef() == this.lastMsgRef
                && (this.kind != WATCHLIST || notation.GetNotation().Split(',').Contains(WATCHLIST_NOTATION)))
            {
                // The remark shows the notations before the description, for example "A,X: "
                // followed by the description.
                this.BeginInvoke(new DelAddRow(this.AddRow), notation.GetStock(), notation.GetNotation() + ": " + notation.GetDescription());
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form, and returning true keeps the key from the focused control.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
