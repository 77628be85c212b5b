/*
 * Sends a cash withdrawal request for one of the user's accounts and shows the trading server's
 * answer. Load fills cboAccount and the parallel accounts list, and choosing an account rebinds
 * cboBank to that account's bank rows. Submit checks the input, builds the request under a fresh
 * reference kept in lastMsgRef and writes it to the transaction socket. OnMessage lets through
 * only the answer carrying that reference and shows it via ShowMessage on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.GUI.Transaction.CashManagement.CashWithdrawal
{
    /// <summary>
    /// Transaction > Cash Withdrawal: asks the trading server (cwdr) to pay an amount of an
    /// account's cash to one of the account's own bank accounts on a date, with the PIN as
    /// consent. The server's answer is shown on the form; a withdrawal taken comes in the cash
    /// withdrawal list.
    /// </summary>
    public partial class FrmCashWithdrawal : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private delegate void DelShowMessage(MessageFromTsServer msg);

        /// <summary>
        /// Parallel to cboAccount.Items: both are filled in the same loop, so SelectedIndex i names
        /// accounts[i] in the bank lookup and on submit. Changing one list without the other breaks
        /// that match.
        /// </summary>
        private readonly List<UserMemberData> accounts = new List<UserMemberData>();
        /// <summary>
        /// Replaced on every submit, so an answer that arrives for an earlier request no longer
        /// matches and is ignored.
        /// </summary>
        private string lastMsgRef = "";

        public FrmCashWithdrawal(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.BLUE);
            this.MdiParent = mdiParent;
        }

        private void FrmCashWithdrawal_Load(object sender, EventArgs e)
        {
            // Registered at load and removed in FormClosed, so replies reach the form only while
            // it is open.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            foreach (UserMemberData account in UserMemberTable.Instance.GetListUserAccountAll())
            {
                this.accounts.Add(account);
                cboAccount.Items.Add(account.GetUserAccountid() + " - " + account.GetUserAccountName());
            }
            if (cboAccount.Items.Count > 0)
            {
                // Setting the index fires SelectedIndexChanged, which fills the bank list for the
                // first account. With no accounts both lists stay empty and Submit refuses.
                cboAccount.SelectedIndex = 0;
            }
        }

        private void FrmCashWithdrawal_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        /// <summary>
        /// The bank accounts the trading server keeps for the account chosen (bank, number,
        /// beneficiary).
        /// </summary>
        private void cboAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable banks = UserDetailInfoTable.Instance.GetDataTableUserDetailInfo(this.accounts[cboAccount.SelectedIndex].GetUserAccountid());
            // The display and value columns are set before DataSource, so the new rows are bound
            // with them. The list shows BankNameAndNo, and SelectedValue gives the BankInfo that
            // Submit sends.
            cboBank.DisplayMember = "BankNameAndNo";
            cboBank.ValueMember = "BankInfo";
            cboBank.DataSource = banks;
        }

        /// <summary>
        /// An amount of 0, or no account or bank to pay to, is refused here and nothing is sent.
        /// Dates go out as yyyy-MM-dd.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // SelectedValue is null while the bank list has no rows.
            if (cboAccount.SelectedIndex < 0 || cboBank.SelectedValue == null)
            {
                ShowStatus("Choose the account and the bank account to pay to", true);
                return;
            }
            if (numAmount.Value <= 0)
            {
                ShowStatus("Invalid amount", true);
                numAmount.Focus();
                return;
            }
            UserMemberData account = this.accounts[cboAccount.SelectedIndex];
            CashWithdrawalRequest request = new CashWithdrawalRequest();
            // A fresh reference for each request; the server's answer carries it back for
            // OnMessage to match.
            lastMsgRef = AppUtil.GenerateNumber();
            request.SetMsgRef(lastMsgRef);
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            CashWithdrawalRequestField field = request.GetFieldData();
            // The withdraw date is always today's date, while the execute date comes from the
            // picker.
            field.SetWithdrawDate(DateTime.Today.ToString("yyyy-MM-dd"));
            field.SetClientID(account.GetUserid());
            field.SetAccountID(account.GetUserAccountid());
            field.SetAmount(Convert.ToDouble(numAmount.Value));
            field.SetBankInfo(cboBank.SelectedValue.ToString());
            field.SetRefNo("");
            field.SetExecuteDate(dtExecute.Value.ToString("yyyy-MM-dd"));
            field.SetRemark(txtRemark.Text);
            field.Password2 = txtPin.Text;
            // Shown in green until the server's answer replaces it through ShowMessage.
            ShowStatus("Sending...", false);
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        private void ShowStatus(string text, bool error)
        {
            lblStatus.ForeColor = error ? Color.Red : Color.Green;
            lblStatus.Text = text;
        }

        private void FrmCashWithdrawal_LocationChanged(object sender, EventArgs e)
        {
            // Moves the form only when the FormMagnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(this.MdiParent, this);
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Returning true marks Escape as handled, so it is not passed on to the focused
                // control.
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Only the server's answer to this form's last request is shown.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            MessageFromTsServer msg = data as MessageFromTsServer;
            // Besides the reference match, the handle must exist and the form must not be
            // disposed, since BeginInvoke can't post to a form without a handle.
            if (msg != null && msg.GetMsgRef() == lastMsgRef && this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new DelShowMessage(ShowMessage), msg);
            }
        }

        private void ShowMessage(MessageFromTsServer msg)
        {
            // A message level of "e" shows in red, and any other level shows in green.
            ShowStatus(msg.GetFieldData().GetMessage(), msg.GetFieldData().GetMessageLevel() == "e");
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
