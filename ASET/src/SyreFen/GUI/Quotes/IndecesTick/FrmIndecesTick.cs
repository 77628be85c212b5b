/*
 * Shows a live, newest-first list of time ticks for one market index chosen from a combo box, fed
 * by the market-info socket. Picking an index maps its display name to a short code and sends the
 * "u" request for the previous code. It then sends the "l" request for the new one, and when the
 * matching list response with status "1" comes back, OnMessage sends the "s" request. Tick
 * messages for the current code are buffered in lstData by OnMessage, and a one-second UI timer
 * drains that buffer into the grid through UpdateList and WriteIndicesTick. Closing the form sends
 * "u" for the current code and detaches the socket listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyreFen.Properties;
using EvteRio.Windows.iGridLib;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using static TraderVersion.Code.Config.AppSetting;
using TraderVersion.Code.Utility;
using TraderVersion.Code.Utililty;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using TraderVersion.Code.Message.Market.Wrapper;

namespace SyreFen.GUI.Quotes.IndecesTick
{    
    /// <summary>
    /// Implements IGeneralSocket so SocketEvent can deliver market-info callbacks to the form; only
    /// OnMessage does any work, and the other three callbacks are empty.
    /// </summary>
    public class FrmIndecesTick : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Static, so one FormAttribute instance is shared by every FrmIndecesTick; the constructor
        /// and FormClosed both pass this form to it.
        /// </summary>
        static FormAttribute formAttribute = new FormAttribute();

        /// <summary>
        /// Fixed colour mode passed to ControlsColor.ApplyColorToControls in the constructor.
        /// </summary>
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.LIGHT;

        /// <summary>
        /// Matches UpdateList, which helperBGWorker1_DoWork wraps in this delegate to marshal the
        /// call onto the UI thread.
        /// </summary>
        public delegate void DelIndTickList();
        private delegate void DelIndicesTimeTickList(List<TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond> lstTobbp);

        private Form mdiParent;

        private ArrayList lstIdTickIndex = new ArrayList();

        /// <summary>
        /// Message reference handed by ref to each GetRequestMsgIndicesTick call; OnMessage acts on
        /// a ListIdentityRespond only when its reference equals the value held here.
        /// </summary>
        private string lstmsgRef;
        /// <summary>
        /// Ticks that passed the filter in OnMessage and wait for UpdateList to write them; Load
        /// swaps it for a synchronized wrapper.
        /// </summary>
        private ArrayList lstData = new ArrayList();
        private string msg;
        /// <summary>
        /// Code of the index now selected; OnMessage filters ticks by it, and both the "s" request
        /// and FormClosed's "u" request are built for it.
        /// </summary>
        private string indexCodeNew;
        /// <summary>
        /// Code last requested by ProcessCBO; it stays null until the first selection, and
        /// ProcessCBO compares it with indexCodeNew to skip a repeated selection.
        /// </summary>
        private string indexCodeOld;
        /// <summary>
        /// Set in FormClosed so helperBGWorker1_DoWork stops posting work to a closed form.
        /// </summary>
        private bool isDisposed;

        private System.ComponentModel.IContainer components;
        private EvteRio.Windows.iGridLib.iGrid gridIndicesTick;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndecesTickCol15CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndecesTickCol15ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndecesTickCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndecesTickCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndecesTickCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndecesTickCol4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndecesTickCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndecesTickCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndecesTickCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndecesTickCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndecesTickCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndecesTickCol7ColHdrStyle;
        private DevExpress.XtraEditors.ComboBoxEdit cboIndex;
        private System.ComponentModel.BackgroundWorker helperBGWorker;
        private System.ComponentModel.BackgroundWorker helperBGWorker1;
        private System.Windows.Forms.Timer IndicesTickTimer;

        public FrmIndecesTick(Form mdiParent)
        {
            // Must run first: it creates the grid, combo and timer that the theme and
            // form-attribute calls below act on.
            this.InitializeComponent();

            this.Icon = global::SyreFen.Properties.Resources.Icon;

            ControlsColor.ApplyColorToControls(this, theme);

            this.mdiParent = mdiParent;
            // Makes the form an MDI child of the given parent; the stored field is used again by
            // FrmIndicesTick_LocationChanged.
            this.MdiParent = this.mdiParent;
            formAttribute.ApplyAttributeOnConstructor(this);
            
        }
        
        private void IndicesTick_Load(Object sender, EventArgs e)
        {
            // The ColumnSelector is not stored; it is only handed the grid to act on.
            new ColumnSelector(this.gridIndicesTick);

            // Any exception in this block is swallowed, so a failure early on also skips filling
            // the combo and registering for socket callbacks.
            try
            {
                // Template style with two decimals, right aligned. Each non-string column gets its
                // own copy below, so changing one column's FormatString leaves the other columns
                // alone.
                iGCellStyle cellStyle = new iGCellStyle();
                cellStyle.FormatString = "{0:n2}";
                cellStyle.TextAlign = iGContentAlignment.MiddleRight;

                foreach (iGCol col in this.gridIndicesTick.Cols)
                {
                    if (col.CellStyle.ValueType != typeof(System.String))
                    {
                        iGCellStyle styleIx = new iGCellStyle();
                        styleIx.CloneProperties(cellStyle);

                        col.CellStyle = styleIx;
                    }

                    // Value and Lot show whole numbers; Price, Chg and Chg% show two decimals. For
                    // example 1234567.891 shows as 1,234,567 in Value and 1,234,567.89 in Price
                    // under an English culture.
                    if (col.Key == "Value")
                    {
                        col.CellStyle.FormatString = "{0:n0}";
                    }
                    else if (col.Key == "Chg%")
                    {
                        col.CellStyle.FormatString = "{0:n2}";
                    }
                    else if (col.Key == "Chg")
                    {
                        col.CellStyle.FormatString = "{0:n2}";
                    }
                    else if (col.Key == "Price")
                    {
                        col.CellStyle.FormatString = "{0:n2}";
                    }
                    else if (col.Key == "Lot")
                    {
                        col.CellStyle.FormatString = "{0:n0}";
                    }
                }

                FillIndexComboBox();

                this.cboIndex.Focus();

                // Registered only after the combo is filled; from here on OnMessage may add to
                // lstData.
                SocketEvent.Instance.AddEventListener(TraderVersion.Connectivity.Socket.Management.Event.SocketConnType.MARKETINFO, this);

                // The synchronized wrapper locks each single call, so an Add from OnMessage and a
                // Clone or Clear from UpdateList never run at the same moment.
                this.lstData = ArrayList.Synchronized(this.lstData);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Fills the drop-down with display names in a fixed order; each needs a branch in
        /// GetCboIndexValue, or it maps to an empty code.
        /// </summary>
        private void FillIndexComboBox()
        {
            cboIndex.Properties.Items.Add("JAKARTA_ISLAMIC_INDEX");
            cboIndex.Properties.Items.Add("MAIN_BOARD_INDEX");
            cboIndex.Properties.Items.Add("MUTUAL_FUND");
            cboIndex.Properties.Items.Add("RIGHT");
            cboIndex.Properties.Items.Add("WARRANT");
            cboIndex.Properties.Items.Add("ABX");
            cboIndex.Properties.Items.Add("JCI");
            cboIndex.Properties.Items.Add("IDX30");
            cboIndex.Properties.Items.Add("INFOBANK15");
            cboIndex.Properties.Items.Add("SMINFRA18");
            cboIndex.Properties.Items.Add("MNC36");
            cboIndex.Properties.Items.Add("INVESTOR33");
            cboIndex.Properties.Items.Add("I_GRADE");
            cboIndex.Properties.Items.Add("IDXSMC_COM");
            cboIndex.Properties.Items.Add("IDXSMC_LIQ");
            cboIndex.Properties.Items.Add("IDXHIDIV20");
            cboIndex.Properties.Items.Add("IDXBUMN20");
            cboIndex.Properties.Items.Add("JII70");
            cboIndex.Properties.Items.Add("IDX80");
            cboIndex.Properties.Items.Add("IDXV30");
            cboIndex.Properties.Items.Add("IDXG30");
            cboIndex.Properties.Items.Add("BASIC_INDUSTRY_CHEMICALS");
            cboIndex.Properties.Items.Add("LQ45");
            cboIndex.Properties.Items.Add("DEVELOPMENT_BOARD_INDEX");
            cboIndex.Properties.Items.Add("KOMPAS100");
            cboIndex.Properties.Items.Add("BISNIS-27");
            cboIndex.Properties.Items.Add("PEFINDO25");
            cboIndex.Properties.Items.Add("SRI-KEHATI");
            cboIndex.Properties.Items.Add("INDONESIA_SHARIA_STOCK_INDEX");
            cboIndex.Properties.Items.Add("IDX_QUALITY30");
            cboIndex.Properties.Items.Add("IDX_ESG_LEADERS");
            cboIndex.Properties.Items.Add("IDX_BASIC_MATERIALS");
            cboIndex.Properties.Items.Add("IDX_CONSUMER_CYCLICALS");
            cboIndex.Properties.Items.Add("IDX_ENERGY");
            cboIndex.Properties.Items.Add("IDX_FINANCIALS");
            cboIndex.Properties.Items.Add("IDX_HEALTHCARE");
            cboIndex.Properties.Items.Add("IDX_INDUSTRIALS");
            cboIndex.Properties.Items.Add("IDX_CONSUMER_NON_CYCLICALS");
            cboIndex.Properties.Items.Add("IDX_PROPERTIES_REAL_ESTATE");
            cboIndex.Properties.Items.Add("IDX_TECHNOLOGY");
            cboIndex.Properties.Items.Add("IDX_TRANSPORTATION_LOGISTIC");
        }

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Sorts incoming messages by their exact runtime type, so a subclass of either type
        /// matches neither branch and is ignored.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            if (data.GetType() == typeof(TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond))
            {
                TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond msgResp = (TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond)data;
                // Only ticks whose index code equals the current selection are buffered; they
                // reach the grid on the next timer tick, not here.
                if (CheckFilter(msgResp.GetIndexCode(), indexCodeNew))
                    lstData.Add(msgResp);
                
            }
            else if (data.GetType() == typeof(TraderVersion.Code.Message.Market.Response.Object.ListIdentityRespond))
            {
                TraderVersion.Code.Message.Market.Response.Object.ListIdentityRespond msgResp = (TraderVersion.Code.Message.Market.Response.Object.ListIdentityRespond)data;

                // Acts only on the response to this form's latest request, matched by message
                // reference, and only with status "1". It then sends the "s" request for the
                // current code, again passing lstmsgRef by ref.
                if (msgResp.GetMsgRef() == this.lstmsgRef && msgResp.GetStatus_list() == "1")
                {
                    msg = MarketMessageWrapper.GetRequestMsgIndicesTick("s", indexCodeNew, ref lstmsgRef);
                    TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg);
                }
            }
        }

        /// <summary>
        /// Returns whether the tick's index code equals the filter code after both go through
        /// AppUtil.CastNullToEmptyString. The comparison is case-sensitive: "LQ45" against "LQ45"
        /// gives true, "lq45" against "LQ45" gives false.
        /// </summary>
        private bool CheckFilter(string indexCode, string filterIndexCode)
        {

            filterIndexCode = AppUtil.CastNullToEmptyString(filterIndexCode);
            indexCode = AppUtil.CastNullToEmptyString(indexCode);

            if (filterIndexCode == indexCode) { return true; } else { return false; }
        }

        /// <summary>
        /// Disconnects and errors cause no action; the grid keeps the rows it already has.
        /// </summary>
        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Drains the tick buffer into the grid. It runs on the UI thread from the timer and the
        /// combo handlers, and also when helperBGWorker1_DoWork posts it.
        /// </summary>
        private void UpdateList()
        {
            try
            {
                // Copies the buffer and then empties it, so each buffered tick is written once
                // while OnMessage keeps adding new ones.
                ArrayList lstDataTmp = (ArrayList)lstData.Clone();

                lstData.Clear();

                // Items are written in buffer order and each one goes to row 0, so the last one
                // buffered ends up on top.
                for (int i = 0; i < lstDataTmp.Count; i++)
                {
                    Object tmpData = (Object)lstDataTmp[i];
                    // The cast throws for any item that is not an IndicesTimeTickRespond. The
                    // catch then drops the rest of this batch, which has already been cleared from
                    // lstData.
                    TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond obj = (TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond)tmpData;
                    if (obj != null)
                    {
                        WriteIndicesTick(obj);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns the vertical scroll position as a percentage of the scroll bar's Maximum; for
        /// example Value 50 with Maximum 200 gives 25. With Value and Maximum both 0, the double
        /// division gives NaN instead of throwing.
        /// </summary>
        double getVScrollPosPerc()
        {
            double ret = 0;
            double vscrlVal = gridIndicesTick.VScrollBar.Value;
            double vscrlMax = gridIndicesTick.VScrollBar.Maximum;
            ret = vscrlVal / vscrlMax * 100;

            return ret;
        }
        /// <summary>
        /// Writes one tick straight to the grid without going through the buffer.
        /// </summary>
        private void UpdateData(TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond data)
        {
            WriteIndicesTick(data);
        }

        /// <summary>
        /// Adds one tick as a new top row, so the grid reads newest first. A failure is printed to
        /// the console and the tick is dropped, but a row already inserted stays.
        /// </summary>
        private void WriteIndicesTick(TraderVersion.Code.Message.Market.Response.Object.IndicesTimeTickRespond data)
        {
            try
            {
                int idx = 0;

                this.gridIndicesTick.Rows.Insert(0);

                // The No cell of the new row is always 1; that column is hidden by default.
                this.gridIndicesTick.Rows[idx].Cells["No"].Value = idx + 1;
                this.gridIndicesTick.Rows[idx].Cells["Time"].Value = data.GetTime();
                this.gridIndicesTick.Rows[idx].Cells["Price"].Value = data.GetPrice();
                this.gridIndicesTick.Rows[idx].Cells["Chg"].Value = data.GetChange();
                // Change as a percentage of the previous index. For example, change 10 on a previous
                // index of 1000 gives 1. A previous index of 0 divides by 1 instead, so the cell shows change × 100.
                this.gridIndicesTick.Rows[idx].Cells["Chg%"].Value = (data.GetChange() / (data.GetPrevIndex() == 0 ? 1 : data.GetPrevIndex())) * 100;
                this.gridIndicesTick.Rows[idx].Cells["Freq"].Value = data.GetFreq();
                this.gridIndicesTick.Rows[idx].Cells["Lot"].Value = data.GetVolume();
                this.gridIndicesTick.Rows[idx].Cells["Value"].Value = data.GetValue();

                // All three cells are coloured by IGridHelper from the change value, so Price
                // takes the colour of its move rather than of its level.
                IGridHelper.SetIGVCellPositiveColor(this.gridIndicesTick.Rows[idx].Cells["Chg"], data.GetChange());
                IGridHelper.SetIGVCellPositiveColor(this.gridIndicesTick.Rows[idx].Cells["Chg%"], data.GetChange());
                IGridHelper.SetIGVCellPositiveColor(this.gridIndicesTick.Rows[idx].Cells["Price"], data.GetChange());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Switches the subscription to indexCodeNew; nothing is sent when the code is unchanged
        /// unless refresh is true. On the first selection indexCodeOld is still null, so the "u"
        /// request is built with a null code.
        /// </summary>
        private void ProcessCBO(bool refresh = false)
        {
            if (indexCodeNew != indexCodeOld || refresh == true)
            {
                // The "u" request ends the subscription of the index shown so far.
                msg = MarketMessageWrapper.GetRequestMsgIndicesTick("u", indexCodeOld, ref lstmsgRef);
                TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg);

                // Cleared after the old subscription ends, so ticks of the old index neither stay
                // on screen nor get written by the next UpdateList. Late ticks of the old code
                // fail CheckFilter, since indexCodeNew has already changed.
                gridIndicesTick.Rows.Clear();
                lstData.Clear();
                
                // The ListIdentityRespond to this request, matched by its reference, makes
                // OnMessage send the "s" request.
                msg = MarketMessageWrapper.GetRequestMsgIndicesTick("l", indexCodeNew, ref lstmsgRef);
                TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg);

                // Recorded last, so the next change sends "u" for this code.
                indexCodeOld = indexCodeNew;

            }
        }

        /// <summary>
        /// Wired to the combo's SelectedValueChanged event. It maps the display text to its code
        /// and switches the subscription; an unknown text yields an empty code, which is still
        /// passed on.
        /// </summary>
        private void cboIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((cboIndex.EditValue != null))
            {
                indexCodeNew = GetCboIndexValue(cboIndex.EditValue.ToString());
                ProcessCBO();
            }
        }

        /// <summary>
        /// Maps a display name to the code used in requests and in tick filtering. Many codes equal
        /// the name, such as "LQ45" → "LQ45", while others are shortened, such as
        /// "JAKARTA_ISLAMIC_INDEX" → "JII". Text with no branch returns an empty string.
        /// </summary>
        private string GetCboIndexValue(string cboText)
        {
            string ret = "";

            if (cboText == "AGRICULTURE")
            {
                ret = "AGRI";
            }
            else if (cboText == "COMPOSITE_INDEX")
            {
                ret = "COMPOSITE";
            }
            else if (cboText == "CONSUMER_GOODS")
            {
                ret = "CONSUMER";
            }
            else if (cboText == "FINANCE")
            {
                ret = "FINANCE";
            }
            else if (cboText == "INFRASTRUCTURE_UTIL_TRANSPORTATION")
            {
                ret = "INFRASTRUC";
            }
            else if (cboText == "JAKARTA_ISLAMIC_INDEX")
            {
                ret = "JII";
            }
            else if (cboText == "MAIN_BOARD_INDEX")
            {
                ret = "MBX";
            }
            else if (cboText == "MANUFACTURE")
            {
                ret = "MANUFACTUR";
            }
            else if (cboText == "MINING")
            {
                ret = "MINING";
            }
            else if (cboText == "MISCELLANEOUS_INDUSTRY")
            {
                ret = "MISC-IND";
            }
            else if (cboText == "MUTUAL_FUND")
            {
                ret = "MUTI";
            }
            else if (cboText == "PROPERTY_CONSTRUCTION")
            {
                ret = "PROPERTY";
            }
            else if (cboText == "RIGHT")
            {
                ret = "RGHI";
            }
            else if (cboText == "TRADE_AND_SERVICE")
            {
                ret = "TRADE";
            }
            else if (cboText == "WARRANT")
            {
                ret = "WARI";
            }
            else if (cboText == "ABX")
            {
                ret = "ABX";
            }
            else if (cboText == "JCI")
            {
                ret = "JCI";
            }
            else if (cboText == "IDX30")
            {
                ret = "IDX30";
            }
            else if (cboText == "INFOBANK15")
            {
                ret = "INFOBANK15";
            }
            else if (cboText == "SMINFRA18")
            {
                ret = "SMINFRA18";
            }
            else if (cboText == "MNC36")
            {
                ret = "MNC36";
            }
            else if (cboText == "INVESTOR33")
            {
                ret = "INVESTOR33";
            }
            else if (cboText == "I_GRADE")
            {
                ret = "I_GRADE";
            }
            else if (cboText == "IDXSMC_COM")
            {
                ret = "IDXSMC_COM";
            }
            else if (cboText == "IDXSMC_LIQ")
            {
                ret = "IDXSMC_LIQ";
            }
            else if (cboText == "IDXHIDIV20")
            {
                ret = "IDXHIDIV20";
            }
            else if (cboText == "IDXBUMN20")
            {
                ret = "IDXBUMN20";
            }
            else if (cboText == "JII70")
            {
                ret = "JII70";
            }
            else if (cboText == "IDX80")
            {
                ret = "IDX80";
            }
            else if (cboText == "IDXV30")
            {
                ret = "IDXV30";
            }
            else if (cboText == "IDXG30")
            {
                ret = "IDXG30";
            }
            else if (cboText == "BASIC_INDUSTRY_CHEMICALS")
            {
                ret = "BASIC-IND";
            }
            else if (cboText == "LQ45")
            {
                ret = "LQ45";
            }
            else if (cboText == "DEVELOPMENT_BOARD_INDEX")
            {
                ret = "DBX";
            }
            else if (cboText == "KOMPAS100")
            {
                ret = "KOMPAS100";
            }
            else if (cboText == "BISNIS-27")
            {
                ret = "BISNIS-27";
            }
            else if (cboText == "PEFINDO25")
            {
                ret = "PEFINDO25";
            }
            else if (cboText == "SRI-KEHATI")
            {
                ret = "SRI-KEHATI";
            }
            else if (cboText == "INDONESIA_SHARIA_STOCK_INDEX")
            {
                ret = "ISSI";
            }
            else if (cboText == "IDX_QUALITY30")
            {
                ret = "IDXQ30";
            }
            else if (cboText == "IDX_ESG_LEADERS")
            {
                ret = "IDXESGL";
            }
            else if (cboText == "IDX_BASIC_MATERIALS")
            {
                ret = "IDXBASIC";
            }
            else if (cboText == "IDX_CONSUMER_CYCLICALS")
            {
                ret = "IDXCYCLIC";
            }
            else if (cboText == "IDX_ENERGY")
            {
                ret = "IDXENERGY";
            }
            else if (cboText == "IDX_FINANCIALS")
            {
                ret = "IDXFINANCE";
            }
            else if (cboText == "IDX_HEALTHCARE")
            {
                ret = "IDXHEALTH";
            }
            else if (cboText == "IDX_INDUSTRIALS")
            {
                ret = "IDXINDUST";
            }
            else if (cboText == "IDX_CONSUMER_NON_CYCLICALS")
            {
                ret = "IDXNONCYC";
            }
            else if (cboText == "IDX_PROPERTIES_REAL_ESTATE")
            {
                ret = "IDXPROPERT";
            }
            else if (cboText == "IDX_TECHNOLOGY")
            {
                ret = "IDXTECHNO";
            }
            else if (cboText == "IDX_TRANSPORTATION_LOGISTIC")
            {
                ret = "IDXTRANS";
            }

            return ret;
        }

        /// <summary>
        /// When FormMagnify is on, passes the parent and this form to FormUtil.MagnifyFormLocation
        /// on every move.
        /// </summary>
        private void FrmIndicesTick_LocationChanged(object sender, EventArgs e)
        {
            if (SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(this.mdiParent, this);
            }
        }

        /// <summary>
        /// Turns Enter into Tab so that Enter moves focus to the next control.
        /// </summary>
        private void FrmIndicesTick_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Maximizing is undone at once and instead toggles the form between DockStyle.Fill and
        /// DockStyle.None. Setting Normal fires SizeChanged again, but the state check stops a
        /// second toggle.
        /// </summary>
        private void FrmIndicesTick_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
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


        /// <summary>
        /// Escape closes the form whichever control has focus; returning true stops the key from
        /// reaching that control.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {               
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Scrolls to the bottom and selects the last row. On an empty grid the index -1 throws,
        /// and the catch ends the call after the scroll.
        /// </summary>
        protected void SetSelectedRowToLast(iGrid grid)
        {
            try
            {
                grid.VScrollBar.Value = grid.VScrollBar.Maximum;
                grid.Rows[grid.Rows.Count - 1].Selected = true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Holds the delegate that helperBGWorker1_DoWork posts; the property below exposes it.
        /// </summary>
        DelIndTickList delIdTickList;
        public DelIndTickList _delIdTickList
        {
            get { return delIdTickList; }
            set { delIdTickList = value; }
        }

        /// <summary>
        /// Runs on a worker thread, so it does not touch the grid itself: BeginInvoke queues
        /// UpdateList on the form's UI thread and returns at once. It is skipped once the form has
        /// closed.
        /// </summary>
        private void helperBGWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (isDisposed) { return; }
            _delIdTickList = new DelIndTickList(UpdateList);
            this.BeginInvoke(_delIdTickList);
        }

        /// <summary>
        /// Sends the "u" request for the current code and marks the form closed for
        /// helperBGWorker1_DoWork. It then stops socket callbacks and updates the shared
        /// FormAttribute. All steps share one try, so an exception in the send skips everything
        /// after it, the listener removal included.
        /// </summary>
        private void FrmIndicesTick_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                msg = MarketMessageWrapper.GetRequestMsgIndicesTick("u", indexCodeNew, ref lstmsgRef);
                TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg);

                this.isDisposed = true;

                SocketEvent.Instance.RemoveEventListener(SocketConnType.MARKETINFO, this);

                formAttribute.UpdateAttributeOnClosed(this);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// When focus leaves the combo, updates the filter code without calling ProcessCBO, so no
        /// request is sent and indexCodeOld is unchanged. lstData is emptied first, so the
        /// UpdateList call that follows writes nothing.
        /// </summary>
        private void cboIndex_Leave(object sender, EventArgs e)
        {
            if ((cboIndex.EditValue != null))
            {
                indexCodeNew = GetCboIndexValue(cboIndex.SelectedItem.ToString());
                lstData.Clear();

                UpdateList();
            }
        }

        /// <summary>
        /// Wired to the combo's DragDrop event; it does the same as cboIndex_Leave.
        /// </summary>
        private void cboIndex_DropDownClosed(object sender, DragEventArgs e)
        {
            if ((cboIndex.EditValue != null))
            {
                indexCodeNew = GetCboIndexValue(cboIndex.SelectedItem.ToString());
                lstData.Clear();

                UpdateList();
            }
        }

        /// <summary>
        /// Fires every 1000 ms on the UI thread once InitializeComponent enables the timer, so
        /// buffered ticks reach the grid about a second or less after they arrive.
        /// </summary>
        private void IndicesTickTimer_Tick(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Disposes the designer container, which holds IndicesTickTimer, then lets the base form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eight grid columns keyed No, Time, Price, Chg, Chg%, Freq, Lot and Value; Load
        /// and WriteIndicesTick look up these keys, and No, Freq and Lot start hidden. It also
        /// wires the form, combo, worker and timer handlers and starts the one-second timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridIndecesTickCol15CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndecesTickCol15ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndecesTickCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndecesTickCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndecesTickCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndecesTickCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndecesTickCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndecesTickCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndecesTickCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndecesTickCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndecesTickCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndecesTickCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndicesTick = new EvteRio.Windows.iGridLib.iGrid();
            this.cboIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.helperBGWorker1 = new System.ComponentModel.BackgroundWorker();
            this.IndicesTickTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridIndicesTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIndex.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridIndicesTick
            // 
            this.gridIndicesTick.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridIndicesTick.AutoResizeCols = true;
            iGColPattern1.Key = "No";
            iGColPattern1.MaxWidth = 81;
            iGColPattern1.MinWidth = 20;
            iGColPattern1.Text = "No";
            iGColPattern1.Visible = false;
            iGColPattern1.Width = 40;
            iGColPattern2.Key = "Time";
            iGColPattern2.Text = "Time";
            iGColPattern2.Width = 83;
            iGColPattern3.CellStyle = this.gridIndecesTickCol15CellStyle;
            iGColPattern3.ColHdrStyle = this.gridIndecesTickCol15ColHdrStyle;
            iGColPattern3.Key = "Price";
            iGColPattern3.Text = "Price";
            iGColPattern3.Width = 80;
            iGColPattern4.CellStyle = this.gridIndecesTickCol3CellStyle;
            iGColPattern4.ColHdrStyle = this.gridIndecesTickCol3ColHdrStyle;
            iGColPattern4.Key = "Chg";
            iGColPattern4.Text = "+/-";
            iGColPattern4.Width = 67;
            iGColPattern5.CellStyle = this.gridIndecesTickCol4CellStyle;
            iGColPattern5.ColHdrStyle = this.gridIndecesTickCol4ColHdrStyle;
            iGColPattern5.Key = "Chg%";
            iGColPattern5.Text = "(%)";
            iGColPattern5.Width = 67;
            iGColPattern6.CellStyle = this.gridIndecesTickCol5CellStyle;
            iGColPattern6.ColHdrStyle = this.gridIndecesTickCol5ColHdrStyle;
            iGColPattern6.Key = "Freq";
            iGColPattern6.Text = "Freq";
            iGColPattern6.Visible = false;
            iGColPattern7.CellStyle = this.gridIndecesTickCol6CellStyle;
            iGColPattern7.ColHdrStyle = this.gridIndecesTickCol6ColHdrStyle;
            iGColPattern7.Key = "Lot";
            iGColPattern7.Text = "Lot";
            iGColPattern7.Visible = false;
            iGColPattern7.Width = 80;
            iGColPattern8.CellStyle = this.gridIndecesTickCol7CellStyle;
            iGColPattern8.ColHdrStyle = this.gridIndecesTickCol7ColHdrStyle;
            iGColPattern8.Key = "Value";
            iGColPattern8.Text = "Value";
            iGColPattern8.Width = 101;
            this.gridIndicesTick.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8});
            this.gridIndicesTick.EnsureVisibleAutoHScroll = false;
            this.gridIndicesTick.EnsureVisibleAutoVScroll = false;
            this.gridIndicesTick.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridIndicesTick.Header.Height = 21;
            this.gridIndicesTick.HighlightSelCells = false;
            this.gridIndicesTick.Location = new System.Drawing.Point(2, 31);
            this.gridIndicesTick.Name = "gridIndicesTick";
            this.gridIndicesTick.ReadOnly = true;
            this.gridIndicesTick.Size = new System.Drawing.Size(419, 246);
            this.gridIndicesTick.TabIndex = 4;
            this.gridIndicesTick.Tag = "OERows";
            this.gridIndicesTick.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            // 
            // cboIndex
            // 
            this.cboIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboIndex.Location = new System.Drawing.Point(2, 5);
            this.cboIndex.Name = "cboIndex";
            this.cboIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboIndex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboIndex.Size = new System.Drawing.Size(419, 20);
            this.cboIndex.TabIndex = 5;
            this.cboIndex.SelectedValueChanged += new System.EventHandler(this.cboIndex_SelectionChangeCommitted);
            this.cboIndex.DragDrop += new System.Windows.Forms.DragEventHandler(this.cboIndex_DropDownClosed);
            this.cboIndex.Leave += new System.EventHandler(this.cboIndex_Leave);
            // 
            // helperBGWorker1
            // 
            this.helperBGWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.helperBGWorker1_DoWork);
            // 
            // IndicesTickTimer
            // 
            this.IndicesTickTimer.Enabled = true;
            this.IndicesTickTimer.Interval = 1000;
            this.IndicesTickTimer.Tick += new System.EventHandler(this.IndicesTickTimer_Tick);
            // 
            // FrmIndecesTick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 279);
            this.Controls.Add(this.cboIndex);
            this.Controls.Add(this.gridIndicesTick);
            this.Name = "FrmIndecesTick";
            this.Tag = "OERows";
            this.Text = "Indices Tick";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmIndicesTick_FormClosed);
            this.Load += new System.EventHandler(this.IndicesTick_Load);
            this.LocationChanged += new System.EventHandler(this.FrmIndicesTick_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmIndicesTick_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmIndicesTick_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridIndicesTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIndex.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
