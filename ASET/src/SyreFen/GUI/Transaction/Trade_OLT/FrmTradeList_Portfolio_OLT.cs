/*
 * Shows a per-stock buy and sell summary for one client account, built from the shared trade map
 * `FrmTradeList.allData`. Loading the form fills the account combo. Changing the account or
 * pressing Refresh clears the grid and calls `reloadGridTradeList_Portfolio`. That method copies
 * the shared trades under a lock, keeps those of the chosen account, adds them up per stock in
 * `listDataFilter`, and writes one grid row per stock. It then removes and re-adds a blank row and
 * a totals row at the bottom, and the same remove-then-add step runs again after every sort.
 * Socket messages only raise the `hasDataToWrite` flag; they do not touch the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TraderVersion.Code.Data.User;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Code.Config;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Constant;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.GUI.Main;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Connectivity.Socket;
using TraderVersion.GUI.Transaction.Trade;

namespace SyreFen.GUI.Transaction.Trade_OLT
{
    public partial class FrmTradeList_Portfolio_OLT : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private Form mdiParent;
        private FrmMain frmMain;
        /// <summary>
        /// Per-stock totals for the current account, keyed by stock code. It is cleared and
        /// refilled only when the shared snapshot holds at least one trade, and `SetTotalRow` reads
        /// it to build the totals row.
        /// </summary>
        Dictionary<string, TradeListDetailObject> listDataFilter = new Dictionary<string, TradeListDetailObject>();
        /// <summary>
        /// Set to true when a `TradeListRespond` arrives on the socket, and set to false inside the
        /// lock when a reload takes its snapshot of the shared trade map.
        /// </summary>
        private bool hasDataToWrite = true;
        private string accountName = "";
        /// <summary>
        /// Builds the designer controls, applies the light colour theme and creates a
        /// `ColumnSelector` over the grid; the local reference to that selector is not kept.
        /// </summary>
        public FrmTradeList_Portfolio_OLT(FrmMain frmMain)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Icon;
            this.frmMain = frmMain;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            ColumnSelector cols = new ColumnSelector(gridTradeList);
        }

        #region " Socket "

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// A null message is ignored. Only an object whose exact runtime type is `TradeListRespond`
        /// raises the flag, because the check uses `GetType()` equality, so subclasses do not
        /// match.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
            {
                return;
            }
            if (data.GetType() == typeof(TradeListRespond))
            {
                hasDataToWrite = true;
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }
        #endregion



        /// <summary>
        /// Display and value members are both `AccountName`, so `EditValue` is the account name
        /// string. The first item is selected, and then the configured account replaces it when one
        /// is set. Any exception is swallowed, which leaves the combo as far as it got.
        /// </summary>
        void RefreshComboBoxClientAcc()
        {
            try
            {
                cboAccount.Properties.DisplayMember = "AccountName";
                cboAccount.Properties.ValueMember = "AccountName";
                cboAccount.Properties.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable2();
                cboAccount.ItemIndex = 0;
                if (!string.IsNullOrEmpty(AppConfig.ConfigAccount.Account))
                {
                    cboAccount.EditValue = AppConfig.ConfigAccount.Account;
                }
            }
            catch (Exception)
            {
            }
        }



        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ClearTradeListGrid();
            reloadGridTradeList_Portfolio(Convert.ToString(cboAccount.EditValue));
        }

        /// <summary>
        /// The member is looked up by the combo's shown text. The name and type boxes change only
        /// when a member is found; otherwise they keep their old values. The grid is cleared and
        /// reloaded in either case.
        /// </summary>
        private void cboAccount_EditValueChanged(object sender, EventArgs e)
        {
            UserMemberData userMember = UserMemberTable.Instance.GetMemberDataByAccountName(cboAccount.Text);
            if (userMember != null)
            {
                txtName.Text = userMember.GetFullname();
                txtType.Text = userMember.GetUserAccountType().ToUpper();
            }
            ClearTradeListGrid();
            reloadGridTradeList_Portfolio(Convert.ToString(cboAccount.EditValue));

        }
        public void ClearTradeListGrid()
        {
            gridTradeList.Rows.Clear();
        }
        /// <summary>
        /// Aggregates trades per stock for the given account, treating side 1 as buy and any other
        /// side as sell. Example for stock A: buy 500 at 1000, buy 300 at 1010 and sell 200 at 1020
        /// give QtyBuy 800, AmountBuy 803000, QtySell 200 and AmountSell 204000. The grid then
        /// shows quantities divided by 100 with long division (8, 2, 6), AmountNet 599000, Avg. Buy
        /// 1003.75 and Avg. Sell 1020.
        /// </summary>
        public void reloadGridTradeList_Portfolio(string accountName)
        {
            this.accountName = accountName;
            bool inUpdate = false;

            try
            {
                #region " Create local data "

                List<TradeListRespond> listData;

                // The lock guards the shared dictionary only while its values are copied into a
                // list, so the loop below runs on the copy without holding the lock.
                lock (FrmTradeList.allData)
                {
                    hasDataToWrite = false;
                    listData = FrmTradeList.allData.Values.ToList();
                }

                #endregion
                if (listData.Count > 0)
                {
                    listDataFilter.Clear();
                    for (int i = 0; i < listData.Count; i++)
                    {
                        // Account names are matched without regard to case.
                        if (listData[i].GetFieldData().GetClientAccName().Equals(accountName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string key = listData[i].GetFieldData().GetStock();
                            if (listDataFilter.ContainsKey(key))
                            {
                                TradeListDetailObject item = listDataFilter[listData[i].GetFieldData().GetStock()];
                                item.Stock = listData[i].GetFieldData().GetStock();
                                if (listData[i].GetFieldData().GetSide() == 1) // Buy
                                {
                                    item.QtyBuy += listData[i].GetFieldData().GetQtyShares();
                                    // The share and price product is converted to a long amount
                                    // before it is added.
                                    item.AmountBuy += Convert.ToInt64(listData[i].GetFieldData().GetQtyShares() * listData[i].GetFieldData().GetPrice());
                                }
                                else // Sell
                                {
                                    item.QtySell += listData[i].GetFieldData().GetQtyShares();
                                    item.AmountSell += Convert.ToInt64(listData[i].GetFieldData().GetQtyShares() * listData[i].GetFieldData().GetPrice());
                                }
                            }
                            else
                            {
                                TradeListDetailObject item = new TradeListDetailObject();
                                item.Stock = listData[i].GetFieldData().GetStock();
                                if (listData[i].GetFieldData().GetSide() == 1) // Buy
                                {
                                    item.QtyBuy = listData[i].GetFieldData().GetQtyShares();
                                    item.AmountBuy = Convert.ToInt64(listData[i].GetFieldData().GetQtyShares() * listData[i].GetFieldData().GetPrice());
                                }
                                else // Sell
                                {
                                    item.QtySell = listData[i].GetFieldData().GetQtyShares();
                                    item.AmountSell = Convert.ToInt64(listData[i].GetFieldData().GetQtyShares() * listData[i].GetFieldData().GetPrice());
                                }
                                listDataFilter.Add(key, item);
                            }
                        }
                    }
                }

                // `inUpdate` records that `BeginUpdate` ran, so the catch block calls `EndUpdate`
                // only when an update is really open.
                this.gridTradeList.BeginUpdate();
                inUpdate = true;
                decimal totalAmountBuy = 0;
                decimal totalAmountSell = 0;
                decimal totalAmountNet = 0;
                foreach (TradeListDetailObject item in listDataFilter.Values)
                {
                    iGRow row;


                    #region " Set data to grid "
                    // Rows are keyed by stock code and reused, so a reload overwrites values in
                    // place. Rows for stocks that are no longer in the aggregate are not removed
                    // here; the two callers clear the grid first.
                    if (gridTradeList.Rows.KeyExists(item.Stock))
                    {
                        row = gridTradeList.Rows[item.Stock];
                    }
                    else
                    {
                        row = gridTradeList.Rows.Add();
                    }

                    row.Cells["Stock"].Value = item.Stock;
                    // Quantities are long, so the division truncates: 850 shares show as 8.
                    row.Cells["QtyBuy"].Value = item.QtyBuy / 100;
                    row.Cells["QtySell"].Value = item.QtySell / 100;
                    row.Cells["QtyNet"].Value = item.QtyNet / 100;
                    row.Cells["AmountBuy"].Value = item.AmountBuy;
                    row.Cells["AmountSell"].Value = item.AmountSell;
                    row.Cells["AmountNet"].Value = item.AmountNet;

                    row.Cells["AvgPriceBuy"].Value = item.AvgPriceBuy;
                    row.Cells["AvgPriceSell"].Value = item.AvgPriceSell;
                    totalAmountBuy += item.AmountBuy;
                    totalAmountSell += item.AmountSell;
                    totalAmountNet += item.AmountNet;
                    // A positive net amount takes the buy colour and a negative one the sell
                    // colour. A net of zero leaves the row's existing colour.
                    if (item.AmountNet > 0)
                    {
                        row.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Buy);
                    }
                    else if (item.AmountNet < 0)
                    {
                        row.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatusNew.Sell);
                    }

                    // The key is set after the cells are filled, so the next reload finds this row
                    // by its stock code.
                    row.Key = item.Stock;
                    #endregion
                }
                this.gridTradeList.EndUpdate();
                inUpdate = false;

                // The blank and total rows are removed before they are added again, so they come
                // back after any stock rows added in this pass.
                RemoveTotalRow();
                SetTotalRow();
            }
            catch (Exception ex)
            {
                // On failure the grid update is closed and the message is written to the console.
                // Rows written before the error stay in the grid.
                if (inUpdate)
                {
                    this.gridTradeList.EndUpdate();
                }
                Console.WriteLine(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Does nothing when there are no aggregates. Otherwise it sums the three amounts as
        /// doubles, reuses or adds the rows keyed `ROWEMPTY` and `ROWTOTAL`, and fills only the
        /// amount cells of the total row.
        /// </summary>
        private void SetTotalRow()
        {
            if (listDataFilter.Values.Count > 0)
            {

                #region " Calculate total amount "
                double totalAmountBuy = 0;
                double totalAmountSell = 0;
                double totalAmountNet = 0;

                foreach (TradeListDetailObject data in listDataFilter.Values)
                {
                    totalAmountBuy += data.AmountBuy;
                    totalAmountSell += data.AmountSell;
                    totalAmountNet +=
                        data.AmountNet;
                }
                #endregion

                #region " Add empty row "
                string rowKey = "ROWEMPTY";
                iGRow rowEmpty;

                if (gridTradeList.Rows.KeyExists(rowKey))
                {
                    rowEmpty = gridTradeList.Rows[rowKey];
                }
                else
                {
                    rowEmpty = gridTradeList.Rows.Add();
                }
                rowEmpty.Key = rowKey;

                #endregion

                #region " Add total row "
                string rowKey2 = "ROWTOTAL";
                iGRow rowTotal;

                if (gridTradeList.Rows.KeyExists(rowKey2))
                {
                    rowTotal = gridTradeList.Rows[rowKey2];
                }
                else
                {
                    rowTotal = gridTradeList.Rows.Add();
                }

                rowTotal.Cells["AmountBuy"].Value = totalAmountBuy;
                rowTotal.Cells["AmountSell"].Value = totalAmountSell;
                rowTotal.Cells["AmountNet"].Value = totalAmountNet;

                rowTotal.Key = rowKey2;

                #endregion
            }
        }
        /// <summary>
        /// Each summary row is found by its key and removed by its current index, so the step works
        /// wherever sorting has moved it.
        /// </summary>
        private void RemoveTotalRow()
        {

            #region " Remove empty row "
            string rowKey = "ROWEMPTY";

            if (gridTradeList.Rows.KeyExists(rowKey))
            {
                gridTradeList.Rows.RemoveAt(gridTradeList.Rows[rowKey].Index);
            }

            #endregion

            #region " Remove total row "
            string rowKey2 = "ROWTOTAL";

            if (gridTradeList.Rows.KeyExists(rowKey2))
            {
                gridTradeList.Rows.RemoveAt(gridTradeList.Rows[rowKey2].Index);
            }

            #endregion
        }

        /// <summary>
        /// A sort can move the blank and total rows among the stock rows, so they are removed and
        /// added again at the end.
        /// </summary>
        private void gridTradeList_AfterContentsSorted(object sender, EventArgs e)
        {
            RemoveTotalRow();
            SetTotalRow();
        }

        /// <summary>
        /// Maximizing is undone: the state goes back to Normal and `Dock` toggles between None and
        /// Fill, so maximize acts as a fill toggle inside the parent. Other `Dock` values are left
        /// as they are.
        /// </summary>
        private void FrmTradeList_Portfolio_OLT_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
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

        private void FrmTradeList_Portfolio_OLT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled and the form only hidden, so the same instance and its
            // grid stay alive for reuse; the main window's or the application's close goes through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Filling the combo sets its value, and a change of value raises
        /// `cboAccount_EditValueChanged`, which loads the grid.
        /// </summary>
        private void FrmTradeList_Portfolio_OLT_Load(object sender, EventArgs e)
        {
            RefreshComboBoxClientAcc();
        }

        /// <summary>
        /// Running totals for one stock. The net quantity and net amount are derived as buy minus
        /// sell, so only the buy and sell fields are ever written.
        /// </summary>
        private class TradeListDetailObject
        {
            public string Stock { get; set; }
            public long QtyBuy { get; set; }
            public long QtySell { get; set; }
            public long QtyNet
            {
                get { return QtyBuy - QtySell; }
            }
            public long AmountBuy { get; set; }
            public long AmountSell { get; set; }
            public long AmountNet
            {
                get { return AmountBuy - AmountSell; }
            }
            public double AvgPriceBuy
            {
                // The cast to double keeps the fraction, as in 803000 / 800 = 1003.75. A zero
                // quantity is divided as 1, so a side with no trades averages 0 instead of
                // failing.
                get { return (double)AmountBuy / (QtyBuy == 0 ? 1 : QtyBuy); }
            }
            public double AvgPriceSell
            {
                get { return (double)AmountSell / (QtySell == 0 ? 1 : QtySell); }
            }
        }
    }
}
