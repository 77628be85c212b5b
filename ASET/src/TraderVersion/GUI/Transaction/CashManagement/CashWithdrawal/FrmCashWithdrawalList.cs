/*
 * A window inside the main application window that lists cash withdrawals in a grid and lets the
 * user ask for one to be cancelled. The constructor registers the form as a transaction-socket
 * listener and sends a list request. Each list response arrives through OnMessage carrying one
 * withdrawal record. CallUpdateData moves it to the UI thread, where UpdateData inserts the row,
 * or overwrites the row keyed by that withdrawal ID. Refresh clears the grid and asks again,
 * Cancel sends a cancel request for the selected row, and closing the form removes the listener.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace TraderVersion.GUI.Transaction.CashManagement.CashWithdrawal
{
    public partial class FrmCashWithdrawalList : DevExpress.XtraEditors.XtraForm, TraderVersion.Connectivity.Socket.Management.Interface.IGeneralSocket
    {
        public FrmCashWithdrawalList(Form mdiParent)
            : base()
        {
            // This must run before FirstLoad, which styles the grid columns and can start
            // receiving rows.
            InitializeComponent();

            this.Icon = SyreFen.Properties.Resources.Icon;
            Code.Utililty.ControlsColor.ApplyColorToControls(this, Code.Utililty.ControlsColor.COLOR_MODE.DARK);
            this.MdiParent = mdiParent;
            // The request is sent from the constructor, so responses may arrive before the form is
            // shown.
            FirstLoad();
        }
        /// <summary>
        /// This delegate matches UpdateData's signature so that Invoke can run UpdateData on the UI
        /// thread.
        /// </summary>
        private delegate void DelUpdateDate(TraderVersion.Code.Message.Trans.Response.Object.CashWithdrawListRespond obj);

        #region EventHandle

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The grid is cleared first because UpdateData only adds or overwrites rows and never
            // removes them. Without this, withdrawals missing from the new responses would stay on
            // screen.
            gridCashWithdraw.Rows.Clear();
            RequestCashWithdrawList();
        }
        #endregion

        #region MyMethod
        private void ApplyGridStyle()
        {
            // Every column is made read-only, so the designer's SingleClickEdit setting cannot let
            // users change the values.
            foreach (iGCol col in gridCashWithdraw.Cols)
            {
                col.CellStyle.ReadOnly = iGBool.True;
            }

        }

        private void RequestCashWithdrawList()
        {
             TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawListRequest objReq = new TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawListRequest();
             // Every request gets a new message reference from GenerateNumber and carries the
             // current user's ID.
             objReq.SetMsgRef(TraderVersion.Code.Utililty.AppUtil.GenerateNumber());
             objReq.SetUserRequest(TraderVersion.Code.Data.User.UserData.Instance.GetUserID());
             objReq.SetRequestType("r");
             TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawListRequestField field = new TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawListRequestField();
             // The list request sends an empty field object, so no filter values are set.
             objReq.SetFieldData(field);

            string msg = objReq.MsgToString();
            // The request is only written to the socket. The results come back later through
            // OnMessage, one withdrawal per response.
            TraderVersion.Code.Transaction.Connectivity.TransactionConnection.Instance.WriteSocketData(msg);
        }

        private void RequestCashWithdrawCancel(string withdrawID)
        {
            TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawCancelRequest objReq = new TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawCancelRequest();
            objReq.SetMsgRef(TraderVersion.Code.Utililty.AppUtil.GenerateNumber());
            objReq.SetUserRequest(TraderVersion.Code.Data.User.UserData.Instance.GetUserID());
            objReq.SetRequestType("r");
            TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawCancelRequestField field = new TraderVersion.Code.Message.Trans.Request.Object.CashWithdrawCancelRequestField();
            // The withdrawal ID is the only field set, and it picks the withdrawal to cancel.
            field.CashWithdrawID = withdrawID;
            objReq.SetFieldData(field);

            string msg = objReq.MsgToString();
            // Nothing in the grid changes here. A row's Status changes only when a later list
            // response for that ID arrives, for example after Refresh.
            TraderVersion.Code.Transaction.Connectivity.TransactionConnection.Instance.WriteSocketData(msg);
        }

        private void FirstLoad()
        {
            // The form registers before the first request is sent, so the reply can reach
            // OnMessage. FormClosed undoes this registration.
            TraderVersion.Connectivity.Socket.Management.Event.SocketEvent.Instance.AddEventListener(TraderVersion.Connectivity.Socket.Management.Event.SocketConnType.TRANSACTION, this);
            
            ApplyGridStyle();

            RequestCashWithdrawList();
            new Code.Utililty.ColumnSelector.ColumnSelector(gridCashWithdraw);
        }

        #endregion
        #region IGeneralSocket Members

        public void OnConnected(object data, TraderVersion.Connectivity.Socket.Management.Event.SocketConnType sockType)
        {
        }

        public void OnMessage(object data, TraderVersion.Connectivity.Socket.Management.Event.SocketConnType sockType)
        {
            if (data == null)
            {
                return;
            }
            // The check compares exact types, so an object of a type derived from
            // CashWithdrawListRespond would be ignored. Only list responses reach the grid.
            if (data.GetType() == typeof(TraderVersion.Code.Message.Trans.Response.Object.CashWithdrawListRespond))
            {
                TraderVersion.Code.Message.Trans.Response.Object.CashWithdrawListRespond objData = (TraderVersion.Code.Message.Trans.Response.Object.CashWithdrawListRespond)data;
                CallUpdateData(objData);
            }
        }

        private void CallUpdateData(TraderVersion.Code.Message.Trans.Response.Object.CashWithdrawListRespond data)
        {
            // Socket callbacks may come on another thread. Invoke blocks the caller until
            // UpdateData has finished on the UI thread.
            if (this.InvokeRequired)
            {
                DelUpdateDate d = new DelUpdateDate(UpdateData);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                UpdateData(data);
            }
        }

        private void UpdateData(TraderVersion.Code.Message.Trans.Response.Object.CashWithdrawListRespond data)
        {
            if (data == null || data.GetFieldData() == null)
            {
                return;
            }
            try
            {
                TraderVersion.Code.Message.Trans.Response.Object.CashWithdrawListRespondField objData = data.GetFieldData();
                string key = objData.WithdrawID;
                iGRow row = null;
                // Rows are keyed by WithdrawID. Two responses for the same withdrawal therefore
                // share one row: the first adds it, and the second finds the key and overwrites
                // its cells.
                if (gridCashWithdraw.Rows.KeyExists(key))
                {
                    row = gridCashWithdraw.Rows[key];
                }
                if (row == null)
                {
                    row = gridCashWithdraw.Rows.Add();
                }
                row.Cells["WithdrawID"].Value = objData.WithdrawID;
                row.Cells["Date"].Value = objData.DateTime;
                row.Cells["ClientAccName"].Value = objData.ClientAccountName;
                row.Cells["ClientAccType"].Value = objData.ClientAccountType;
                row.Cells["Amount"].Value = objData.Amount;
                // BankInfo holds bank name, account and beneficiary separated by '^'. For example,
                // "X^Y^Z" fills all three cells. "X" fills only BankName and leaves the other two
                // cells as they were.
                string[] bankInf = objData.BankInfo.Split('^');
                if (bankInf.Length > 0)
                {
                    row.Cells["BankName"].Value = bankInf[0];
                }
                if (bankInf.Length > 1)
                {
                    row.Cells["BankAccount"].Value = bankInf[1];
                }
                if (bankInf.Length > 2)
                {
                    row.Cells["Beneficiary"].Value = bankInf[2];
                }
                row.Cells["RefNo"].Value = objData.RefNo;
                row.Cells["Remark"].Value = objData.Remark;
                row.Cells["ExeDate"].Value = objData.ExecuteDate;
                row.Cells["Status"].Value = objData.Status;
                // The key is set after the cells are filled. On a new row, this is what lets later
                // responses for the same ID find it.
                row.Key = objData.WithdrawID;
            }
            catch (Exception ex)
            {
                // An exception here is only written to the console. The row keeps whatever cells
                // were set before the failure.
                System.Console.WriteLine(ex.Message);
            }
        }
        public void OnDisconnected(object data, TraderVersion.Connectivity.Socket.Management.Event.SocketConnType sockType)
        {
        }

        public void OnError(object data, TraderVersion.Connectivity.Socket.Management.Event.SocketConnType sockType)
        {
        }
        #endregion

        private void FrmCashWithdrawalList_Load(object sender, EventArgs e)
        {

        }

        private void FrmCashWithdrawalList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this call, the closed form would stay registered and keep receiving
            // transaction messages.
            TraderVersion.Connectivity.Socket.Management.Event.SocketEvent.Instance.RemoveEventListener(TraderVersion.Connectivity.Socket.Management.Event.SocketConnType.TRANSACTION, this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // RowMode is on, so CurRow is the selected row. With no selection, nothing happens.
            iGRow row = gridCashWithdraw.CurRow;
            if (row != null)
            {
                string withdrawID = Utililty.StringUtil.CastToString(row.Cells["WithdrawID"].Value);
                // A row with an empty ID is skipped, and no confirmation dialog is shown.
                if (!string.IsNullOrEmpty(withdrawID))
                {
                    if (MessageBox.Show("Are you sure to cancel CashWitdrawal # " + withdrawID + " ?", "Confirm",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                    {
                        RequestCashWithdrawCancel(withdrawID);
                    }
                }
            }

        }

        private void FrmCashWithdrawalList_LocationChanged(object sender, EventArgs e)
        {
            // The move is handed to MagnifyFormLocation, together with the parent window, only
            // while the FormMagnify setting is on.
            if (Code.Config.AppSetting.SettingOrder.FormMagnify == true)
            {
                Code.Utility.FormUtil.MagnifyFormLocation(this.MdiParent, this);
            }
        }

        private void FrmCashWithdrawalList_SizeChanged(object sender, EventArgs e)
        {
            // Maximizing is intercepted. The form returns to Normal and switches Dock between None
            // and Fill, so the first maximize fills the parent and the next one undocks the form.
            // Setting Normal raises SizeChanged again, but the state is then no longer Maximized,
            // so the handler does not repeat.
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
    }
}
