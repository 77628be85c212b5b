/*
 * Lets a user confirm a cash deposit by transfer and send it as a request over the transaction
 * socket. Loading checks the user's type and member record, then PrepareForm fills the
 * client-account and bank combo boxes and enables Submit. Submit validates the amount, joins the
 * sending bank details into one caret-separated string, shows a summary for OK/Cancel and, on OK,
 * writes a CashDepositConfirmRequest to TransactionConnection. A static FormAttribute shared by
 * all instances is applied in the constructor and updated on close, Escape closes the form, and
 * the socket callbacks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyreFen.Properties;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using DevExpress.XtraEditors;
using TraderVersion.Code.Utility;

namespace TraderVersion.GUI.Transaction.CashManagement {
    public partial class FrmCashDepositConfirmation : XtraForm, IGeneralSocket {
        /// <summary>
        /// Static, so one object serves every instance of this form, and layout saved on close is
        /// what the next instance applies in its constructor.
        /// </summary>
        static FormAttribute formAttribute = new FormAttribute();
        /// <summary>
        /// The last entry in the bank list. When it is selected, the bank name is read from
        /// txtOtherBank instead of the combo. ChangeFromBank and SendCashDepositConfirmRequest both
        /// match it by exact string equality.
        /// </summary>
        private const string notInBankList = "--- Lainnya ---";

        Form mdiParent;

        /// <summary>
        /// The parent is also kept in a field because the LocationChanged handler passes it to
        /// FormUtil.MagnifyFormLocation.
        /// </summary>
        public FrmCashDepositConfirmation(Form mdiParent) {
            InitializeComponent();

            this.Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.BLUE);

            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            formAttribute.ApplyAttributeOnConstructor(this);
        }

        private void FrmCashDepositConfirmation_Load(object sender, EventArgs e) {
            // The "u" check ignores case. For such users, and when no member record exists, the
            // method returns before PrepareForm. The combos then stay empty and btnSubmit keeps
            // the Enabled = false set in the designer.
            if (UserData.Instance.GetUserType().Equals("u", StringComparison.InvariantCultureIgnoreCase)) {
                MessageBox.Show("Type User can not use this form !", "Warning", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }

            UserMemberData userInfo = UserMemberTable.Instance.GetUserMember(UserData.Instance.GetUserID());
            if (userInfo == null) {
                MessageBox.Show("User Information not found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            PrepareForm();

        }

        /// <summary>
        /// ChangeFromBank runs after the bank list is filled so txtOtherBank matches the starting,
        /// unselected state. Submit is enabled only after all three steps.
        /// </summary>
        private void PrepareForm() {
            RefreshComboBoxClientAcc(UserData.Instance.GetUserID());
            FillComboBoxFromBank();
            ChangeFromBank();
            this.btnSubmit.Enabled = true;
            
        }

        private void FrmCashDepositConfirmation_KeyDown(object sender, KeyEventArgs e) {
            
        }

        private void FillComboBoxFromBank() {
            string[] bankList = {
                                    "Bank Central Asia", "Bank Negara Indonesia", "Bank Rakyat Indonesia", "Bank Tabungan Negara", "Bank Mandiri"
                                    ,"Bank Bukopin", "Bank CIMB", "Bank Danamon", "Bank ICB Bumiputera", "Bank Internasional Indonesia Maybank"
                                    ,"Bank Mayapada", "Bank Mega", "Bank Mualamat Indonesia", "Bank OCBC NISP", "Bank Permata", "Bank Sinarmas"
                                    ,"Bank Swadesi", "Bank Victoria Internasional", "PAN Indonesia Bank"
                                    , notInBankList

                                };
            cboFromBank.Items.AddRange(bankList);
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the binding uses them. Any
        /// exception is swallowed and the combo stays unbound; GetValue may then be null, and the
        /// request is sent with an empty account ID.
        /// </summary>
        private void RefreshComboBoxClientAcc(string userID) {
            try {
                cboClientAcc.DisplayMember = "AccountType";
                cboClientAcc.ValueMember = "AccountID";
                cboClientAcc.DataSource = UserMemberTable.Instance.GetUserAccTable(userID);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Leaving the sentinel entry disables the box and clears it, so choosing the entry again
        /// starts with an empty name.
        /// </summary>
        private void ChangeFromBank() {
            if (cboFromBank.Text == notInBankList) {
                txtOtherBank.Enabled = true;
            } else {
                txtOtherBank.Enabled = false;
                txtOtherBank.Text = "";
            }
        }


        #region combobox
        private void cboFromBank_SelectionChangeCommitted(object sender, EventArgs e) {
            ChangeFromBank();
        }

        private void cboToBank_SelectionChangeCommitted(object sender, EventArgs e) {
        }
        #endregion
               
        #region Transaction

        /// <summary>
        /// Only the amount is checked. NumericUpDown's default minimum is 0, so zero is the value
        /// that fails here, and focus moves to the amount box.
        /// </summary>
        private bool ValidateData(out string messageInvalid) {
            messageInvalid = "";
            bool result = true;
            //Cek Validasi
            if (numDepositAmount.Value <= 0) {
                messageInvalid = "Invalid price";
                numDepositAmount.Focus();
                return false;
            }
            return result;
        }


        /// <summary>
        /// Returns false on invalid data, on a missing other-bank name, or when the user cancels.
        /// Otherwise it returns true after writing to the socket, without waiting for any reply.
        /// </summary>
        private bool SendCashDepositConfirmRequest() {
            bool result = true;
            string messageInvalid;

            if (!ValidateData(out messageInvalid)) {
                MessageBox.Show(messageInvalid, "Invalid");
                return false;
            }

            string userID;
            userID = UserData.Instance.GetUserID();
            string accountID = "";

            if (cboClientAcc.GetValue != null) {
                accountID = cboClientAcc.GetValue.ToString();
            }
            double amount = 0;

            amount = Convert.ToDouble(numDepositAmount.Value);

            string bankInfo = "";
            string fromBankName = "";
            string fromAccName = "";
            string fromAccNo = "";
            string depositDate = "";

            // With no bank selected, fromBankName stays empty and the request still goes out with
            // an empty first segment.
            if (cboFromBank.SelectedItem != null) {
                if (cboFromBank.SelectedItem.ToString() != notInBankList) {
                    fromBankName = cboFromBank.SelectedItem.ToString();
                } else {

                    fromBankName = txtOtherBank.Text;
                    if (string.IsNullOrEmpty(fromBankName)) {
                        MessageBox.Show("Please fill other bank name.", "Invalid");
                        return false;
                    }
                }
            }
            // bankInfo has three "^"-separated segments: bank name, account number and account
            // name. Empty segments keep their separators, so all-blank input gives "^^". The
            // account fields go through GetSeparatorRemoveFromString, so input such as "12^34"
            // becomes "1234" and cannot add a segment.
            bankInfo = bankInfo + fromBankName;
            if (string.IsNullOrEmpty(txtFromAcountNo.Text) == false) {
                fromAccNo = this.GetSeparatorRemoveFromString(txtFromAcountNo.Text);
            }
            bankInfo = bankInfo + "^" + fromAccNo;

            if (string.IsNullOrEmpty(txtFromAccountName.Text) == false) {
                fromAccName = this.GetSeparatorRemoveFromString(txtFromAccountName.Text);
            }
            bankInfo = bankInfo + "^" + fromAccName;

            // The request carries the date as yyyy-MM-dd, while the dialog below shows
            // dd-MMM-yyyy.
            depositDate = this.dateDepositDate.Value.ToString("yyyy-MM-dd");

            //Confirmation before save

            string message;
            message = "Cash Deposit Confirmation : " + Environment.NewLine + Environment.NewLine;
            message = message + "--------------------------------" + Environment.NewLine;
            message = message + "ClientID \t\t : " + userID + Environment.NewLine;
            message = message + "Client Acc \t : " + accountID + Environment.NewLine;
            message = message + "Amount \t\t : " + amount.ToString("N0") + Environment.NewLine;
            message = message + "Method \t\t : TRANSFER" + Environment.NewLine;
            message = message + "From " + Environment.NewLine;
            message = message + " Bank \t\t : " + fromBankName + Environment.NewLine;
            message = message + " Acc No \t\t : " + fromAccNo + Environment.NewLine;
            message = message + " Acc Name \t : " + fromAccName + Environment.NewLine;
            message = message + "Deposit Date \t : " + dateDepositDate.Value.ToString("dd-MMM-yyyy") + Environment.NewLine;
            message = message + "--------------------------------";

            // Button2 is Cancel, so pressing Enter on this dialog drops the request.
            DialogResult drConfirm = MessageBox.Show(message, "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (drConfirm == DialogResult.Cancel) {
                return false;
            }



            // Each request gets a reference from AppUtil.GenerateNumber and request type "r".
            // RefNo and Remark are sent empty.
            CashDepositConfirmRequest request = new CashDepositConfirmRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            CashDepositConfirmField field = new CashDepositConfirmField();
            field.SetClientID(userID);
            field.SetAccountID(accountID);
            field.SetAmount(amount);
            field.SetBankInfo(bankInfo);
            field.SetRefNo("");
            field.SetExecuteDate(depositDate);
            field.SetRemark("");
            request.SetFieldData(field);
            string object2Send = request.MsgToString();

            // The request goes out as a string on the shared TransactionConnection. The
            // IGeneralSocket callbacks in this form are empty, so this form acts on no reply.
            TransactionConnection.Instance.WriteSocketData(object2Send);
            return result;
        }

        private void btnSubmit_Click(object sender, EventArgs e) {
            SendCashDepositConfirmRequest();
        }

        private void ChangeTransfer() {

        }

        private void rbTransfer_CheckedChanged(object sender, EventArgs e) {
            ChangeTransfer();
        }
        #endregion


        /// <summary>
        /// Removes every "~" and "^", for example "A~B^C" becomes "ABC".
        /// </summary>
        private string GetSeparatorRemoveFromString(string value) {
            string result = value;
            result = result.Replace("~", "");
            result = result.Replace("^", "");
            return result;
        }

        #region for save layout form

        /// <summary>
        /// Saves this instance's layout into the shared static formAttribute, which the next
        /// instance applies in its constructor.
        /// </summary>
        private void FrmCashDepositConfirmation_FormClosed(object sender, FormClosedEventArgs e) {
            formAttribute.UpdateAttributeOnClosed(this);
        }

        /// <summary>
        /// Repositions the form against the MDI parent only when the FormMagnify setting is true.
        /// </summary>
        private void FrmCashDepositConfirmation_LocationChanged(object sender, EventArgs e) {
            if (Code.Config.AppSetting.SettingOrder.FormMagnify == true) {
                FormUtil.MagnifyFormLocation(this.mdiParent, this);
            }
        }
        #endregion

        /// <summary>
        /// Escape is caught here, before any focused control sees it, and returning true marks the
        /// key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData) {
            if (keyData == (Keys.Escape)) {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Socket
        /// <summary>
        /// These four members exist to satisfy IGeneralSocket and have no body.
        /// </summary>
        public void OnConnected(object data, SocketConnType sockType) {
        }

        public void OnMessage(object data, SocketConnType sockType) {
        }

        public void OnDisconnected(object data, SocketConnType sockType) {
        }

        public void OnError(object data, SocketConnType sockType) {
        }
        #endregion

        
    }
}
