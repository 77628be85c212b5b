/*
 * Shows market news in a grid, with the selected item's text in a read-only text box below. For
 * market-type news, loading sends two requests over the shared MarketInfoConnection. The form then
 * registers with SocketEvent for Market socket messages, and each NewsRespond is posted to the UI
 * thread and added as a row unless a row keyed by the MD5 of its content already exists. BEI info
 * messages from BrokerNewsTable are merged in on load and on every timer tick, keyed the same way.
 * Closing sends a request built with "u", stops listening and marks the form closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utility;
using static TraderVersion.Code.Config.AppSetting;
using TraderVersion.Code.Data.BrokerNews;
using TraderVersion.Code.Utililty;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Code.Message.Trans.Response.Object;
using DevExpress.XtraEditors;

namespace TraderVersion.GUI.News.MarketNews
{
    public partial class FrmMarketNews : XtraForm, IGeneralSocket
    {
        #region Field

        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.DEFAULT;

        /// <summary>
        /// Delegate used to post NewsRespond handling to the UI thread; it is rebuilt for each
        /// message.
        /// </summary>
        private DelMarketNews delMkNews;
        private Form mdiParent;
        /// <summary>
        /// Holds the latest request string written to the socket.
        /// </summary>
        private String msg;
        /// <summary>
        /// Set on close; OnMessage checks it so that nothing is posted to a closed form.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Chooses the title and whether market requests are sent on load; the one-argument
        /// constructor uses MARKET.
        /// </summary>
        private NewsType newsType;
        /// <summary>
        /// Holds the content of socket news rows only. BEI info rows have no entry here, so list
        /// positions can differ from grid row positions.
        /// </summary>
        private List<string> lstContent = new List<string>();
        /// <summary>
        /// Static, so one FormAttribute is shared by every open form of this type.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();
        #endregion

        private delegate void DelMarketNews(NewsRespond ortk);

        #region Constructor

        public FrmMarketNews(System.Windows.Forms.Form mdiParent, NewsType newsType)
        {
            InitializeComponent();
            Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            this.newsType = newsType;
            formAttribute.ApplyAttributeOnConstructor(this);
        }
        
        public FrmMarketNews(System.Windows.Forms.Form mdiParent)
        {
            InitializeComponent();
            Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            this.newsType = NewsType.MARKET;
            formAttribute.ApplyAttributeOnConstructor(this);
        }


        #endregion

        /// <summary>
        /// Walks every message held by BrokerNewsTable and adds rows only for those not yet shown.
        /// The MD5 of the message text is the row key, so repeated calls, including those from the
        /// timer, add nothing twice. Date and Time come from the local clock at the moment the row
        /// is added, not from the message.
        /// </summary>
        private void UpdateBEIInfoFromTS()
        {
            SortedDictionary<String, MessageFromTsServer> ml = BrokerNewsTable.Instance.GetMessageList();
            foreach (KeyValuePair<String, MessageFromTsServer> kv in ml)
            {
                string msgKey = KeyUtil.GetMD5(kv.Value.GetFieldData().GetMessage());
                if (!this.gridMarketNews.Rows.KeyExists(msgKey))
                {
                    int rowIdx = gridMarketNews.Rows.Count;
                    this.gridMarketNews.Rows.Add();
                    // This No is rowIdx + 1 and can repeat a number used by a news row; the
                    // handlers recognise BEI rows by their headline prefix and never use No to
                    // index lstContent for them.
                    this.gridMarketNews.Rows[rowIdx].Cells["No"].Value = rowIdx + 1;
                    this.gridMarketNews.Rows[rowIdx].Cells["Date"].Value = DateTime.Now.ToString("yyyy-MM-dd");
                    this.gridMarketNews.Rows[rowIdx].Cells["Time"].Value = DateTime.Now.ToString("HH:mm:ss");
                    this.gridMarketNews.Rows[rowIdx].Cells["Headline"].Value = "BEI Info: " + kv.Value.GetFieldData().GetMessage();
                    this.gridMarketNews.Rows[rowIdx].Key = msgKey;
                }
            }
        }

        #region EventHandling

        private void FrmMarketNews_Load(object sender, EventArgs e)
        {
            ColumnSelector columnSelector = new ColumnSelector(this.gridMarketNews);
            // An exception in any step is caught, and the later steps in the block are skipped.
            try
            {
                // Only MARKET sends requests, one with "l" and one with "s"; the other types just
                // set the title. For every type the form then listens for Market messages and
                // merges BEI info.
                switch (newsType)
                {
                    case NewsType.MARKET:
                        Text = "Market News";
                        msg = MarketMessageWrapper.GetRequestMsgMarketNews("l", "*");
                        MarketInfoConnection.Instance.WriteSocketData(msg);
                        msg = MarketMessageWrapper.GetRequestMsgMarketNews("s", "*");
                        MarketInfoConnection.Instance.WriteSocketData(msg);
                        break;
                    case NewsType.RENBEVEX:
                        Text = "Renbevex News";
                        break;
                    case NewsType.ANNOUNCEMENT:
                        Text = "Announcement News";
                        break;
                }
                SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
                UpdateBEIInfoFromTS();
            }
            catch (Exception ex)
            {
            }
            
        }


        /// <summary>
        /// Nothing is done on connect, disconnect or error.
        /// </summary>
        public void OnConnected(object data, SocketConnType sockType)
        {
            
        }


        /// <summary>
        /// Only NewsRespond objects are handled; null and other message types are ignored.
        /// UpdateData is posted through BeginInvoke, so grid changes run on the form's thread.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
            {
                return;
            }
            else
            {
                if (data.GetType() == typeof(NewsRespond))
                {
                    NewsRespond content = (NewsRespond)data;
                    delMkNews = new DelMarketNews(UpdateData);
                    // Once the form is closed, the message is dropped rather than posted.
                    if (isDisposed)
                    {
                        return;
                    }
                    BeginInvoke(delMkNews, new object[]{content});
                }
            }
        }


        public void OnDisconnected(object data, SocketConnType sockType)
        {
            
        }


        public void OnError(object data, SocketConnType sockType)
        {

        }
        
        /// <summary>
        /// Sends a request built with "u", removes the form from the Market listeners and sets
        /// isDisposed. An exception in an early step skips the later ones.
        /// </summary>
        private void FrmMarketNews_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                msg = MarketMessageWrapper.GetRequestMsgMarketNews("u", "*");
                MarketInfoConnection.Instance.WriteSocketData(msg);
                SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
                isDisposed = true;
                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception ex)
            {
            }
            
        }

        /// <summary>
        /// Runs on the UI thread. Content already shown is found by its MD5 row key, so a repeated
        /// NewsRespond adds no row.
        /// </summary>
        private void UpdateData(NewsRespond data)
        {
            string rowKey = KeyUtil.GetMD5(data.GetContent());
            if (gridMarketNews.Rows.KeyExists(rowKey))
            {
                return;
            }
            int rowIndex = gridMarketNews.Rows.Count;
            gridMarketNews.Rows.Add();
            // No is the 1-based lstContent position, not the grid position, because BEI rows take
            // grid rows without list entries. Example: with two BEI rows shown, the first news
            // item goes to grid row 2, gets No 1, and is read back from lstContent[0].
            gridMarketNews.Rows[rowIndex].Cells[0].Value = (lstContent.Count+1);
            gridMarketNews.Rows[rowIndex].Cells[1].Value = data.GetDate();
            gridMarketNews.Rows[rowIndex].Cells[2].Value = data.GetTime();
            gridMarketNews.Rows[rowIndex].Cells[3].Value = data.GetHeadline();
            gridMarketNews.Rows[rowIndex].Key = rowKey;
            lstContent.Add(data.GetContent());
        }


        private void gridMarketNews_CurRowChanged(object sender, EventArgs e)
        {
            
            try
            {
                // A BEI row keeps its text in the headline, so that text is shown directly; other
                // rows use No - 1 to find their content. Having no current row or a failed lookup
                // throws, is caught, and leaves the text box unchanged.
                string headline = gridMarketNews.CurRow.Cells["Headline"].Value.ToString();
                if (headline.StartsWith("BEI Info:"))
                {
                    this.txtContent.Text = ReplaceStringContent(headline);
                    return;
                }
                int rowIndex = (int)gridMarketNews.CurRow.Cells[0].Value;
                string content = lstContent[rowIndex - 1];

                this.txtContent.Text = ReplaceStringContent(content);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Turns each "//" into a line break for the multiline text box; e.g. "a//b" shows as two
        /// lines.
        /// </summary>
        private string ReplaceStringContent(string content)
        {
            string newContent = "";
            newContent = content.Replace("//", Environment.NewLine);
            return newContent;
        }

        private void gridMarketNews_Click(object sender, EventArgs e)
        {
            
            try
            {
                // Same lookup as the row-change handler, written as if/else.
                string headline = gridMarketNews.CurRow.Cells["Headline"].Value.ToString();
                if (headline.StartsWith("BEI Info:"))
                {
                    this.txtContent.Text = ReplaceStringContent(headline);
                } else
                {
                    int rowIndex = (int)gridMarketNews.CurRow.Cells[0].Value - 1;
                    string content = lstContent[rowIndex];

                    this.txtContent.Text = ReplaceStringContent(content);
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        private void FrmMarketNews_LocationChanged(object sender, EventArgs e)
        {
            if (SettingOrder.FormMagnify)
            {
                // Runs only when the FormMagnify setting is on.
                FormUtil.MagnifyFormLocation(mdiParent, this);
            }
        }
        
        private void FrmMarketNews_SizeChanged(object sender, EventArgs e)
        {
            // A maximize is undone and toggles docking between filling the parent and no docking.
            // A second SizeChanged then sees Normal and skips this branch.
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

        #endregion

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form and is marked as handled; other keys go to the base handling.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The designer enables this timer with a 10000 ms interval, so BEI info is merged
            // again every 10 seconds.
            this.UpdateBEIInfoFromTS();
        }

    }

}
