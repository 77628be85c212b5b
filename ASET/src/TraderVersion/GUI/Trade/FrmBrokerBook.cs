/*
 * Shows, for one stock on one board, each broker's buy and sell totals and net value, fed by the
 * market socket. Pressing Enter in the stock box or changing the board runs ChangeStock.
 * ChangeStock releases the previous subscription through Unsubscribe, checks the code against
 * StockTable and sends "l" and "s" requests for it. OnMessage hands replies to the UI thread,
 * where UpdateData keeps only those for the current stock and board and merges each into its
 * broker's row. The stock and board fields feed both the requests and the reply filter, and
 * isLoaded keeps requests from going out before Load or after close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Trade
{
    /// <summary>
    /// Trade > Broker Book: one stock's buyers and sellers on one board (sbss): the lots, value and
    /// average price each broker bought and sold, and the net value, the largest buyer first.
    /// </summary>
    public partial class FrmBrokerBook : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private delegate void DelBrokerBook(StockBrokerSummaryRespond data);

        private string msgRef = "";
        private string stock = "";
        private string board = "RG";
        /// <summary>
        /// False until Load and again after close. The board combo's handler and Unsubscribe both
        /// check it.
        /// </summary>
        private bool isLoaded = false;
        private bool isDisposed = false;
        /// <summary>
        /// The label's designed colour, kept so ChangeStock can restore it after showing the red
        /// not-found message.
        /// </summary>
        private Color nameColor;

        public FrmBrokerBook(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.nameColor = lblStockName.ForeColor;
            this.MdiParent = mdiParent;
            // This fires cboBoard_SelectedIndexChanged before Load, and the handler does nothing
            // because isLoaded is still false.
            cboBoard.SelectedItem = board;
        }

        private void FrmBrokerBook_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridBrokerBook);
            // Rows stay ordered by buy value, largest first. UpdateData re-sorts with this order
            // after every reply.
            gridBrokerBook.SortObject.Add("BValue", iGSortOrder.Descending);
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
        }

        private void FrmBrokerBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribe must run before isLoaded is cleared, because it sends nothing once
            // isLoaded is false.
            Unsubscribe();
            isLoaded = false;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
            isDisposed = true;
        }

        private void txtStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ChangeStock();
            }
        }

        private void cboBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                ChangeStock();
            }
        }

        /// <summary>
        /// Clears the brokers shown and asks for the stock in the box; an unknown code is reported
        /// beside the box and nothing is asked.
        /// </summary>
        private void ChangeStock()
        {
            string newStock = txtStock.Text.Trim().ToUpper();
            // Runs before stock and board are replaced, so the "u" request names the pair being
            // left.
            Unsubscribe();
            stock = "";
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            gridBrokerBook.Rows.Clear();
            this.Text = "Broker Book";
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            // Empty input leaves the form cleared with no subscription.
            if (newStock.Length == 0)
            {
                return;
            }
            StockData data = StockTable.Instance.GetStock(newStock);
            if (data == null)
            {
                lblStockName.ForeColor = Color.Red;
                lblStockName.Text = "Stock code not found";
                return;
            }
            stock = newStock;
            lblStockName.Text = data.GetStockName();
            this.Text = "Broker Book - " + stock;
            // msgRef is passed by reference, so the field holds whatever the wrapper leaves in it
            // for the next request.
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockBrokerSummary("l", stock, board, ref msgRef));
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockBrokerSummary("s", stock, board, ref msgRef));
        }

        private void Unsubscribe()
        {
            if (isLoaded && stock.Length > 0)
            {
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockBrokerSummary("u", stock, board, ref msgRef));
            }
        }

        /// <summary>
        /// A reply holds one broker's buying or selling (type B or S); both sides stand in the
        /// broker's row.
        /// </summary>
        private void UpdateData(StockBrokerSummaryRespond data)
        {
            // OnMessage accepts every broker summary reply. This check drops replies for a stock
            // or board no longer shown, including late replies to the previous subscription.
            if (data.Stock != stock || data.Board != board)
            {
                return;
            }
            iGRow row;
            if (gridBrokerBook.Rows.KeyExists(data.Broker))
            {
                row = gridBrokerBook.Rows[data.Broker];
            }
            else
            {
                row = gridBrokerBook.Rows.Add();
                row.Key = data.Broker;
                row.Cells["Broker"].Value = data.Broker;
                // A new row starts all six side columns at 0.0, so the casts in the net
                // calculation work when only one side has arrived.
                foreach (string col in new[] { "BLot", "BValue", "BAvg", "SLot", "SValue", "SAvg" })
                {
                    row.Cells[col].Value = 0.0;
                }
            }
            // Any type other than the buy constant is treated as selling. The prefix picks the
            // matching column keys; for example, "B" gives BLot, BValue and BAvg.
            string side = data.Type == MsgConst.MSG_STOCK_BROKER_SUMMARY_TYPE_BUY ? "B" : "S";
            row.Cells[side + "Lot"].Value = (double)data.Lot;
            row.Cells[side + "Value"].Value = data.Value;
            row.Cells[side + "Avg"].Value = data.Average;
            // Net is buy value minus sell value. For example, 1,500,000 bought and 400,000 sold
            // gives 1,100,000, which SetIGVCellPositiveColor then colours from that value.
            double net = (double)row.Cells["BValue"].Value - (double)row.Cells["SValue"].Value;
            row.Cells["NValue"].Value = net;
            IGridHelper.SetIGVCellPositiveColor(row.Cells["NValue"], net);
            gridBrokerBook.Sort();
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            StockBrokerSummaryRespond book = data as StockBrokerSummaryRespond;
            // BeginInvoke needs the window handle, so IsHandleCreated is checked first. The update
            // runs later on the UI thread, where UpdateData checks stock and board again.
            if (book != null && !isDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelBrokerBook(UpdateData), book);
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
            if (keyData == Keys.Escape)
            {
                this.Close();
                // Escape closes the form and is reported as handled.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
