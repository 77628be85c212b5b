/*
 * Charts one stock's trades through the day, with a price line over volume bars in two panels of
 * one chart control. Picking a stock, by Enter in the box or by a workspace filter, removes the
 * old series, checks the code, adds new series and asks the day's trades from the requester, but
 * only once the form has loaded. Socket messages arrive through the listener interface and are
 * marshalled to the UI thread. The end of the requested list triggers the live subscription, and
 * each trade, old or new, passes one filter and is appended to both series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SyreFen.GUI.Helper;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response.Object;
using STOCKCHARTXLib;

namespace TraderVersion.GUI.Chart
{
    /// <summary>
    /// One stock's price through the day, trade by trade, with the volume of each trade below it:
    /// the day's trades (tdbs) asked through TradeDoneByStockForChartRequester, then each new one.
    /// </summary>
    public partial class FrmChartStockIntraday : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        /// <summary>
        /// Signatures used with BeginInvoke to run socket messages on the UI thread.
        /// </summary>
        private delegate void DelTradeDoneByStock(TradeDoneByStockRespond data);
        private delegate void DelListIdentity(ListIdentityRespond data);

        private Form mdiParent;
        private TradeDoneByStockForChartRequester requester = new TradeDoneByStockForChartRequester();
        /// <summary>
        /// Empty when no stock is charted; otherwise it is also the prefix of both series names.
        /// </summary>
        private string stock = "";
        private int pricePanel;
        private int volumePanel;
        /// <summary>
        /// Until Load runs, a chosen stock is not requested; Load sends the request then.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Set on close and read by OnMessage to drop later messages.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// The themed colour, captured after ApplyColorToControls, so clearing a red error restores
        /// it.
        /// </summary>
        private Color nameColor;

        // Trade numbers drawn: a trade listed twice is drawn once.
        private HashSet<string> tradeNos = new HashSet<string>();

        public FrmChartStockIntraday(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.nameColor = lblStockName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // Price panel is added first and volume second; ChangeStock adds series to these
            // indexes.
            pricePanel = intradayChart.AddChartPanel();
            volumePanel = intradayChart.AddChartPanel();
        }

        /// <summary>
        /// Workspace filter: Stock (XmlConst key).
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            foreach (KeyValuePair<string, string> entry in dictionary)
            {
                if (entry.Key.Equals("Stock"))
                {
                    txtStock.Text = entry.Value;
                }
            }
            // Runs even without a "Stock" key, re-applying whatever the box holds.
            ChangeStock();
        }

        private void FrmChartStockIntraday_Load(object sender, EventArgs e)
        {
            new FrmSearchStock2(this, this.txtStock);
            SocketEvent.Instance.AddEventListener(SocketConnType.Chart, this);
            isLoaded = true;
            // A stock set by SetSubscribeForm before Load was charted but not yet requested.
            if (stock.Length > 0)
            {
                requester.SetStock(stock);
            }
        }

        private void FrmChartStockIntraday_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Unsubscribe comes before removing the listener; the flag is set last, and any
                // throw skips the steps after it.
                requester.UnsubscribeTradeDoneByStockForChart();
                SocketEvent.Instance.RemoveEventListener(SocketConnType.Chart, this);
                isDisposed = true;
            }
            catch (Exception) { }
        }

        private void txtStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ChangeStock();
            }
        }

        /// <summary>
        /// Starts a new chart for the stock in the box: its price line and volume bars, filled by
        /// the day's trades. An unknown code is reported beside the box and the chart is left
        /// empty.
        /// </summary>
        private void ChangeStock()
        {
            string newStock = txtStock.Text.Trim().ToUpper();
            // Old series are removed by their stock-based names, so this must run before stock is
            // reset.
            if (stock.Length > 0)
            {
                requester.UnsubscribeTradeDoneByStockForChart();
                intradayChart.RemoveSeries(stock + ".close");
                intradayChart.RemoveSeries(stock + ".volume");
            }
            stock = "";
            // Trade numbers belong to one stock, so they are cleared to avoid dropping the new
            // stock's trades.
            tradeNos.Clear();
            this.Text = "Chart Stock Intraday";
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            if (newStock.Length > 0)
            {
                StockData data = StockTable.Instance.GetStock(newStock);
                // Unknown code: stock stays empty, so UpdateData and ListDone ignore everything.
                if (data == null)
                {
                    lblStockName.ForeColor = Color.Red;
                    lblStockName.Text = "Stock code not found";
                }
                else
                {
                    stock = newStock;
                    lblStockName.Text = data.GetStockName();
                    this.Text = "Chart Stock Intraday - " + stock;
                    intradayChart.Symbol = stock;
                    // For stock "ABC" the series are "ABC.close" and "ABC.volume".
                    intradayChart.AddSeries(stock + ".close", SeriesType.stLine, pricePanel);
                    intradayChart.set_SeriesColor(stock + ".close", ColorTranslator.ToOle(Color.Lime));
                    intradayChart.AddSeries(stock + ".volume", SeriesType.scHistogram, volumePanel);
                    intradayChart.set_SeriesWeight(stock + ".volume", 4);
                    intradayChart.set_SeriesColor(stock + ".volume", ColorTranslator.ToOle(Color.Yellow));
                    if (isLoaded)
                    {
                        requester.SetStock(stock);
                    }
                }
            }
            // Redraws even when the chart was only cleared.
            intradayChart.Update();
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // BeginInvoke on a closed form throws, so late messages are dropped.
            if (isDisposed)
                return;
            // Exact type match: a subclass of either respond type is ignored.
            if (data.GetType() == typeof(TradeDoneByStockRespond))
            {
                this.BeginInvoke(new DelTradeDoneByStock(UpdateData), new object[] { data });
            }
            else if (data.GetType() == typeof(ListIdentityRespond))
            {
                this.BeginInvoke(new DelListIdentity(ListDone), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        /// <summary>
        /// The end of the requester's own list is when the new trades are subscribed.
        /// </summary>
        private void ListDone(ListIdentityRespond data)
        {
            // Only the end of the "tdbs" list whose reference matches the requester's last message
            // starts the subscription, so a list finishing for a stock already replaced does not
            // subscribe.
            if (data.GetMsg_command_request() == "tdbs" && data.GetStatus_list() == "1" && data.GetMsgRef() == requester.LastMessageRef && stock.Length > 0)
            {
                requester.SubscribeTradeDoneByStockForChart();
            }
        }

        /// <summary>
        /// Appends a trade of the charted stock and board at today's date and its time: the price
        /// to the line, the volume in lots to the bars.
        /// </summary>
        private void UpdateData(TradeDoneByStockRespond data)
        {
            // tradeNos.Add runs last and returns false for a number already seen, so a trade from
            // the list that also arrives live is drawn once; trades of other stocks or boards are
            // never recorded.
            if (stock.Length == 0 || data.GetStockCode() != stock || data.GetBoard() != requester.Board || !tradeNos.Add(data.GetTradeNumber()))
            {
                return;
            }
            DateTime time;
            // The time has no date part, so the parsed value takes the current date: "09:30:15"
            // becomes today at 09:30:15. An unparsable time drops the trade, and its number stays
            // recorded.
            if (!DateTime.TryParseExact(data.GetTradeTime(), "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return;
            }
            double date = intradayChart.ToJulianDate(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            intradayChart.AppendValue(stock + ".close", date, data.GetPrice());
            // Shares are turned into lots: 500 shares at 100 per lot gives 5.
            intradayChart.AppendValue(stock + ".volume", date, data.GetVolume() / StockTable.Instance.GetSharePerLotFromStock(stock));
            intradayChart.Update();
        }

        private void FrmChartStockIntraday_LocationChanged(object sender, EventArgs e)
        {
            // Only when the order setting asks for it is the position adjusted against the MDI
            // parent.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form from any control, and true stops further handling of the key.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
