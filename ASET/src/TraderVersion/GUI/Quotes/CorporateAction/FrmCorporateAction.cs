/*
 * Shows corporate-action records from the market-info socket in a grid, filtered by a
 * favourite-stock group chosen in a combo box. On load the form registers as a socket listener and
 * sends an "l" request. OnMessage buffers each CorporateActionRespond in lstDataFromList until the
 * ListIdentityRespond matching lastMsgRef arrives with status "1". A BackgroundWorker then posts
 * UpdateList to the UI thread, an "s" request is sent, and each later record is posted on its own
 * to UpdateData. Every record is also kept in htCorpAction by ID, so a change of group can rebuild
 * the grid, and closing sends a "u" request and removes the listener.
 */
#region Using

using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

using EvteRio.Windows.iGridLib;

using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Config;
using TraderVersion.Code.Utility;
using TraderVersion.Code.Data.FavouriteStock;

using TraderVersion.Code.Utililty.ColumnSelector;

using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

#endregion

namespace TraderVersion.GUI.Quotes.CorporateAction
{
    /// <summary>
    /// Receives socket callbacks through IGeneralSocket; only OnMessage does work, and it hands all
    /// grid changes to the UI thread with BeginInvoke.
    /// </summary>
    public class FrmCorporateAction : Form, IGeneralSocket
    {
        #region ---- Data Member ----

        //For Process ListIdentityRespond 
        delegate void DelCorpActionList();
        //For sub

        delegate void DelCorpActionSubscribe(CorporateActionRespond corpActionRes);

        DelCorpActionList delCorpActionList;
        DelCorpActionSubscribe delCorpActionSubscribe;

        private Form mdiParent;

        /// <summary>
        /// Holds each outgoing request string in turn; it is overwritten by every send.
        /// </summary>
        private string msg;
        /// <summary>
        /// Set by the "l" request in Load; only a ListIdentityRespond carrying this reference ends
        /// the buffering phase.
        /// </summary>
        private string lastMsgRef;
        /// <summary>
        /// Latest record per ID; a second record with the same ID replaces the first, so grid
        /// rebuilds show one row per ID.
        /// </summary>
        private Hashtable htCorpAction = new Hashtable();

        //For get data
        private List<CorporateActionRespond> lstDataFromList = new List<CorporateActionRespond>();

        /// <summary>
        /// Stock codes whose records are shown, with "*" meaning every stock; while it is empty, as
        /// it is until a group is chosen, UpdateData adds no row.
        /// </summary>
        private List<string> filterStock = new List<string>();

        /// <summary>
        /// Set on close so the background worker and OnMessage stop posting work to the form.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// False while the initial list is arriving; records are then buffered instead of being
        /// drawn one at a time.
        /// </summary>
        private bool listDone = false;

        private string groupName;
        /// <summary>
        /// Combo items in this list are never removed by RefreshComboBoxFavStock even though they
        /// are not favourite groups.
        /// </summary>
        private List<string> reserveGroupName = new List<string> { "(ALL)" };

        //For Manage Form Size , Location
        private static FormAttribute formAttribute = new FormAttribute();

        #endregion

        #region ---- Constructor ----

        public FrmCorporateAction(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;

            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LATE_NIGHT);

            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;

            //Manage Form Size , Location
            formAttribute.ApplyAttributeOnConstructor(this);
        }

        #endregion

        #region ---- Form & Control Event ----

        private void FrmCorporateAction_Load(object sender, EventArgs e)
        {
            //For Add Column Selector on right click
            ColumnSelector cs = new ColumnSelector(gridCorpAction);

            try
            {
                // Added before the favourite groups so it is the first item, and kept because it
                // is listed in reserveGroupName.
                cboFavStock.Items.Add("(ALL)");
                RefreshComboBoxFavStock();

                // Socket event, before the request so that no reply to it is missed
                SocketEvent.Instance.AddEventListener(SocketConnType.CorporateAction, this);

                // The out reference is stored so OnMessage can match the ListIdentityRespond that
                // answers this request.
                msg = MarketMessageWrapper.GetRequestMsgCorporateAction("l", "*", out lastMsgRef);
                MarketInfoConnection.Instance.WriteSocketData(msg);

                cboFavStock.Focus();
            }
            catch (Exception ex)
            {
            }
        }

        private void FrmCorporateAction_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Sent before the listener is removed; any exception here skips the remaining
                // close steps because the catch is empty.
                msg = MarketMessageWrapper.GetRequestMsgCorporateAction("u", "*");
                MarketInfoConnection.Instance.WriteSocketData(msg);

                SocketEvent.Instance.RemoveEventListener(SocketConnType.CorporateAction, this);
                // Any callback or worker still queued sees this flag and skips BeginInvoke on the
                // closing form.
                isDisposed = true;

                //Manage Form Size , Location OnClosed
                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception ex)
            {
            }
        }

        private void cboStock_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        private void helperBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread, so it only posts UpdateList to the UI thread rather
            // than touching the grid itself.
            if (isDisposed)
                return;
            delCorpActionList = new DelCorpActionList(UpdateList);
            this.BeginInvoke(delCorpActionList);

        }

        #endregion

        #region ---- Interface Implements ----

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {

            if (data == null)
                return;

            // Exact type comparison, so a subclass of either response type falls through both
            // branches.
            if (data.GetType() == typeof(TraderVersion.Message.Market.Response.Object.CorporateActionRespond))
            {
                CorporateActionRespond corpActionRes = (CorporateActionRespond)data;

                // Before the list completes, records are only buffered; UpdateList draws them all
                // at once.
                if (!listDone)
                {
                    lstDataFromList.Add(corpActionRes);
                }
                else
                {
                    if (isDisposed)
                        return;
                    delCorpActionSubscribe = new DelCorpActionSubscribe(UpdateData);
                    this.BeginInvoke(delCorpActionSubscribe, corpActionRes);
                }

                // Stored in both phases, so a later group change can redraw every record received
                // so far.
                htCorpAction[corpActionRes.GetID()] = corpActionRes;
            }
            else if (data.GetType() == typeof(TraderVersion.Code.Message.Market.Response.Object.ListIdentityRespond))
            {
                ListIdentityRespond listIdentityRes = (ListIdentityRespond)data;
                // Status "1" on the reply to this form's own "l" request ends buffering; other
                // replies are ignored.
                if (listIdentityRes.GetMsgRef() == lastMsgRef
                   && (listIdentityRes.GetStatus_list() == "1"))
                {

                    // Example: with 3 buffered records, the worker posts UpdateList, which draws
                    // those 3, while records arriving after listDone is set go to UpdateData
                    // directly.
                    helperBGWorker.RunWorkerAsync();

                    msg = MarketMessageWrapper.GetRequestMsgCorporateAction("s", "*");
                    MarketInfoConnection.Instance.WriteSocketData(msg);
                    listDone = true;
                }
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion

        #region ---- Method ----

        /// <summary>
        /// Always appends a row and never looks for an existing row with the same ID; only
        /// RefreshGridCorpAction, which rebuilds from htCorpAction, shows one row per ID.
        /// </summary>
        private void UpdateData(CorporateActionRespond data)
        {
            // Example: a filter of {"AAA","BBB"} shows a record for "AAA" and skips one for "CCC",
            // while {"*"} shows both.
            if (filterStock.Contains("*") || filterStock.Contains(data.GetStock()))
            {
                // Taken before Rows.Add, so the count is the index of the row about to be added.
                int rowID = gridCorpAction.Rows.Count;
                gridCorpAction.Rows.Add();
                // The cell keys must match the column keys set in InitializeComponent, or the
                // lookup fails.
                gridCorpAction.Rows[rowID].Cells["Code"].Value = data.GetStock();
                gridCorpAction.Rows[rowID].Cells["Type"].Value = data.GetCorporateType();
                gridCorpAction.Rows[rowID].Cells["Amount"].Value = data.GetAmount();
                gridCorpAction.Rows[rowID].Cells["Ratio1"].Value = data.GetRatio1();
                gridCorpAction.Rows[rowID].Cells["Ratio2"].Value = data.GetRatio2();
                gridCorpAction.Rows[rowID].Cells["CumDate"].Value = data.GetCumDate();
                gridCorpAction.Rows[rowID].Cells["ExDate"].Value = data.GetExDate();
                gridCorpAction.Rows[rowID].Cells["RecDate"].Value = data.GetRecDate();
                gridCorpAction.Rows[rowID].Cells["DistDate"].Value = data.GetDistDate();
                gridCorpAction.Rows[rowID].Cells["ID"].Value = data.GetID();

            }
        }

        private void UpdateList()
        {
            for (int i = 0; i < lstDataFromList.Count; i++)
            {
                CorporateActionRespond data = lstDataFromList[i];
                UpdateData(data);
            }
        }

        private void ResetFilterGrid(List<string> newFilter)
        {
            //Reset the filter
            this.filterStock = newFilter;
            // Rebuilds rather than filtering the current rows, so stocks newly in the filter
            // reappear from htCorpAction.
            RefreshGridCorpAction();
        }

        private void RefreshGridCorpAction()
        {
            gridCorpAction.Rows.Clear();
            // Rows follow Hashtable enumeration order, not the order records arrived in.
            foreach (object temp in htCorpAction.Values)
            {
                CorporateActionRespond data = (CorporateActionRespond)temp;
                UpdateData(data);
            }
        }

        //Check whether group name is reserved name
        private bool isReserveGroupName(string groupName)
        {
            // Example: " [Group] " trims to "[Group]" and returns true, while "Group" returns
            // false; a null argument throws at Trim.
            groupName = groupName.Trim();

            if (groupName.StartsWith("[") && groupName.EndsWith("]"))
                return true;
            return false;
        }

        private void RefreshComboBoxFavStock()
        {
            Hashtable htFavStock = FavouriteStockTable.Instance.GetFavStockList();

            //For Add into combo box
            foreach (object groupNameTemp in htFavStock.Keys)
            {
                if (groupNameTemp != null)
                {
                    string groupName = groupNameTemp.ToString();

                    if (!cboFavStock.Items.Contains(groupName))
                        cboFavStock.Items.Add(groupName);
                }
            }

            //For Remove from combo box if no longer exist
            List<string> noLongerExistionTable = new List<string>();
            // Names to remove are collected first, because removing them inside this foreach would
            // change the collection being enumerated.
            foreach (object groupNameTemp in cboFavStock.Items)
            {
                if (groupNameTemp != null)
                {
                    string groupName = groupNameTemp.ToString();
                    if (!htFavStock.ContainsKey(groupName) && !reserveGroupName.Contains(groupName))
                        noLongerExistionTable.Add(groupName);
                }
            }

            for (int i = 0; i < noLongerExistionTable.Count; i++)
            {
                cboFavStock.Items.Remove(noLongerExistionTable[i]);
            }
            // Clears the remembered group when the selected item was removed or none was ever
            // chosen.
            if (cboFavStock.SelectedItem == null)
                groupName = null;
        }

        //On User Change the cboFavStock 
        private void ChangeFavStockCbo()
        {
            if (cboFavStock.SelectedItem != null)
            {
                List<string> lstStock = new List<string>();
                //Get selected combo box item
                groupName = cboFavStock.SelectedItem.ToString();
                // The grid is cleared before the group is looked up, so an unknown group leaves it
                // empty while the previous filter stays in force for live updates.
                gridCorpAction.Rows.Clear();

                // Case-insensitive, so "(all)" also selects every stock through the "*" filter.
                if (groupName.Equals("(ALL)", StringComparison.InvariantCultureIgnoreCase))
                {
                    lstStock.Add("*");
                    ResetFilterGrid(lstStock);
                }
                else
                {
                    if (FavouriteStockTable.Instance.GetFavStock(groupName) != null)
                    {
                        //Ref to Table Memory
                        //The stock list must be split by ","
                        string strStock = FavouriteStockTable.Instance.GetFavStock(groupName).GetStockList();
                        //Check if stock is available
                        string[] strArrayStock = strStock.Split(',');

                        // Split always returns at least one element, so this is always true;
                        // entries are not trimmed, so "AAA, BBB" gives " BBB", which does not
                        // match "BBB".
                        if (strArrayStock.Length > 0)
                        {
                            lstStock = strArrayStock.ToList<string>();
                            ResetFilterGrid(lstStock);
                        }
                    }
                }
            }
        }

        private void cboFavStock_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeFavStockCbo();
        }

        private void FrmCorporateAction_LocationChanged(object sender, EventArgs e)
        {
            if (AppSetting.SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(mdiParent, this);
            }
        }

        private void FrmCorporateAction_SizeChanged(object sender, EventArgs e)
        {
            // Maximizing is turned into docking: the first maximize restores the window and sets
            // Dock to Fill, and the next sets Dock back to None; other Dock values are left as
            // they are.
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

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled, so it is not passed on after the form
            // closes.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region ---- Designer ----
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private iGrid gridCorpAction;
        private iGColHdrStyleDesign iGColHdrStyleDesign1;
        private iGColHdrStyleDesign iGColHdrStyleDesign2;
        private iGColHdrStyleDesign iGColHdrStyleDesign3;
        private iGCellStyle gridCorpActionCol9CellStyle;
        private iGColHdrStyle gridCorpActionCol9ColHdrStyle;
        private BackgroundWorker helperBGWorker;
        private Label lblGroupName;
        private ComboBox cboFavStock;
        private EvteRio.Windows.iGridLib.Filtering.iGAutoFilterManager afmCorpAction;

        /// <summary>
        /// Builds ten columns whose keys UpdateData writes by name; the "ID" column is hidden and
        /// only holds the record ID.
        /// </summary>
        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.iGColHdrStyleDesign1 = new EvteRio.Windows.iGridLib.iGColHdrStyleDesign();
            this.iGColHdrStyleDesign2 = new EvteRio.Windows.iGridLib.iGColHdrStyleDesign();
            this.iGColHdrStyleDesign3 = new EvteRio.Windows.iGridLib.iGColHdrStyleDesign();
            this.gridCorpActionCol9CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCorpActionCol9ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCorpAction = new EvteRio.Windows.iGridLib.iGrid();
            this.helperBGWorker = new System.ComponentModel.BackgroundWorker();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.cboFavStock = new System.Windows.Forms.ComboBox();
            this.afmCorpAction = new EvteRio.Windows.iGridLib.Filtering.iGAutoFilterManager();
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpAction)).BeginInit();
            this.SuspendLayout();
            // 
            // iGColHdrStyleDesign1
            // 
            this.iGColHdrStyleDesign1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGColHdrStyleDesign2
            // 
            this.iGColHdrStyleDesign2.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGColHdrStyleDesign3
            // 
            this.iGColHdrStyleDesign3.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridCorpAction
            // 
            this.gridCorpAction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCorpAction.AutoResizeCols = true;
            iGridColPattern1.Key = "Code";
            iGridColPattern1.Text = "Code";
            iGridColPattern1.Width = 74;
            iGridColPattern2.Key = "Type";
            iGridColPattern2.Text = "Type";
            iGridColPattern2.Width = 77;
            iGridColPattern3.ColHdrStyle = this.iGColHdrStyleDesign1;
            iGridColPattern3.Key = "Amount";
            iGridColPattern3.Text = "Amount";
            iGridColPattern3.Width = 77;
            iGridColPattern4.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGridColPattern4.Key = "Ratio1";
            iGridColPattern4.Text = "Ratio 1";
            iGridColPattern4.Width = 77;
            iGridColPattern5.ColHdrStyle = this.iGColHdrStyleDesign3;
            iGridColPattern5.Key = "Ratio2";
            iGridColPattern5.Text = "Ratio 2";
            iGridColPattern5.Width = 77;
            iGridColPattern6.Key = "CumDate";
            iGridColPattern6.Text = "CumDate";
            iGridColPattern6.Width = 77;
            iGridColPattern7.Key = "ExDate";
            iGridColPattern7.Text = "ExDate";
            iGridColPattern7.Width = 77;
            iGridColPattern8.Key = "RecDate";
            iGridColPattern8.Text = "RecDate";
            iGridColPattern8.Width = 77;
            iGridColPattern9.Key = "DistDate";
            iGridColPattern9.Text = "DistDate";
            iGridColPattern9.Width = 77;
            iGridColPattern10.CellStyle = this.gridCorpActionCol9CellStyle;
            iGridColPattern10.ColHdrStyle = this.gridCorpActionCol9ColHdrStyle;
            iGridColPattern10.Key = "ID";
            iGridColPattern10.Text = "ID";
            iGridColPattern10.Visible = false;
            this.gridCorpAction.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGridColPattern1,
            iGridColPattern2,
            iGridColPattern3,
            iGridColPattern4,
            iGridColPattern5,
            iGridColPattern6,
            iGridColPattern7,
            iGridColPattern8,
            iGridColPattern9,
            iGridColPattern10});
            this.gridCorpAction.EnsureVisibleAutoHScroll = false;
            this.gridCorpAction.EnsureVisibleAutoVScroll = false;
            this.gridCorpAction.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Grid;
            this.gridCorpAction.Header.Height = 22;
            this.gridCorpAction.Location = new System.Drawing.Point(-1, 22);
            this.gridCorpAction.Name = "gridCorpAction";
            this.gridCorpAction.ReadOnly = true;
            this.gridCorpAction.Size = new System.Drawing.Size(710, 137);
            this.gridCorpAction.TabIndex = 2;
            this.gridCorpAction.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            // 
            // helperBGWorker
            // 
            this.helperBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.helperBGWorker_DoWork);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(3, 3);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(42, 13);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "Group :";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFavStock
            // 
            this.cboFavStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFavStock.FormattingEnabled = true;
            this.cboFavStock.Location = new System.Drawing.Point(45, 0);
            this.cboFavStock.Name = "cboFavStock";
            this.cboFavStock.Size = new System.Drawing.Size(121, 21);
            this.cboFavStock.TabIndex = 1;
            this.cboFavStock.SelectionChangeCommitted += new System.EventHandler(this.cboFavStock_SelectionChangeCommitted);
            // 
            // afmCorpAction
            // 
            this.afmCorpAction.Grid = this.gridCorpAction;
            // 
            // FrmCorporateAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 158);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.cboFavStock);
            this.Controls.Add(this.gridCorpAction);
            this.Name = "FrmCorporateAction";
            this.Text = "Corporate Action";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCorporateAction_FormClosed);
            this.Load += new System.EventHandler(this.FrmCorporateAction_Load);
            this.LocationChanged += new System.EventHandler(this.FrmCorporateAction_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmCorporateAction_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpAction)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        #endregion
        #endregion Designer

    }
}
