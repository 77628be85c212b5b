/*
 * Lets the user pick a stock code, asks the market-info connection for that stock's research link,
 * and shows the link in an embedded browser. The form registers as a MARKET_INFO socket listener
 * on Load and removes itself on close. Each Reload builds a request and keeps the request's
 * message reference in lastMsgRef. OnMessage acts only on a ResearchRespond carrying that
 * reference and hands its link to OpenLink through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.GUI.News.Research
{
    public partial class FrmResearch : Form, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Normal;
        private Form mdiParent;
        private static FormAttribute formAttribute = new FormAttribute();
        private List<string> lstContent = new List<string>();
        /// <summary>
        /// Reference of the newest request; replies to earlier requests no longer match it and are
        /// ignored.
        /// </summary>
        private string lastMsgRef;

        public FrmResearch(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            
            formAttribute.ApplyAttributeOnConstructor(this);


        }

        private void FrmResearch_Load(object sender, EventArgs e)
        {
            // The form is registered before any request can be sent, so replies can reach
            // OnMessage; the matching removal is in FrmResearch_FormClosed.
            SocketEvent.Instance.AddEventListener(SocketConnType.MARKET_INFO, this);
            PrepareForm();
        }

        private void PrepareForm()
        {
            RefreshComboStockList();
        }

        #region ComboStock

        private void RefreshComboStockList()
        {
            try
            {
                cboStock.DisplayMember = "StockCode";
                cboStock.ValueMember = "StockCode";
                // Setting SelectedIndex to -1 after binding leaves no stock chosen. Any failure in
                // this block is swallowed, and the combo stays as it was.
                cboStock.DataSource = StockTable.Instance.GetTSStockDataTable();
                cboStock.SelectedIndex = -1;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                string rawPacket = "";
                string rep_id;
                // The request is built from the combo's text, so a code typed by hand is sent even
                // if it is not in the list. The out parameter returns the reference used to match
                // the reply.
                rawPacket =MarketMessageWrapper.GetRequestMsgResearch("l",cboStock.Text,out rep_id);
                lastMsgRef = rep_id;
                MarketInfoConnection.Instance.WriteSocketData(rawPacket);
            }
            catch (Exception)
            {
            }
        }

       

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
           
        }

        /// <summary>
        /// The research link of the last stock asked for is opened on the form's thread.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            ResearchRespond research = data as ResearchRespond;
            // The IsDisposed check keeps a reply that arrives after the form has closed from
            // calling BeginInvoke on a disposed form.
            if (research != null && research.GetMsgRef() == lastMsgRef && !IsDisposed)
            {
                BeginInvoke(new Action<string>(OpenLink), research.GetLink());
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
           
        }

        public void OnError(object data, SocketConnType sockType)
        {
           
        }
        #endregion

        private void FrmResearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removing the listener stops replies from being delivered to a closed form;
                // errors in this block are swallowed.
                SocketEvent.Instance.RemoveEventListener(SocketConnType.MARKET_INFO, this);
                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception)
            {
            }
        }
       

        private void OpenLink(string link)
        {
            try
            {
                // Navigation errors are swallowed, leaving the browser on its current page.
                webBrowser1.Navigate(link);
            }
            catch (Exception)
            {
            }
        }

       

        private void FrmResearch_LocationChanged(object sender, EventArgs e)
        {
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        private void FrmResearch_SizeChanged(object sender, EventArgs e)
        {
            // A maximize is undone and turned into a dock step: Top becomes Fill, Fill becomes
            // None, and any other Dock value is left unchanged.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                if (this.Dock == DockStyle.Top)
                    this.Dock = DockStyle.Fill;
                else if (this.Dock == DockStyle.Fill)
                    this.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Escape closes the form, which runs FrmResearch_FormClosed and so unregisters the socket
        /// listener; returning true keeps the key from the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // process key here
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            // standard key processing
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
