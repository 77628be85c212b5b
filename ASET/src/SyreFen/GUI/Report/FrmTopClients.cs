/*
 * Shows clients ranked by traded value, built from the shared trade store FrmTradeList.allData. On
 * load the form subscribes to ONLINE_REPORT socket events, sets a descending sort on TotalValue
 * and builds the grid once. After that, a TradeListRespond message only raises bHasNewData, and
 * the one-second timer does the rebuild. UpdateTradeList groups trades by client account name,
 * updates or adds one keyed row per client, sorts, then writes the summary rows. The sort handlers
 * take the blank and total rows out before a sort and put them back after it, so those rows stay
 * below the ranked clients.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI.Transaction.Trade;

namespace SyreFen.GUI.Report
{
    public partial class FrmTopClients : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Static, so every instance shares it; attributes are applied in the constructor and
        /// updated in FormClosed.
        /// </summary>
        private static TraderVersion.Code.Utililty.FormAttribute formAttribute = new TraderVersion.Code.Utililty.FormAttribute();
        /// <summary>
        /// Raised by OnMessage and consumed by timer1_Tick, which turns many messages within one
        /// second into a single rebuild.
        /// </summary>
        private bool bHasNewData = false;
        /// <summary>
        /// These four sums are reset at the start of each UpdateTradeList, accumulated per client,
        /// and written into the total row by SetTotalRow.
        /// </summary>
        private double sumTotalValue = 0;
        private double sumNetValue = 0;
        private double sumTotalBuy = 0;
        private double sumTotalSell = 0;

        public FrmTopClients(Form mdiParent)
        {
            InitializeComponent();
            this.MdiParent = mdiParent;
            this.Icon = SyreFen.Properties.Resources.Icon;

            ControlsColor.ApplyColorToControls(this);
            formAttribute.ApplyAttributeOnConstructor(this);
        }

        private void FrmTopClients_Load(object sender, EventArgs e)
        {
            ApplyIGridStyleColumn();
            // Registering here is what routes ONLINE_REPORT messages to OnMessage; FormClosed
            // removes the same registration.
            SocketEvent.Instance.AddEventListener(TraderVersion.Connectivity.Socket.Management.Event.SocketConnType.ONLINE_REPORT, this);

            // Set before the first build so the Sort call at the end of UpdateTradeList ranks
            // clients by TotalValue, highest first.
            gridTradeList.SortObject.Add("TotalValue", iGSortOrder.Descending);

            UpdateTradeList();
        }

        /// <summary>
        /// Columns whose cell value type is not string get the format "{0:n0}" and right alignment,
        /// so 1234567.8 shows as 1,234,568; ClientID and ClientFullName are declared as string and
        /// keep their style.
        /// </summary>
        private void ApplyIGridStyleColumn()
        {
            iGCellStyle tempStyle = new iGCellStyle();
            tempStyle.FormatString = "{0:n0}";
            tempStyle.TextAlign = iGContentAlignment.MiddleRight;

            foreach (iGCol iGCol in gridTradeList.Cols)
            {
                if (iGCol.CellStyle.ValueType != typeof(System.String))
                    iGCol.CellStyle.CloneProperties(tempStyle);
                iGCol.CellStyle.ReadOnly = iGBool.False;
            }
        }

        public void OnConnected(object data, SocketConnType sockType)
        {

        }

        /// <summary>
        /// The check compares exact types, so only a TradeListRespond itself sets the flag;
        /// subclasses and null are ignored.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;
            if (data.GetType() == typeof(TradeListRespond))
            {
                bHasNewData = true;
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {

        }

        public void OnError(object data, SocketConnType sockType)
        {

        }

        /// <summary>
        /// A maximize is undone at once and instead toggles docking: the first maximize fills the
        /// parent, and the next one returns the form to undocked.
        /// </summary>
        private void FrmTopClients_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;

                if (this.Dock == DockStyle.None)
                    this.Dock = DockStyle.Fill;
                else if (this.Dock == DockStyle.Fill)
                    this.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Runs on the UI thread every 1000 ms. The flag is cleared before the rebuild, so a message
        /// that arrives during it is taken at the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (bHasNewData)
                {
                    bHasNewData = false;
                    UpdateTradeList();
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void UpdateTradeList()
        {
            try
            {
                // Each rebuild recomputes from the whole store, so the totals must start from zero
                // rather than carry over.
                this.sumTotalValue = 0;
                this.sumNetValue = 0;
                this.sumTotalBuy = 0;
                this.sumTotalSell = 0;

                // The store is copied under its lock, and the grid work stays inside the same lock
                // until the total row is set.
                lock (FrmTradeList.allData)
                {
                    Dictionary<string, TradeListRespond> tradeDataCopy = new Dictionary<string, TradeListRespond>(FrmTradeList.allData);

                    // Holds one accumulator per client account name; this is where trades are
                    // compressed into clients.
                    Dictionary<string, TopClientObject> tempCompress = new Dictionary<string, TopClientObject>();
                    foreach (KeyValuePair<string, TradeListRespond> keyValuePair in tradeDataCopy)
                    {
                        TradeListRespond oneTrade = keyValuePair.Value;
                        TradeListRespondField oneTradeField = oneTrade.GetFieldData();
                        TopClientObject topObject = new TopClientObject();

                        // Trades without a client account name are skipped and count toward no row
                        // or total.
                        if (!String.IsNullOrEmpty(oneTradeField.GetClientAccName()))
                        {
                            topObject.ClientID = oneTradeField.GetClientAccName();
                            topObject.ClientName = oneTradeField.GetUserFullName();
                            // Side 1 counts as buy and any other side as sell; price 10 with 500
                            // shares gives BuyValue 5000.
                            if(oneTradeField.GetSide() == 1)
                                topObject.BuyValue = oneTradeField.GetPrice() * oneTradeField.GetQtyShares();
                            else
                                topObject.SellValue = oneTradeField.GetPrice() * oneTradeField.GetQtyShares();

                            string clientID = oneTradeField.GetClientAccName();
                            // For a repeat client the amounts are added to the existing entry, and
                            // the name from its first trade is kept; a buy of 5000 and then a sell
                            // of 2000 give Net 3000 and Total 7000.
                            if (tempCompress.ContainsKey(clientID))
                            {
                                tempCompress[clientID].SellValue += topObject.SellValue;
                                tempCompress[clientID].BuyValue += topObject.BuyValue;
                            }
                            else
                                tempCompress.Add(clientID, topObject); 
                        }
                    }

                    gridTradeList.BeginUpdate();
                    foreach (KeyValuePair<string, TopClientObject> keyValuePair in tempCompress)
                    {
                        // Rows are keyed by client ID, so a known client's row is updated in place
                        // instead of being added twice; this method never removes a client row.
                        if(gridTradeList.Rows.KeyExists(keyValuePair.Key))
                        {
                            gridTradeList.Rows[keyValuePair.Key].Cells["SellValue"].Value = keyValuePair.Value.SellValue;
                            gridTradeList.Rows[keyValuePair.Key].Cells["BuyValue"].Value = keyValuePair.Value.BuyValue;
                            gridTradeList.Rows[keyValuePair.Key].Cells["NetValue"].Value = keyValuePair.Value.NetValue;
                            gridTradeList.Rows[keyValuePair.Key].Cells["TotalValue"].Value = keyValuePair.Value.TotalValue;
                        }
                        else
                        {
                            iGRow oneRow = gridTradeList.Rows.Add();
                            oneRow.Cells["ClientID"].Value = keyValuePair.Value.ClientID;
                            oneRow.Cells["ClientFullName"].Value = keyValuePair.Value.ClientName;
                            oneRow.Cells["SellValue"].Value = keyValuePair.Value.SellValue;
                            oneRow.Cells["BuyValue"].Value = keyValuePair.Value.BuyValue;
                            oneRow.Cells["NetValue"].Value = keyValuePair.Value.NetValue;
                            oneRow.Cells["TotalValue"].Value = keyValuePair.Value.TotalValue;
                            // The key is what lets later rebuilds find this row through KeyExists.
                            oneRow.Key = keyValuePair.Value.ClientID;
                        }
                        
                        // Summing per client gives the same totals as summing every counted trade.
                        this.sumTotalValue += keyValuePair.Value.TotalValue;
                        this.sumNetValue += keyValuePair.Value.NetValue;
                        this.sumTotalBuy += keyValuePair.Value.BuyValue;
                        this.sumTotalSell += keyValuePair.Value.SellValue;
                    }
                    gridTradeList.EndUpdate();
                    // Sorting raises BeforeContentsSorted and AfterContentsSorted, which remove
                    // the summary rows and then add them back.
                    gridTradeList.Sort();
                    // SetTotalRow finds the rows already re-added by the sort handler by key, so
                    // this call only rewrites their values.
                    SetTotalRow();
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void gridTradeList_AfterContentsSorted(object sender, EventArgs e)
        {
            foreach (iGRow row in gridTradeList.Rows)
            {
                // The rank number is the row position plus one; at this point the summary rows are
                // absent, so only client rows are numbered.
                row.Cells["No"].Value = row.Index + 1;
            }
            SetTotalRow();
        }

        private void FrmTopClients_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(TraderVersion.Connectivity.Socket.Management.Event.SocketConnType.ONLINE_REPORT, this);
            formAttribute.UpdateAttributeOnClosed(this);
        }

        /// <summary>
        /// Adds a blank separator row and then the total row at the end of the grid, or reuses them
        /// by key, so repeated calls never duplicate them.
        /// </summary>
        private void SetTotalRow()
        {
            // With an empty trade store, no summary rows are shown.
            if (FrmTradeList.allData.Count > 0)
            {
                string tempEmptyRowName = "ROWEMPTY";
                iGRow oldEmptyRow;
                if (gridTradeList.Rows.KeyExists(tempEmptyRowName))
                    oldEmptyRow = gridTradeList.Rows[tempEmptyRowName];
                else
                    oldEmptyRow = gridTradeList.Rows.Add();

                oldEmptyRow.Key = tempEmptyRowName;

                //add total row
                string tempTotalRowName = "ROWTOTAL";
                iGRow oldTotalRow;
                if (gridTradeList.Rows.KeyExists(tempTotalRowName))
                    oldTotalRow = gridTradeList.Rows[tempTotalRowName];
                else
                    oldTotalRow = gridTradeList.Rows.Add();

                // The total row only fills the value columns; its No, ClientID and name cells stay
                // empty.
                oldTotalRow.Cells["TotalValue"].Value = this.sumTotalValue;
                oldTotalRow.Cells["NetValue"].Value = this.sumNetValue;
                oldTotalRow.Cells["BuyValue"].Value = this.sumTotalBuy;
                oldTotalRow.Cells["SellValue"].Value = this.sumTotalSell;

                oldTotalRow.Key = tempTotalRowName;
            }
        }

        /// <summary>
        /// Each summary row is looked up by key to get its current index before removal, since
        /// indexes shift as rows are added or sorted.
        /// </summary>
        private void RemoveTotalRow()
        {
            string tempEmptyRowName = "ROWEMPTY";
            if (gridTradeList.Rows.KeyExists(tempEmptyRowName))
                gridTradeList.Rows.RemoveAt(gridTradeList.Rows[tempEmptyRowName].Index);

            string tempTotalRowName = "ROWTOTAL";
            if (gridTradeList.Rows.KeyExists(tempTotalRowName))
                gridTradeList.Rows.RemoveAt(gridTradeList.Rows[tempTotalRowName].Index);
        }

        private void gridTradeList_Click(object sender, EventArgs e)
        {

        }

        private void gridTradeList_BeforeContentsSorted(object sender, EventArgs e)
        {
            // Without this, the blank and total rows would be ranked among the clients by their
            // TotalValue.
            RemoveTotalRow();
        }

        /// <summary>
        /// Per-client accumulator; Net and Total are derived from Buy and Sell on every read, so
        /// only those two are ever summed.
        /// </summary>
        private class TopClientObject
        {
            public string ClientID { get; set; }
            public string ClientName { get; set; }
            public double BuyValue { get; set; }
            public double SellValue { get; set; }
            public double NetValue { get { return this.BuyValue - this.SellValue; } }
            public double TotalValue { get { return this.BuyValue + this.SellValue; } }
        }

    }
}
