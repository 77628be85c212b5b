/*
 * Collects a client, stock, board, price, lot quantity, last-price rule and expiry date, then
 * validates them and asks for confirmation. It then writes either a new regular order request
 * carrying the rule or a rule amend request to the transaction connection. Which of the two is
 * sent depends only on whether amendRuleOrder was set by the amending constructor. The rule
 * travels as one string built by GetRule and parsed back by SetRule. The side set by SetParam
 * decides the colours, the label, the default operator and the order side sent.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Transaction.RuleOrder;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.RegularOrder
{
    /// <summary>
    /// Enters a rule (conditional) buy or sell order: a regular order ("odrr") the server keeps
    /// until the last price meets the rule or the rule expires. Opened for a rule order of the
    /// rule order list, it amends that order's price, lots, rule and expiry ("odua").
    /// </summary>
    public partial class FrmRegularOrderRule : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Side code shown and sent; it is set only through SetParam.
        /// </summary>
        private int side;
        /// <summary>
        /// Null for a new order; otherwise the rule order being amended, which also switches the
        /// validation and the message built.
        /// </summary>
        private RuleOrderListRespond amendRuleOrder;

        /// <summary>
        /// A new rule order; side 1 is buy, 2 is sell.
        /// </summary>
        public FrmRegularOrderRule(Form mdiParent, int side)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.MdiParent = mdiParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            FillCombos();
            SetParam(side);
            // Board defaults to the first designer item, RG; the expiry defaults to today, the
            // earliest date validation accepts.
            cboBoard.SelectedIndex = 0;
            dateExpired.Value = DateTime.Today;
        }

        /// <summary>
        /// Amends a rule order of the rule order list: client, stock and board stay as they are.
        /// </summary>
        public FrmRegularOrderRule(Form owner, RuleOrderListRespond ruleOrder)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.StartPosition = FormStartPosition.CenterParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            amendRuleOrder = ruleOrder;
            RuleOrderListRespondField field = ruleOrder.GetFieldData();
            SetParam(field.GetSide());
            this.Text = "Amend Rule Order " + field.GetOrderRuleID();
            // The combos get only the order's own values, with no data source, and are disabled;
            // they feed the confirmation text, but the amend message carries only the rule order
            // ID.
            cboClient.Items.Add(field.GetCustomerName());
            cboStock.Items.Add(field.GetSecurityCode());
            cboBoard.Items.Clear();
            cboBoard.Items.Add(field.GetBoardCode());
            cboClient.SelectedIndex = cboStock.SelectedIndex = cboBoard.SelectedIndex = 0;
            cboClient.Enabled = cboStock.Enabled = cboBoard.Enabled = false;
            numPrice.Value = (decimal)field.GetPrice();
            numQty.Value = field.GetQtyLot();
            SetRule(field.GetPriceRule());
            DateTime expired;
            // The expiry text is parsed with invariant culture; text that does not parse leaves
            // today's date.
            dateExpired.Value = DateTime.TryParse(field.GetRuleExpDate(), CultureInfo.InvariantCulture, DateTimeStyles.None, out expired) ? expired : DateTime.Today;
            btnSend.Text = "&Amend";
        }

        private void FillCombos()
        {
            cboClient.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable();
            cboClient.DisplayMember = "AccountName";
            cboClient.ValueMember = "AccountID";
            cboStock.DataSource = StockTable.Instance.GetStockDataTable();
            cboStock.DisplayMember = "StockCode";
            cboStock.ValueMember = "StockCode";
        }

        /// <summary>
        /// Shows the side: 1 buy, 2 sell.
        /// </summary>
        public void SetParam(int side)
        {
            this.side = side;
            // Buy shows a red banner and RULE BUY with "<=" preselected; any other side shows
            // lime, RULE SELL and ">=".
            panelSide.BackColor = side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? Color.Red : Color.Lime;
            lblSide.Text = side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? "RULE BUY" : "RULE SELL";
            cboRuleOperator.SelectedIndex = side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? 1 : 0;
        }

        /// <summary>
        /// The rule is an operator and a last price, e.g. "&lt;=9000": the order goes to the market
        /// once the last price is at or below 9000.
        /// </summary>
        private string GetRule()
        {
            // Operator text plus the rule price with no decimals or separators: "<=" and 9000 give
            // "<=9000".
            return cboRuleOperator.Text + numRulePrice.Value.ToString("0", CultureInfo.InvariantCulture);
        }

        private void SetRule(string rule)
        {
            // Parses what GetRule builds: for "<=9000" the first digit is at 2, so "<=" selects
            // item 1 and the price becomes 9000. A rule with no operator, such as "9000", or null
            // gives index -1, which Math.Max turns into item 0, ">="; with no digits the price is
            // 0.
            rule = rule ?? "";
            int at = rule.IndexOfAny("0123456789".ToCharArray());
            cboRuleOperator.SelectedIndex = Math.Max(0, cboRuleOperator.Items.IndexOf(at > 0 ? rule.Substring(0, at) : rule));
            numRulePrice.Value = at >= 0 ? StringUtil.ToDecimal(rule.Substring(at)) : 0;
        }

        /// <summary>
        /// The first failed check is shown and focused.
        /// </summary>
        private bool ValidateOrderData(ref string msgInvalid, ref Control focus)
        {
            // Client and stock are checked only for a new order, since amending locks them; the
            // stock must exist in StockTable after trimming and upper-casing.
            if (amendRuleOrder == null && cboClient.SelectedValue == null)
            {
                msgInvalid = "Please select a client";
                focus = cboClient;
            }
            else if (amendRuleOrder == null && StockTable.Instance.GetStock(cboStock.Text.Trim().ToUpper()) == null)
            {
                msgInvalid = "Invalid stock";
                focus = cboStock;
            }
            else if (numPrice.Value <= 0)
            {
                msgInvalid = "Invalid price";
                focus = numPrice;
            }
            else if (numQty.Value <= 0)
            {
                msgInvalid = "Invalid Quantity";
                focus = numQty;
            }
            else if (numRulePrice.Value <= 0)
            {
                msgInvalid = "Invalid rule price";
                focus = numRulePrice;
            }
            else if (dateExpired.Value.Date < DateTime.Today)
            {
                msgInvalid = "Invalid expired date";
                focus = dateExpired;
            }
            // Each failing branch sets msgInvalid and focus, so the result is true only when no
            // check failed, and focus is set whenever false is returned.
            return msgInvalid == "";
        }

        private bool SendOrder()
        {
            string msgInvalid = "";
            Control focus = null;
            if (!ValidateOrderData(ref msgInvalid, ref focus))
            {
                MessageBox.Show(msgInvalid, "Invalid");
                focus.Focus();
                return false;
            }
            // The connection is checked after validation, so form errors are reported first, and
            // before confirmation, so the user isn't asked to confirm what can't be sent.
            if (!TransactionConnection.Instance.IsConnected())
            {
                MessageBox.Show("Connection to Transaction gateway closed, please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string sMsg = (amendRuleOrder == null ? "Rule Order" : "Amend Rule Order") + " Confirmation : " + Environment.NewLine + Environment.NewLine;
            sMsg += lblSide.Text + Environment.NewLine;
            sMsg += "Client \t\t : " + cboClient.Text + Environment.NewLine;
            sMsg += "Stock \t\t : " + cboStock.Text.Trim().ToUpper() + " (" + cboBoard.Text + ")" + Environment.NewLine;
            sMsg += "Quantity \t\t : " + numQty.Value.ToString("N0") + " Lot" + Environment.NewLine;
            sMsg += "Price \t\t : " + numPrice.Value.ToString("N0") + Environment.NewLine;
            sMsg += "Rule \t\t : Last " + GetRule() + " until " + dateExpired.Value.ToString("yyyy-MM-dd");
            // No is the default button, so only an explicit Yes sends.
            if (MessageBox.Show(sMsg, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return false;
            }
            // Returns true once written, without waiting for a server reply; the caller then
            // closes the form.
            TransactionConnection.Instance.WriteSocketData(amendRuleOrder == null ? GetOrderMessage() : GetAmendMessage());
            return true;
        }

        private string GetOrderMessage()
        {
            // The selected value is the AccountID, the combo's ValueMember; its member record
            // supplies the user ID, account and user account of the order.
            UserMemberData member = UserMemberTable.Instance.GetMemberDataByAccountID(StringUtil.CastToString(cboClient.SelectedValue));
            RegularOrderRequest message = new RegularOrderRequest();
            message.SetMsgRef(AppUtil.GenerateNumber());
            message.SetUserRequest(UserData.Instance.GetUserID());
            message.SetRequestType("r");
            RegularOrderField field = new RegularOrderField();
            field.SetOrderCode(cboStock.Text.Trim().ToUpper());
            // The board is sent as the combo index: 0 for RG and 1 for TN, in the designer's
            // order.
            field.SetOrderBoard(cboBoard.SelectedIndex);
            field.SetOrderSide(side);
            // numQty is labelled in lots and sent as is; any fraction is dropped by the cast.
            field.SetOrderQuantity((long)numQty.Value);
            field.SetOrderType(OrderConst.ORDER_TYPE_LIMIT.DAY);
            field.SetOrderPrice((double)numPrice.Value);
            field.SetUserID(member.GetUserid());
            // A new rule order is always a DAY limit order sent unsplit to JONEC, with the rule
            // and the expiry in yyyy-MM-dd form.
            field.SetSplit(1);
            field.SetSendTo(OrderConst.ORDER_SEND_TO.JONEC);
            field.SetOrderRule(GetRule());
            field.SetOrderRuleExprDate(dateExpired.Value.ToString("yyyy-MM-dd"));
            field.SetAccount(member.GetAccount());
            field.SetUserAccount(member.GetUserAccountid());
            message.SetFieldData(field);
            return message.MsgToString();
        }

        private string GetAmendMessage()
        {
            OrderRuleAmendRequest message = new OrderRuleAmendRequest();
            message.SetMsgRef(AppUtil.GenerateNumber());
            message.SetUserRequest(UserData.Instance.GetUserID());
            message.SetRequestType("r");
            OrderRuleAmendRequestField field = new OrderRuleAmendRequestField();
            // An amend identifies the order only by its rule ID and resends price, lots, rule and
            // expiry; client, stock and board are not part of it.
            field.SetOrderRuleId(amendRuleOrder.GetFieldData().GetOrderRuleID());
            field.SetOrderPrice((double)numPrice.Value);
            field.SetOrderQuantity((long)numQty.Value);
            field.SetPriceRule(GetRule());
            field.SetExpiredDate(dateExpired.Value.ToString("yyyy-MM-dd"));
            message.SetFieldData(field);
            return message.MsgToString();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (SendOrder())
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The rule order list, opened by the main window within its limit.
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            // This works only when the form is an MDI child of FrmMain; the amending constructor
            // sets no MdiParent, so there the button does nothing.
            FrmMain main = this.MdiParent as FrmMain;
            if (main != null)
            {
                main.GetFormStart(typeof(FrmRuleOrderList), null, -1, -1, true, -1, -1);
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form without sending.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
