/*
 * Handles what the gateways send the main window and keeps the window connected. OnMessage runs on
 * socket threads: it files data into shared tables or news lists and passes anything shown on
 * screen to the UI thread with BeginInvoke. OnDisconnected marks the status bar and starts one
 * background relogin worker per gateway; each worker runs Relogin, which retries, resends requests
 * on success and asks the user to log in again when it gives up. Timers drive the pings, the
 * clock, the tickers, the news rotation, the margin notices and the master-data reloads. The
 * shared flags isLogout and isDisposed stop reconnects and UI updates once the user logs out or
 * the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using JalsaNor.Code.Message.Market.Response.Object;
using JalsaNor.Code.Utility;
using JalsaNor.Code.Utility.Helper;
using SyreFen.GUI.News.BrokerNews;
using SyreFen.GUI.News.IQPlusNews;
using SyreFen.GUI.Quotes.Currency;
using SyreFen.GUI.Report;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.ClientNotification;
using TraderVersion.Code.Data.Pin2;
using TraderVersion.Code.Data.Server;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI.Index;
using TraderVersion.GUI.News.Notification;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.Trade;
using TraderVersion.Message.Trans.Response.Object;
using ApiCurrencyRespond = JalsaNor.Code.Utility.Helper.IndexApiObject;

namespace TraderVersion.GUI.Main
{
    /// <summary>
    /// The main window's own jobs: what the gateways send it, the connection status and the
    /// relogin after a drop, the status bar, the news and index tickers, the trading server's
    /// messages and the margin notifications.
    /// </summary>
    public partial class FrmMain : XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Newest-first lists of news id and headline pairs. Socket threads write them through
        /// AddNews and the ticker timer reads them through GetNews, both under a lock on the list
        /// itself.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> newsIQPlus = new List<KeyValuePair<string, string>>();
        private readonly List<KeyValuePair<string, string>> newsBroker = new List<KeyValuePair<string, string>>();

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Runs on the socket threads; what the window shows is handed to the UI thread.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            // BeginInvoke needs a created handle, so every message is dropped once the window is
            // closing or before it has a handle.
            if (data == null || this.isDisposed || !this.IsHandleCreated)
            {
                return;
            }
            if (data is PingTransGetawayRespond)
            {
                // The rating is computed on the socket thread; only showing it is passed to the UI
                // thread.
                this.BeginInvoke(new DelUpdateSignalStrength(this.UpdateSignalStrength), ((PingTransGetawayRespond)data).GetCalculatedSignal());
            }
            else if (data is IndexTickerRespond)
            {
                this.delItr = new DelIndexTickerRespond(this.UpdateIndexTicker);
                this.BeginInvoke(this.delItr, (IndexTickerRespond)data);
            }
            else if (data is IQPlusNewsRespond)
            {
                IQPlusNewsRespond news = (IQPlusNewsRespond)data;
                // News is only stored here, with no UI call; the ticker timer picks it up at its
                // next rotation.
                AddNews(this.newsIQPlus, news.GetNewsId().ToString(), news.GetHeadline());
            }
            else if (data is BrokerNewsRespond)
            {
                BrokerNewsRespond news = (BrokerNewsRespond)data;
                AddNews(this.newsBroker, news.GetNewsID().ToString(), news.GetHeadline());
                // The broker news label tells of news the broker news window has not shown yet.
                this.BeginInvoke(new ControlVisibleConsumer(this.SetVisible), this.lblImageNewRenbevexNews, true);
            }
            else if (data is ClientNotificationRespond)
            {
                // The table is updated on the socket thread. Only the start of the blinking alert
                // goes to the UI thread, and only for the RT application type.
                ClientNotificationTable.Instance.UpdateClientNotificationTable((ClientNotificationRespond)data);
                if (AppType.AppTypeVersion == ApplicationTypeVersion.RT)
                {
                    this.BeginInvoke(new MethodInvoker(this.StartAlertClientMarginRatio));
                }
            }
            else if (data is DataNotificationRespond)
            {
                // The notification is added before the window refresh is queued, so the refresh
                // already sees it.
                DataNotificationTable.Instance.AddNotification((DataNotificationRespond)data);
                this.BeginInvoke(new DelHandleNewDataNotificationRespond(this.HandleNewDataNotificationRespond));
            }
            else if (data is Pin2LoginRespond)
            {
                Pin2LoginRespond pin2 = (Pin2LoginRespond)data;
                Pin2LoginRespondField.Pin2LoginStatus status = pin2.GetFieldData().GetStatus();
                // Only CONFIRM or DISABLED replies replace the stored PIN2 data and refresh the
                // menu; any other status leaves both unchanged.
                if (status == Pin2LoginRespondField.Pin2LoginStatus.CONFIRM || status == Pin2LoginRespondField.Pin2LoginStatus.DISABLED)
                {
                    Pin2Status.Instance.Data = pin2;
                    this.BeginInvoke(new MethodInvoker(this.SetPin2Menu));
                }
            }
            else if (data is OrderListRespond)
            {
                // Order and trade lists are passed straight to static methods on the list forms,
                // still on the socket thread.
                FrmOrderList.KeepOrder((OrderListRespond)data);
            }
            else if (data is TradeListRespond)
            {
                FrmTradeList.KeepTrade((TradeListRespond)data);
            }
            else if (data is ForceCloseConnectionRespond)
            {
                // The session is taken over elsewhere: no relogin.
                this.isLogout = true;
                // Reconnect is switched off on both controls; Relogin tests control.Reconnect
                // before every try, so a relogin already running ends at its next pass.
                ComServerManager.GetSocketControl(enumSocketType.JATS).SetReconnect(false);
                ComServerManager.GetSocketControl(enumSocketType.PUSH).SetReconnect(false);
                // Because isLogout is already set, OnDisconnected returns at once when the sockets
                // then drop. ConfirmRelogin's flag keeps this dialog and a relogin dialog from
                // both appearing.
                this.BeginInvoke(new DelConfirmRelogin(this.ConfirmRelogin), ((ForceCloseConnectionRespond)data).GetMessage(), "Connection closed");
            }
        }

        /// <summary>
        /// A dropped gateway is shown on the status bar and logged in again in the background,
        /// unless the user is logging out.
        /// </summary>
        public void OnDisconnected(object data, SocketConnType sockType)
        {
            // isLogout covers both a logout by the user and a session closed by the server.
            if (this.isLogout || this.isDisposed || !this.IsHandleCreated)
            {
                return;
            }
            try
            {
                enumSocketType type = ComServerManager.GetSocketType(sockType);
                AppLogger.Instance.AddLog("ERROR-CONNECTION", type + " disconnected : " + data);
                this.SocketDisconnected(type);
                // Any socket type other than JATS is treated as the market gateway: HISTORY is
                // marked down with it and the market relogin worker runs.
                if (type == enumSocketType.JATS)
                {
                    // The counters count every drop. The IsBusy check keeps at most one relogin
                    // per gateway running, so a drop during a relogin only raises the count.
                    this.TGDisconnectCount++;
                    if (!this.tgReloginBGWorker.IsBusy)
                    {
                        this.tgReloginBGWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    this.SocketDisconnected(enumSocketType.HISTORY);
                    this.MIGGDisconnectCount++;
                    if (!this.migReloginBGWorker.IsBusy)
                    {
                        this.migReloginBGWorker.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so no exception from this handler reaches the socket
                // thread.
                AppLogger.Instance.AddLog("ERROR-CONNECTION", "OnDisconnected : " + ex.Message);
            }
        }

        public void OnError(object data, SocketConnType sockType)
        {
            // Errors are only logged; reconnecting is left to OnDisconnected.
            AppLogger.Instance.AddLog("ERROR-CONNECTION", sockType + " : " + data);
        }

        #endregion

        #region Connection status and relogin

        /// <summary>
        /// The status bar's connection labels: green connected, orange reconnecting, red
        /// disconnected.
        /// </summary>
        private void SocketStatus(enumSocketType type, enumSocketStatus status)
        {
            // Any status other than CON or RE falls through to red.
            Color color = status == enumSocketStatus.SOCKET_STATUS_CON ? Color.ForestGreen
                : status == enumSocketStatus.SOCKET_STATUS_RE ? Color.DarkOrange : Color.Red;
            // Socket types with no label keep only the signal-bar handling below.
            Label label = type == enumSocketType.JATS ? this.lblJats : type == enumSocketType.PUSH ? this.lblMIS
                : type == enumSocketType.HISTORY ? this.lblMH : null;
            if (label != null)
            {
                label.BackColor = color;
                label.ForeColor = Color.White;
            }
            // A JATS link that is not connected zeroes the signal bar, which also hides the
            // latency label, since a rating of 0 fails the check in UpdateSignalStrength.
            if (type == enumSocketType.JATS && status != enumSocketStatus.SOCKET_STATUS_CON)
            {
                this.UpdateSignalStrength(0);
            }
        }

        private void tgReloginBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the lambda is the single try that Relogin repeats.
            this.Relogin(enumSocketType.JATS, () =>
            {
                TransactionConnection tg = TransactionConnection.Instance;
                TransactionConnection.LoginStatus status = tg.DoRelogin(UserData.Instance.GetUserID(), UserData.Instance.GetUserSession());
                if (status != TransactionConnection.LoginStatus.ACCEPTED)
                {
                    // ACCEPTED goes on, REJECTED gives false so Relogin stops, and any other
                    // status gives null so Relogin tries again.
                    return status == TransactionConnection.LoginStatus.REJECTED ? false : (bool?)null;
                }
                // Only after acceptance is the connection's thread started and the favourite-stock
                // and stock-data requests sent again.
                tg.StartThread();
                tg.WriteSocketData(TransMessageWrapper.GetFavouriteStockRequest("s", new FavouriteStockRequestField()));
                tg.WriteSocketData(TransMessageWrapper.GetTSStockDataSubscribe());
                return true;
            });
        }

        private void migReloginBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Relogin(enumSocketType.PUSH, () =>
            {
                MarketInfoConnection mig = MarketInfoConnection.Instance;
                MarketInfoConnection.LoginStatus status = mig.DoRelogin(UserData.Instance.GetUserID(), UserData.Instance.GetUserSession());
                if (status != MarketInfoConnection.LoginStatus.ACCEPTED)
                {
                    return status == MarketInfoConnection.LoginStatus.REJECTED ? false : (bool?)null;
                }
                mig.StartThread();
                // Broker and stock names are asked for again; the tickers are requested by Relogin
                // once this returns true.
                mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgBrokerName("s", "*"));
                mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockName("s", "*"));
                return true;
            });
        }

        /// <summary>
        /// Tries to log the gateway in again (relogin gives true when logged in, false when the
        /// gateway refuses the session, null when it can't be reached), every five seconds while
        /// the gateway can't be reached, at most MAX_GATEWAY_RELOGIN_TRY times or until reconnect
        /// is switched off; when the gateway refuses or it gives up the user is asked to log in again.
        /// </summary>
        private void Relogin(enumSocketType type, Func<bool?> relogin)
        {
            // The loop ends on the first of these: the tries are used up, reconnect is switched
            // off, or a logout begins. All three are checked before every try.
            ISocketStatusControl control = ComServerManager.GetSocketControl(type);
            for (int i = 0; i < AppConst.MAX_GATEWAY_RELOGIN_TRY && control.Reconnect && !this.isLogout; i++)
            {
                // The first try waits 1 s and later tries wait 5 s each; the sleep blocks only the
                // worker thread. For example, with a limit of 3 the tries start at about 1 s, 6 s
                // and 11 s.
                Thread.Sleep(i == 0 ? 1000 : 5000);
                this.SocketConnecting(type);
                bool? accepted = relogin();
                if (accepted == true)
                {
                    AppLogger.Instance.AddLog("INFO-CONNECTION", type + " relogin accepted");
                    this.SocketConnected(type);
                    // The market gateway also carries the history link, so HISTORY is marked
                    // connected with it. The tickers are requested again from the UI thread, and
                    // RequestTickers starts its own worker.
                    if (type == enumSocketType.PUSH)
                    {
                        this.SocketConnected(enumSocketType.HISTORY);
                        this.BeginInvoke(new MethodInvoker(this.RequestTickers));
                    }
                    // Returning here skips the relogin dialog below.
                    return;
                }
                // Every failed try is marked on the status bar; a refusal (false) breaks out at
                // once without waiting for further tries.
                this.SocketReconnectFailed(type);
                if (accepted == false)
                {
                    break;
                }
            }
            // Reached after a refusal, after the last try, or when reconnect was switched off. A
            // logout or a closed window shows no dialog here.
            if (!this.isLogout && !this.isDisposed)
            {
                this.BeginInvoke(new DelConfirmRelogin(this.ConfirmRelogin), "The connection to the server is lost.", "Relogin");
            }
        }

        /// <summary>
        /// Offers to log in again (the program restarts at the login window); otherwise it ends.
        /// </summary>
        private void ConfirmRelogin(string message, string caption)
        {
            // The flag is set before the dialog and never cleared here, so both relogin workers
            // and a forced close together raise at most one dialog.
            if (this.bFlagRelogin)
            {
                return;
            }
            this.bFlagRelogin = true;
            if (MessageBox.Show(message + "\nLog in again?", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.LogOut2();
            }
            else
            {
                // isLogout is set before Close, so the sockets dropping while the window closes
                // start no relogin.
                this.isLogout = true;
                this.Close();
            }
        }

        /// <summary>
        /// Asks the transaction gateway for a ping reply; a gateway silent for longer than its
        /// limit is closed, so that it is logged in again.
        /// </summary>
        private void tmrPing_Tick(object sender, EventArgs e)
        {
            // No ping is sent while a relogin runs, so a connection being rebuilt is not closed.
            if (this.isLogout || this.tgReloginBGWorker.IsBusy)
            {
                return;
            }
            TransactionConnection.Instance.CheckConnection();
            if (PingTransGetawayRespond.ShouldClosed())
            {
                PingTransGetawayRespond.ResetLastTime();
                // The stored time is reset before closing, so the next tick does not find the
                // gateway silent again at once.
                TransactionConnection.Instance.Close();
            }
        }

        /// <summary>
        /// The same check for the market gateway, skipped while the market relogin runs.
        /// </summary>
        private void tmrMigPinger_Tick(object sender, EventArgs e)
        {
            if (this.isLogout || this.migReloginBGWorker.IsBusy)
            {
                return;
            }
            MarketInfoConnection.Instance.CheckConnection();
            if (PingMarketGetawayRespond.ShouldClosed())
            {
                PingMarketGetawayRespond.ResetLastTime();
                MarketInfoConnection.Instance.Close();
            }
        }

        /// <summary>
        /// The signal bar shows the transaction gateway's ping rating (5 best, 0 none); a rating
        /// of 2 or less shows High Latency.
        /// </summary>
        private void UpdateSignalStrength(int signalStrength)
        {
            this.signalBar.Value = signalStrength;
            // For example, 2 shows the latency label, 3 hides it, and 0 hides it because 0 means
            // no signal rather than a slow one.
            this.lblLatency.Visible = signalStrength > 0 && signalStrength <= 2;
        }

        #endregion

        #region Status bar

        private void appTimeTimer_Tick(object sender, EventArgs e)
        {
            // Until the server time is known, the local clock is shown.
            Time time = ServerTime.Instance.AppTime;
            if (time == null)
            {
                this.lblTime.Text = DateTime.Now.ToString("HH:mm:ss");
                return;
            }
            // Each tick advances the server time by one step, so the shown clock depends on the
            // timer firing regularly. For example, 9, 5, 3 shows "09:05:03".
            time.Tick();
            this.lblTime.Text = string.Format("{0:00}:{1:00}:{2:00}", time.Hour, time.Minute, time.Second);
        }

        /// <summary>
        /// The servers' states as the gateways report them, on the status labels' tooltips.
        /// </summary>
        private void timerTooltipServerStatus_Tick(object sender, EventArgs e)
        {
            ServerData server = ServerData.Instance;
            this.toolTip.SetToolTip(this.lblTS, "Transaction Server : " + server.TsStatus);
            this.toolTip.SetToolTip(this.lblJats, "Transaction Gateway / JATS : " + server.JatsStatus);
            this.toolTip.SetToolTip(this.lblMIS, "Market Information : " + server.MiStatus);
            this.toolTip.SetToolTip(this.lblMH, "Market History : " + server.MHStatus);
            this.toolTip.SetToolTip(this.lblTsTradingStatus, "Trading : " + server.TsTradingStatus);
            // The TS label is green for every state except DISCONNECTED and UNKNOWN.
            bool tsUp = server.TsStatus != TsServerStatusField.ETsServerStatus.DISCONNECTED && server.TsStatus != TsServerStatusField.ETsServerStatus.UNKNOWN;
            this.lblTS.BackColor = tsUp ? Color.ForestGreen : Color.Red;
            this.lblTS.ForeColor = Color.White;
            // A status named TRADING_X shows as X; other names are shown whole.
            this.lblTsTradingStatus.Text = server.TsTradingStatus.ToString().Replace("TRADING_", "");
        }

        #endregion

        #region Tickers

        /// <summary>
        /// Asks the market gateway for the composite index ticker, the news the ticker shows and
        /// the regional indices and exchange rates, and subscribes to their updates.
        /// </summary>
        private void RequestTickers()
        {
            // Only one worker runs at a time, so a call while it is busy is dropped. For example,
            // two quick reconnects send the requests only once.
            if (!this.indexTickerBGWorker.IsBusy)
            {
                this.indexTickerBGWorker.RunWorkerAsync();
            }
        }

        private void indexTickerBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MarketInfoConnection mig = MarketInfoConnection.Instance;
            // Each feed is asked for with "l" and then "s", the same pair the regional index
            // window sends; the second call's reference overwrites the first.
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexTicker("l", "COMPOSITE"));
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexTicker("s", "COMPOSITE"));
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgIQPlusNews("l", "*", out this.lastMsgRefIQPlusNews));
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgIQPlusNews("s", "*", out this.lastMsgRefIQPlusNews));
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgBrokerNews("l", "*", out this.lastMsgRefBrokerNews));
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgBrokerNews("s", "*", out this.lastMsgRefBrokerNews));
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexAndCurrency("l", "*", out this.lastMsgRefRegionalIndexAndCurrency));
            mig.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexAndCurrency("s", "*", out this.lastMsgRefRegionalIndexAndCurrency));
        }

        private void UpdateIndexTicker(IndexTickerRespond itr)
        {
            // The ticker grid must already hold a row 0; only its cell values are replaced.
            iGRow row = this.gridIndexTicker.Rows[0];
            row.Cells["currentindex"].Value = itr.GetCurrentindex().ToString("#,##0.000");
            // The three format sections cover positive, negative and zero values. For example,
            // 12.5 gives "+12.500", -3 gives "-3.000" and 0 gives "0".
            row.Cells["changeindex"].Value = itr.GetChangeindex().ToString("+#,##0.000;-#,##0.000;0");
            // For example, 0.456 gives "+0.46%".
            row.Cells["changepersen"].Value = itr.GetChangepersen().ToString("+0.00;-0.00;0") + "%";
            row.Cells["open"].Value = itr.GetOpenindex().ToString("#,##0.000");
            row.Cells["high"].Value = itr.GetHighindex().ToString("#,##0.000");
            row.Cells["low"].Value = itr.GetLowindex().ToString("#,##0.000");
            row.Cells["close"].Value = itr.GetPreviousindex().ToString("#,##0.000");
            row.Cells["freq"].Value = itr.GetFrequency().ToString("#,##0");
            row.Cells["vol"].Value = itr.GetVolume().ToString("#,##0");
            row.Cells["val"].Value = itr.GetValue().ToString("#,##0");
            row.Cells["up"].Value = itr.GetUp();
            row.Cells["down"].Value = itr.GetDown();
            row.Cells["nochange"].Value = itr.GetNochange();
            // Lime for a rise, red for a fall and yellow for no change; only the three change
            // columns are coloured.
            Color color = itr.GetChangeindex() > 0 ? Color.Lime : itr.GetChangeindex() < 0 ? Color.Red : Color.Yellow;
            foreach (string key in new[] { "currentindex", "changeindex", "changepersen" })
            {
                row.Cells[key].ForeColor = color;
            }
            this.obOnMessageIndexTicker = itr;
        }

        /// <summary>
        /// Scrolls the index ticker by a few pixels while it is wider than the window, and back to
        /// its start at the end.
        /// </summary>
        private void indexTimer_Tick(object sender, EventArgs e)
        {
            iGScrollBar bar = this.gridIndexTicker.HScrollBar;
            // Each tick moves the bar 10 further; once the value reaches Maximum it jumps back to
            // 0. For example, with a maximum of 100 the value goes 90, 100, then 0.
            bar.Value = bar.Value >= bar.Maximum ? 0 : bar.Value + 10;
        }

        private void gridIndexTicker_CellClick(object sender, iGCellClickEventArgs e)
        {
            this.GetFormStart(typeof(FrmSectorIndex), null, -1, -1, true, -1, -1);
        }

        private static void AddNews(List<KeyValuePair<string, string>> list, string newsID, string headline)
        {
            if (string.IsNullOrEmpty(headline))
            {
                return;
            }
            lock (list)
            {
                // A repeated id drops its old entry and goes to the front. For example, ids [7, 5]
                // followed by 5 again give [5, 7].
                list.RemoveAll(n => n.Key == newsID);
                list.Insert(0, new KeyValuePair<string, string>(newsID, headline));
            }
        }

        private static KeyValuePair<string, string> GetNews(List<KeyValuePair<string, string>> list, int index)
        {
            lock (list)
            {
                // The index wraps with modulo; for example, 3 items and index 4 give item 1. An
                // empty list gives a null key and empty text, so the click handlers then open
                // nothing.
                return list.Count == 0 ? new KeyValuePair<string, string>(null, "") : list[index % list.Count];
            }
        }

        /// <summary>
        /// Every ten seconds the ticker goes blank for a second, then shows the next headlines:
        /// IQPlus news on the left, broker news on the right.
        /// </summary>
        private void tmrNewsTicker2_Tick(object sender, EventArgs e)
        {
            this.news1.Text = "";
            this.news2.Text = "";
            // The clear timer shows the next headlines when it fires and then disables itself,
            // which leaves the blank gap between headlines.
            this.tmrNewsTickerClear.Enabled = true;
        }

        private void tmrNewsTickerClear_Tick(object sender, EventArgs e)
        {
            this.tmrNewsTickerClear.Enabled = false;
            // Each counter grows by one per showing; GetNews' modulo maps it onto the current list
            // length.
            KeyValuePair<string, string> news = GetNews(this.newsIQPlus, this.indexNews1++);
            this.news1.Text = news.Value;
            this.news1.Tag = news.Key;
            news = GetNews(this.newsBroker, this.indexNews2++);
            this.news2.Text = news.Value;
            this.news2.Tag = news.Key;
        }

        private void news1_Click(object sender, EventArgs e)
        {
            // The tag is null while the list was empty, so no window opens.
            if (this.news1.Tag != null)
            {
                this.GetFormStart(typeof(FrmIQPlusNews), this.news1.Tag, -1, -1, true, -1, -1);
            }
        }

        private void news2_Click(object sender, EventArgs e)
        {
            if (this.news2.Tag != null)
            {
                this.GetFormStart(typeof(FrmBrokerNews), this.news2.Tag, -1, -1, true, -1, -1);
            }
        }

        private void barButtonTickerShow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.panel2.Visible = true;
            this.tmrNewsTicker2.Enabled = true;
            // Called directly, so headlines appear at once instead of after the first interval.
            this.tmrNewsTickerClear_Tick(sender, e);
        }

        private void barButtonTickerClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.panel2.Visible = false;
            this.tmrNewsTicker2.Enabled = false;
            // Both timers stop, so a pending clear tick does not fill the hidden labels.
            this.tmrNewsTickerClear.Enabled = false;
        }

        /// <summary>
        /// World indices and exchange rates from the index feed, every minute.
        /// </summary>
        private void apiBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            APIHelper api = new APIHelper();
            // Both the form's own flag and the Form's IsDisposed end the loop.
            while (!this.isDisposed && !this.IsDisposed)
            {
                try
                {
                    ApiCurrencyRespond[] result = api.GetAPIObjectData().ToArray();
                    if (result.Length > 0 && this.IsHandleCreated && !this.isDisposed)
                    {
                        this.delApiCurrencyUpdate = new DelApiCurrencyUpdate(this.ApiCurrencyUpdate);
                        this.BeginInvoke(this.delApiCurrencyUpdate, new object[] { result });
                    }
                }
                catch (Exception ex)
                {
                    // A failed fetch is only logged; the loop waits and tries again.
                    AppLogger.Instance.AddLog("ERROR-Application", "LoadApiCurrency : " + ex.Message);
                }
                // 600 sleeps of 100 ms make the one-minute wait. Short steps let the thread notice
                // a closed window within about 100 ms.
                for (int i = 0; i < 600 && !this.isDisposed && !this.IsDisposed; i++)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// The currency strip: up to three indices on the left, three rates on the right, green
        /// up and red down.
        /// </summary>
        private void ApiCurrencyUpdate(ApiCurrencyRespond[] arrResult)
        {
            // OType 0 marks indices and 1 marks rates; other types are ignored. The grid's fixed
            // row count decides how many are shown. For example, 2 rows and 1 rate leave the
            // second row's rate cells blank.
            ApiCurrencyRespond[] indices = arrResult.Where(r => r.OType == 0).ToArray();
            ApiCurrencyRespond[] rates = arrResult.Where(r => r.OType == 1).ToArray();
            for (int i = 0; i < this.gridIndexCurrency.Rows.Count; i++)
            {
                iGRow row = this.gridIndexCurrency.Rows[i];
                SetCurrencyCells(row, "NameIndex", "RateIndex", i < indices.Length ? indices[i] : null);
                SetCurrencyCells(row, "NameCurr", "RateCurr", i < rates.Length ? rates[i] : null);
            }
        }

        private static void SetCurrencyCells(iGRow row, string nameKey, string rateKey, ApiCurrencyRespond item)
        {
            // A missing item blanks both cells. Leading '-' characters are stripped from the name,
            // and the value is shown with grouping and two decimals.
            row.Cells[nameKey].Value = item == null ? "" : item.S.TrimStart('-');
            row.Cells[rateKey].Value = item == null ? "" : item.N.ToString("#,##0.00");
            // The sign of U1 picks the colour; zero or a missing item gives yellow.
            row.Cells[rateKey].ForeColor = item == null || item.U1 == 0 ? Color.Yellow : item.U1 > 0 ? Color.Lime : Color.Red;
        }

        private void gridIndexCurrency_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            this.GetFormStart(typeof(FrmCurrency), null, -1, -1, true, -1, -1);
        }

        #endregion

        #region Messages and notifications

        /// <summary>
        /// Shows the trading server's new messages.
        /// </summary>
        private void tmrMsgFromTs_Tick(object sender, EventArgs e)
        {
            // The flag keeps a tick that arrives while messages are still being shown from
            // starting a second pass; the finally block clears it even when showing throws.
            if (this.frmMessage != null && !this.frmMessage.IsDisposed && !this.bFlagStillShowMessage)
            {
                this.bFlagStillShowMessage = true;
                try
                {
                    this.frmMessage.ShowNewMessages(this);
                }
                finally
                {
                    this.bFlagStillShowMessage = false;
                }
            }
        }

        /// <summary>
        /// Tells the user, once a session, of the accounts under a margin call and those to be
        /// force-sold, where the user is to be notified of margins.
        /// </summary>
        private void tmrNotificationMcFs_Tick(object sender, EventArgs e)
        {
            // MessageBox.Show is modal and keeps pumping timer ticks, so the flag stops later
            // ticks from stacking more boxes.
            if (!UserData.Instance.AllowNotifMargin || this.bFlagTimerMessageBox)
            {
                return;
            }
            List<ClientNotificationRespond> marginCall = ClientNotificationTable.Instance.GetListMarginCallNotification();
            List<ClientNotificationRespond> forcedSell = ClientNotificationTable.Instance.GetListForcedSellNotification();
            this.bFlagTimerMessageBox = true;
            try
            {
                // The shown flags are set before the box and never cleared here, so each kind
                // appears at most once. There is one line per account in the form "ClientAccID
                // ClientAccName : NotifMessage".
                if (!this.bHasShownFirstNotifMc && marginCall.Count > 0)
                {
                    this.bHasShownFirstNotifMc = true;
                    MessageBox.Show(this, string.Join("\n", marginCall.Select(n => n.GetFieldData().ClientAccID + " " + n.GetFieldData().ClientAccName + " : " + n.GetFieldData().NotifMessage)),
                        "Margin Call", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (!this.bHasShownFirstNotifFs && forcedSell.Count > 0)
                {
                    this.bHasShownFirstNotifFs = true;
                    MessageBox.Show(this, string.Join("\n", forcedSell.Select(n => n.GetFieldData().ClientAccID + " " + n.GetFieldData().ClientAccName + " : " + n.GetFieldData().NotifMessage)),
                        "Forced Sell", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.bFlagTimerMessageBox = false;
            }
        }

        /// <summary>
        /// The dealer's Client Margin label blinks while a margin notification is unseen.
        /// </summary>
        private void StartAlertClientMarginRatio()
        {
            this.lblClientMargin.Visible = true;
            this.timerAlertClientMarginRatio.Enabled = true;
        }

        private void timerAlertClientMarginRatio_Tick(object sender, EventArgs e)
        {
            // Each tick swaps the colour between red and dim gray, which makes the blink.
            this.lblClientMargin.BackColor = this.lblClientMargin.BackColor == Color.Red ? Color.DimGray : Color.Red;
        }

        private void lblClientMargin_Click(object sender, EventArgs e)
        {
            // A click stops the blinking, restores the colour and opens the margin list.
            this.timerAlertClientMarginRatio.Enabled = false;
            this.lblClientMargin.BackColor = Color.DimGray;
            this.formClientMarginRatio = (FrmListofClientMarginRatio)this.GetFormStart(typeof(FrmListofClientMarginRatio), null, -1, -1, true, -1, -1);
        }

        /// <summary>
        /// New client notifications are listed in the notification window.
        /// </summary>
        private void HandleNewDataNotificationRespond()
        {
            // The window is created again if it was never made or has been closed. A visible
            // window is refreshed, a hidden one is shown, and both are brought to the front.
            if (this.frmNotificationList == null || this.frmNotificationList.IsDisposed)
            {
                this.frmNotificationList = new FrmNotificationList(this);
            }
            if (this.frmNotificationList.Visible)
            {
                this.frmNotificationList.RefreshDataMemory();
            }
            else
            {
                this.frmNotificationList.Show();
            }
            this.frmNotificationList.BringToFront();
        }

        /// <summary>
        /// Login PIN2 while PIN2 is not entered, Logout PIN2 while it is.
        /// </summary>
        private void SetPin2Menu()
        {
            // The O and R menu pairs are switched together, so exactly one of login or logout is
            // enabled in each pair.
            bool confirmed = this.IsPin2Confirmed();
            this.menuLoginPin2_O.Enabled = !confirmed;
            this.menuLoginPin2_R.Enabled = !confirmed;
            this.mnuLogoutPin2_O.Enabled = confirmed;
            this.mnuLogoutPin2_R.Enabled = confirmed;
        }

        /// <summary>
        /// Asks the gateways for the stock and broker lists again, so that new or changed stocks
        /// reach the tables the forms read.
        /// </summary>
        private void timerReloadMasterData_Tick(object sender, EventArgs e)
        {
            // No reload is sent during a market relogin, since Relogin itself asks for the names
            // again.
            if (this.isLogout || this.migReloginBGWorker.IsBusy)
            {
                return;
            }
            // The counter only numbers the log lines.
            this.cReloadMasterData++;
            AppLogger.Instance.AddLog("INFO-Application", "Reload master data " + this.cReloadMasterData);
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgBrokerName("l", "*"));
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockName("l", "*"));
            // The stock-data subscription is sent only when the transaction gateway is not
            // relogging.
            if (!this.tgReloginBGWorker.IsBusy)
            {
                TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetTSStockDataSubscribe());
            }
        }

        #endregion
    }
}
