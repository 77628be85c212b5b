/*
 * Keeps a grid of rule orders in step with the transaction connection. The constructor registers
 * for socket messages and asks for the list. OnMessage writes each rule order reply into the
 * shared OrderRuleListData store under its lock and, once the window has a handle, queues
 * UpdateData on the UI thread to add, change or remove the grid row keyed by rule order ID. On
 * Load the grid is filled from the store. Amend and Withdraw read the row keys and open other
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.GUI.Transaction.RegularOrder;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.RuleOrder
{
    /// <summary>
    /// The rule (conditional) orders waiting for their rule ("rolr"), with the gateway's live
    /// changes. Every rule order is also kept in OrderRuleListData, which the rule order withdraw
    /// list reads.
    /// </summary>
    public partial class FrmRuleOrderList : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// The rule orders by rule order ID, shared by every form; lock it while writing or copying.
        /// </summary>
        public static Dictionary<string, RuleOrderListRespond> OrderRuleListData = new Dictionary<string, RuleOrderListRespond>();

        /// <summary>
        /// Lets OnMessage pass a reply to UpdateData through BeginInvoke.
        /// </summary>
        private delegate void DelUpdateData(RuleOrderListRespond obj);

        public FrmRuleOrderList(Form mdiParent)
            : base()
        {
            InitializeComponent();

            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            this.MdiParent = mdiParent;
            // Runs in the constructor, before Load, so replies may arrive while the window has no
            // handle; FrmRuleOrderList_Load catches up from the store.
            FirstLoad();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Only the grid is cleared; the shared store keeps its entries, and the rows come back
            // as the replies to the new request arrive.
            gridRuleOrderList.Rows.Clear();
            RequestRuleOrderList();
        }

        private void btnAmend_Click(object sender, EventArgs e)
        {
            RuleOrderListRespond ruleOrder = null;
            if (gridRuleOrderList.CurRow != null)
            {
                lock (OrderRuleListData)
                {
                    // Row keys are rule order IDs, set in UpdateData, so the key finds the stored
                    // reply; with no current row, or an ID no longer stored, the click ends.
                    OrderRuleListData.TryGetValue(StringUtil.CastToString(gridRuleOrderList.CurRow.Key), out ruleOrder);
                }
            }
            if (ruleOrder == null)
            {
                return;
            }
            // A withdrawn rule order is no longer amended, as the withdraw list no longer offers it.
            if (!String.IsNullOrEmpty(ruleOrder.GetFieldData().GetUserWithdrawName()))
            {
                MessageBox.Show("Rule order can not be Amend", "Amend", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FrmRegularOrderRule frm = new FrmRegularOrderRule(this, ruleOrder);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        /// <summary>
        /// The withdraw list with the selected rule orders (else the current one).
        /// </summary>
        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            List<iGRow> rows = gridRuleOrderList.SelectedRows.Cast<iGRow>().ToList();
            // Falls back to the current row when nothing is selected; with neither, an empty list
            // of IDs is passed.
            if (rows.Count == 0 && gridRuleOrderList.CurRow != null)
            {
                rows.Add(gridRuleOrderList.CurRow);
            }
            FrmRuleOrderWithdrawList frm = new FrmRuleOrderWithdrawList(this.MdiParent);
            frm.ListRuleOrderWillWithdraw = rows.Select(r => StringUtil.CastToString(r.Key)).ToList();
            frm.LoadDataFromListStringOrderID();
            frm.Show();
        }

        private void ApplyGridStyle()
        {
            iGCellStyle styleNumber = new iGCellStyle();
            // Groups thousands with no decimals; applied to Price and Lot only, while every column
            // is made read-only.
            styleNumber.FormatString = "{0:n0}";
            styleNumber.TextAlign = iGContentAlignment.MiddleRight;
            gridRuleOrderList.Cols["Price"].CellStyle = styleNumber;
            gridRuleOrderList.Cols["Lot"].CellStyle = styleNumber;
            foreach (iGCol col in gridRuleOrderList.Cols)
            {
                col.CellStyle.ReadOnly = iGBool.True;
            }
        }

        private void RequestRuleOrderList()
        {
            // Its message reference is not kept, because OnMessage takes replies by type alone, so
            // every rule order reply updates this grid.
            RuleOrderListRequest objReq = new RuleOrderListRequest();
            objReq.SetMsgRef(AppUtil.GenerateNumber());
            objReq.SetUserRequest(UserData.Instance.GetUserID());
            objReq.SetRequestType("r");
            TransactionConnection.Instance.WriteSocketData(objReq.MsgToString());
        }

        private void FirstLoad()
        {
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            ApplyGridStyle();
            RequestRuleOrderList();
            new Code.Utililty.ColumnSelector.ColumnSelector(gridRuleOrderList);
        }

        private void UpdateData(RuleOrderListRespond data)
        {
            RuleOrderListRespondField field = data.GetFieldData();
            string key = field.GetOrderRuleID();
            // A DELETE removes the row if it is shown; a DELETE for an ID not in the grid is
            // ignored.
            if (data.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE)
            {
                if (gridRuleOrderList.Rows.KeyExists(key))
                {
                    gridRuleOrderList.Rows.RemoveAt(gridRuleOrderList.Rows[key].Index);
                }
                return;
            }
            // Updates in place when the ID is already shown, else adds a row; the key set below
            // lets later replies find it.
            iGRow row = gridRuleOrderList.Rows.KeyExists(key) ? gridRuleOrderList.Rows[key] : gridRuleOrderList.Rows.Add();
            row.Cells["ID"].Value = key;
            row.Cells["Client"].Value = field.GetCustomerName();
            row.Cells["Stock"].Value = field.GetSecurityCode();
            row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(field.GetSide());
            row.Cells["Board"].Value = field.GetBoardCode();
            row.Cells["Lot"].Value = field.GetQtyLot();
            row.Cells["Price"].Value = field.GetPrice();
            row.Cells["Rule"].Value = field.GetPriceRule();
            row.Cells["RuleDate"].Value = field.GetRuleDate();
            row.Cells["Expired"].Value = field.GetRuleExpDate();
            row.Cells["Withdrawn"].Value = field.GetWithdrawTime();
            row.Cells["Amended"].Value = field.GetAmendTime();
            row.Key = key;
            IGridHelper.SetRowForeColorByBSType(row, field.GetSide());
        }

        private void FrmRuleOrderList_Load(object sender, EventArgs e)
        {
            // What arrived before the window had a handle is in the shared store only.
            List<RuleOrderListRespond> ruleOrders;
            // Copies under the lock and fills the grid outside it, so OnMessage is not held up
            // while rows are built.
            lock (OrderRuleListData)
            {
                ruleOrders = OrderRuleListData.Values.ToList();
            }
            ruleOrders.ForEach(UpdateData);
        }

        private void FrmRuleOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The store is static and is not cleared here, so it outlives this form.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmRuleOrderList_SizeChanged(object sender, EventArgs e)
        {
            // Maximizing is turned into docking: the first maximize restores the window and docks
            // it to Fill, and the next one sets it back to None.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Dock = this.Dock == DockStyle.None ? DockStyle.Fill : DockStyle.None;
            }
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            // Exact type check, so subclasses of RuleOrderListRespond are skipped too.
            if (data == null || data.GetType() != typeof(RuleOrderListRespond))
            {
                return;
            }
            RuleOrderListRespond ruleOrder = (RuleOrderListRespond)data;
            // Written whether or not this window shows it, keyed by rule order ID, so a repeated
            // reply replaces the older one and a DELETE drops it.
            lock (OrderRuleListData)
            {
                if (ruleOrder.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE)
                {
                    OrderRuleListData.Remove(ruleOrder.GetFieldData().GetOrderRuleID());
                }
                else
                {
                    OrderRuleListData[ruleOrder.GetFieldData().GetOrderRuleID()] = ruleOrder;
                }
            }
            // BeginInvoke needs a window handle; without one the reply waits in the store for
            // Load.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new DelUpdateData(UpdateData), new object[] { ruleOrder });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion
    }
}
