/*
 * Shows a checklist of rule orders chosen for withdrawal and sends one withdraw request per
 * eligible checked order over the transaction connection. A caller fills ListRuleOrderWillWithdraw
 * with rule order IDs and then calls LoadDataFromListStringOrderID, which looks each ID up in the
 * shared FrmRuleOrderList.OrderRuleListData dictionary and writes one grid row per hit. The Check
 * column, the All and Confirm boxes and the keyboard shortcuts decide which rows GetSelectedRow
 * returns. RegularRuleOrderWithdraw filters those rows against the same dictionary, may ask for
 * confirmation, writes the requests and reports whether any were sent, so the Withdraw button
 * knows whether to close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utility.Trade;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.Controls;
using SyreFen.Properties;
using TraderVersion.Code.Message.Trans.Wrapper;
using static TraderVersion.Consts.MsgConst;
using static TraderVersion.Code.Config.AppSetting;

namespace TraderVersion.GUI.Transaction.RuleOrder
{
    public partial class FrmRuleOrderWithdrawList : Form
    {
        /// <summary>
        /// Static, so one FormAttribute instance is shared by every open copy of this form.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();
        private iGCellStyleDesign iGCellStyleDesign1;
        private GroupBox gbWithdraw;
        private Button btnCancel;
        private Button btnWithdraw;
        private Label lblNotCheckedNumber;
        private Label lblCheckedNumber;
        private Label label2;
        private Label label1;
        private CheckBox chkConfirm;
        private iGrid gridRuleOrderList;
        private iGCellStyleDesign iGCellStyleDesign;
        private CheckBox chkAll;

        /// <summary>
        /// ORDER LIST WITHDRAW
        /// </summary>
        public List<string> ListRuleOrderWillWithdraw
        {
            get
            {
                return listRuleOrderWillWithdraw;
            }
            set
            {
                listRuleOrderWillWithdraw = value;
            }
        }

        /// <summary>
        /// Rule order IDs as strings; they are keys into FrmRuleOrderList.OrderRuleListData, and
        /// IDs missing from it are skipped when loading.
        /// </summary>
        private List<string> listRuleOrderWillWithdraw = new List<string>();
        public FrmRuleOrderWithdrawList(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = Resources.Icon;
            this.MdiParent = mdiParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            // The selector is built around the grid and not kept in a field; the constructor holds
            // no reference to it afterwards.
            Code.Utililty.ColumnSelector.ColumnSelector colselect = new Code.Utililty.ColumnSelector.ColumnSelector(gridRuleOrderList);
            formAttribute.ApplyAttributeOnConstructor(this);
        }
        private void FrmRuleOrderWithdrawList_Load(object sender, EventArgs e)
        {
            ApplyIGridStyleColumn();
        }
        private void ApplyIGridStyleColumn()
        {
            iGCellStyle styleFormatPrice = new iGCellStyle();
            styleFormatPrice.FormatString = "{0:n0}";
            styleFormatPrice.TextAlign = iGContentAlignment.MiddleRight;

            // The same style object is assigned to both columns, so a later change to it affects
            // both.
            gridRuleOrderList.Cols["Price"].CellStyle = styleFormatPrice;
            gridRuleOrderList.Cols["QtyLot"].CellStyle = styleFormatPrice;

            // Clears read-only on every column first; column 0 is then set back to read-only, so
            // this order must stay or the next line's effect is undone.
            foreach (iGCol col in gridRuleOrderList.Cols)
            {
                col.CellStyle.ReadOnly = iGBool.False;
            }
            // Column 0 is the Check column, so checkboxes are not edited in the grid directly; the
            // Space key handler toggles them instead.
            gridRuleOrderList.Cols[0].CellStyle.ReadOnly = iGBool.True;
        }
     
        public void ClearGrid()
        {
            gridRuleOrderList.Rows.Clear();
        }
        /// <summary>
        /// Rows are keyed by the rule order ID, so loading the same ID twice overwrites one row
        /// instead of adding a duplicate. Any exception while filling a row is caught and ignored,
        /// which can leave that row partly filled while the caller's loop goes on.
        /// </summary>
        private void UpdateData(RuleOrderListRespond data)
        {
            try
            {
                iGRow row = null;
                if (gridRuleOrderList.Rows.KeyExists(data.GetFieldData().GetOrderRuleID()))
                {
                    row = gridRuleOrderList.Rows[data.GetFieldData().GetOrderRuleID()];
                }
                else
                {
                    row = gridRuleOrderList.Rows.Add();
                    row.Key = data.GetFieldData().GetOrderRuleID().ToString();
                }
                // Only sets Check when All is ticked; otherwise a new row keeps a null Check
                // value, which GetSelectedRow treats as "use the row's selection".
                if (chkAll.Checked)
                {
                    row.Cells["Check"].Value = true;
                }
                row.Cells["id"].Value = data.GetFieldData().GetOrderRuleID();
                row.Cells["user"].Value = data.GetFieldData().GetCustomerName();
                row.Cells["stock"].Value = data.GetFieldData().GetSecurityCode();
                row.Cells["side"].Value = TradeBSType.GetTradeBSTypeText(data.GetFieldData().GetSide());
                row.Cells["board"].Value = data.GetFieldData().GetBoardCode();
                row.Cells["session"].Value = TradeUtil.ConvertSessionToText(data.GetFieldData().GetOrderSession());
                row.Cells["qtylot"].Value = data.GetFieldData().GetQtyLot();
                row.Cells["price"].Value = data.GetFieldData().GetPrice();
                row.Cells["split"].Value = data.GetFieldData().GetSplitQty();
                row.Cells["pricerule"].Value = data.GetFieldData().GetPriceRule();
                row.Cells["ruletime"].Value = data.GetFieldData().GetRuleDate();
                row.Cells["expired"].Value = data.GetFieldData().GetRuleExpDate();
                row.Cells["execuser"].Value = data.GetFieldData().GetInputByName();
                IGridHelper.SetRowForeColorByBSType(row, data.GetFieldData().GetSide());
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Wired to Click, not CheckedChanged; by the time Click fires, Checked already holds the
        /// new state.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckedAllRow(chkAll.Checked);
        }

        private void ChangeCheckedAllRow(bool check)
        {
            for (int i = 0; i < gridRuleOrderList.Rows.Count; i++)
            {
                gridRuleOrderList.Rows[i].Cells["Check"].Value = check;
            }
        }

        /// <summary>
        /// Toggles the current row's Check. Boolean.TryParse writes false to isCheck when it fails,
        /// so null becomes true, "True" becomes false, and a non-null unparsable value becomes
        /// false.
        /// </summary>
        private void CheckOrderRow()
        {
            if (gridRuleOrderList.CurRow != null)
            {
                bool isCheck = true;
                if (gridRuleOrderList.CurRow.Cells["Check"].Value != null && Boolean.TryParse(gridRuleOrderList.CurRow.Cells["Check"].Value.ToString(), out isCheck))
                {
                    gridRuleOrderList.CurRow.Cells["Check"].Value = !isCheck;
                }
                else
                {
                    gridRuleOrderList.CurRow.Cells["Check"].Value = isCheck;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one row's Check value is true; rows with null Check are not
        /// counted.
        /// </summary>
        private bool isAChecked()
        {
            for (int i = 0; i < gridRuleOrderList.Rows.Count; i++)
            {
                if (gridRuleOrderList.Rows[i].Cells["Check"].Value != null && (bool)gridRuleOrderList.Rows[i].Cells["Check"].Value )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A row counts as chosen when its Check value is true, or when Check is null and the row
        /// is selected. For example, with All unticked a freshly loaded highlighted row is chosen,
        /// but once Space has set its Check to false, the highlight no longer counts.
        /// </summary>
        private List<iGRow> GetSelectedRow()
        {
            List<iGRow> listSelectedRow = new List<iGRow>();

            for (int i = 0; i < gridRuleOrderList.Rows.Count; i++)
            {
                if (gridRuleOrderList.Rows[i].Cells["Check"].Value != null)
                {
                    if (Convert.ToBoolean(gridRuleOrderList.Rows[i].Cells["Check"].Value))
                    {
                        listSelectedRow.Add(gridRuleOrderList.Rows[i]);
                    }
                }
                else
                {
                    if (gridRuleOrderList.Rows[i].Selected)
                    {
                        listSelectedRow.Add(gridRuleOrderList.Rows[i]);
                    }
                }
            }
            return listSelectedRow;
        }
        /// <summary>
        /// Looks the ID up again in the shared dictionary rather than trusting the grid. An order
        /// is allowed only if its record is still there and its withdraw-user name is null or
        /// empty, so an order already withdrawn by someone is dropped.
        /// </summary>
        private bool IsAllowRegularOrderWithdraw(iGRow row)
        {
            if (row != null && row.Cells["id"].Value != null)
            {
                string orderID = row.Cells["id"].Value.ToString();
                RuleOrderListRespond orderData;
                if (!String.IsNullOrEmpty(orderID) && FrmRuleOrderList.OrderRuleListData.TryGetValue(orderID, out orderData))
                {
                    if (orderData != null && String.IsNullOrEmpty(orderData.GetFieldData().GetUserWithdrawName()))
                    {
                        return true;
                    }
                }
                
            }
            return false;
        }
        /// <summary>
        /// Sends a withdraw request for every selected rule order that has not been withdrawn yet.
        /// </summary>
        /// <returns>true if at least one withdraw request was sent</returns>
        public bool RegularRuleOrderWithdraw()
        {
            bool IsWithdrawOk = false;
            List<string> listOrderIDCanWithdraw = new List<string>();
            List<iGRow> listSelectedRow = GetSelectedRow();
            for (int i = 0; i < listSelectedRow.Count; i++)
            {
                if(IsAllowRegularOrderWithdraw(listSelectedRow[i]))
                {
                    listOrderIDCanWithdraw.Add(listSelectedRow[i].Cells["id"].Value.ToString());
                }
            }
            if(listOrderIDCanWithdraw.Count > 0)
            {
                string tmpMessage = "";
                // One ID gives "RuleOrder ID = 123"; three IDs give "3 order".
                if(listOrderIDCanWithdraw.Count == 1)
                {
                    tmpMessage = "RuleOrder ID = " + listOrderIDCanWithdraw[0];
                }
                else
                {
                    tmpMessage = listOrderIDCanWithdraw.Count.ToString() + " order";
                }
                
                if(chkConfirm.Checked)
                {
                    // Button2 (Cancel) is the default, so pressing Enter at the prompt does not
                    // send anything.
                    DialogResult dr = MessageBox.Show("Order Withdraw : " + Environment.NewLine + tmpMessage + Environment.NewLine + "Are You Sure? ", "Confirmation",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // Answering Cancel stops the withdraw, and no request is sent.
                    if (dr == DialogResult.Cancel)
                    {
                        return IsWithdrawOk;
                    }
                }

                // Every allowed ID is sent as its own request, in grid order. The IDs come from
                // the grid's id cells, so long.Parse expects them to be numeric text.
                for (int i = 0; i < listOrderIDCanWithdraw.Count; i++)
                {
                    long ruleOrderID = long.Parse(listOrderIDCanWithdraw[i]);
                    string messageToWrite = TransMessageWrapper.GetRuleOrderWithdrawRequestMessage(ruleOrderID);
                    TransactionConnection.Instance.WriteSocketData(messageToWrite);
                }
                // Set after writing, so true means requests were written, not that the server
                // accepted them.
                IsWithdrawOk = true;
            }
            // False when no chosen row passed IsAllowRegularOrderWithdraw or the user cancelled,
            // and the caller then keeps the form open.
            return IsWithdrawOk;
        }

        /// <summary>
        /// Must run after ListRuleOrderWillWithdraw is set; it fills rows and then refreshes the
        /// count labels once.
        /// </summary>
        public void LoadDataFromListStringOrderID()
        {
            for (int i = 0; i < listRuleOrderWillWithdraw.Count; i++)
            {
                string orderID = listRuleOrderWillWithdraw[i];
                RuleOrderListRespond orderData;
                if (!String.IsNullOrEmpty(orderID) && FrmRuleOrderList.OrderRuleListData.TryGetValue(orderID, out orderData))
                {
                    UpdateData(orderData);
                }
            }
            UpdateLabelCheckedCount();
        }

        /// <summary>
        /// ProcessCmdKey runs before the focused control gets the key, so Space and the other keys
        /// handled here are consumed and never reach the grid.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            //Check
          
            if (keyData == Keys.Space)
            {
                CheckOrderRow();
                UpdateLabelCheckedCount();
                return true;
            }
            //Check all
            if (keyData == (Keys.Space | Keys.Control))
            {
                // Ctrl+Space acts as a toggle: if any row is checked, all are unchecked; only when
                // none are checked are all checked.
                if (isAChecked())
                {
                    ChangeCheckedAllRow(false);
                }
                else
                {
                    ChangeCheckedAllRow(true);
                }
                return true;
            }
          
            //Withdraw
            if (keyData == (Keys.W | Keys.Alt))
            {
                // Alt+W and Alt+C repeat the buttons' mnemonic shortcuts by calling PerformClick,
                // so the click handlers stay the single path.
                btnWithdraw.PerformClick();
                return true;
            }
            //Cancel
            if (keyData == (Keys.C | Keys.Alt))
            {
                btnCancel.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            // The form closes only when at least one request was written; otherwise it stays open
            // for another choice.
            if (RegularRuleOrderWithdraw())
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private int GetCheckedCount()
        {
            int count = 0;
            for (int i = 0; i < gridRuleOrderList.Rows.Count; i++)
            {
                // The cast assumes the Check value is a bool whenever it is non-null.
                if (gridRuleOrderList.Rows[i].Cells["Check"].Value != null && (bool)gridRuleOrderList.Rows[i].Cells["Check"].Value)
                {
                    count++;
                }
            }
            return count;
        }
        private void UpdateLabelCheckedCount()
        {
            int checkedCount = GetCheckedCount();
            // Rows with a null Check count as not checked. With 5 rows and 2 checked, the labels
            // read 2 and 3.
            int notCheckedCount = gridRuleOrderList.Rows.Count - GetCheckedCount();

            lblCheckedNumber.Text = checkedCount.ToString();
            lblNotCheckedNumber.Text = notCheckedCount.ToString();
        }

        /// <summary>
        /// Refreshes the counts after a grid edit is committed.
        /// </summary>
        private void gridRuleOrderList_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            UpdateLabelCheckedCount();
        }

        /// <summary>
        /// A maximize request is turned back into Normal and used instead to toggle docking, so the
        /// first maximize fills the parent with Dock Fill and the next one returns it to Dock None.
        /// </summary>
        private void FrmRuleOrderWithdrawList_SizeChanged(object sender, EventArgs e)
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
        private void FrmRuleOrderWithdrawList_LocationChanged(object sender, EventArgs e)
        {
            // Only runs when the FormMagnify order setting is on, passing the MDI parent along
            // with this form.
            if (SettingOrder.FormMagnify)
            {
                TraderVersion.Code.Utility.FormUtil.MagnifyFormLocation(MdiParent, this);
            }
        }
    }
}
