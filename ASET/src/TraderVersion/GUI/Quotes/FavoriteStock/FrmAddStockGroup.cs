/*
 * Lets the user build or edit a named favourite-stock group: stock codes picked in the combo box
 * become rows in a two-column grid, and Save checks the name and grid, then sends the group as a
 * comma-joined code list over the transaction connection. The constructor's operationType sets the
 * mode: "u" preloads the existing group's stocks and locks the name, while "i" also requires that
 * no group with the upper-cased name already exists. The grid rows are the only source of the
 * list; AddStockToGrid blocks duplicates and GetStockList reads the rows back in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using TraderVersion.Code.Utililty;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using SyreFen.Properties;

namespace TraderVersion.GUI.Quotes.FavoriteStock
{
    public partial class FrmAddStockGroup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Passed unchanged into the save request; compared with "u" on load and with "i" during
        /// validation.
        /// </summary>
        private readonly string operationType;
        private readonly string groupName;
        /// <summary>
        /// Static, so it is shared by every instance of this form; it is applied in the constructor
        /// and updated when the form closes.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();

        public FrmAddStockGroup(string operationType, string groupName)
        {
            InitializeComponent();
            Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.GENERAL);
            this.operationType = operationType;
            this.groupName = groupName;
            formAttribute.ApplyAttributeOnConstructor(this);
        }

        private void FrmAddStockGroup_Load(object sender, EventArgs e)
        {
            Code.Utililty.ColumnSelector.ColumnSelector columnSelector = new Code.Utililty.ColumnSelector.ColumnSelector(gridStockGroup);

            RefreshComboStockList();
            // In update mode the group's stored stocks are loaded and the name is made read-only,
            // so a save in this mode keeps the same group name.
            if (operationType == "u")
            {
                LoadGroupNameStockList(groupName);
                txtGroupName.Text = groupName;
                txtGroupName.ReadOnly = true;
            }
			txtGroupName.Focus();
        }

        /// <summary>
        /// Binds the combo to the whole stock table, with the code as both display and value, then
        /// clears the selection so no stock starts out chosen; any exception during loading is
        /// swallowed and the form still opens.
        /// </summary>
        private void RefreshComboStockList()
        {
            try
            {
                cboStock.DisplayMember = "StockCode";
                cboStock.ValueMember = "StockCode";
                cboStock.DataSource = Code.Data.Stock.StockTable.Instance.GetStockDataTable();
                cboStock.SelectedIndex = -1;
            }
            catch (Exception)
            {
            }
        }

        private void LoadGroupNameStockList(string groupName)
        {
            if (!string.IsNullOrEmpty(groupName))
            {
                Code.Data.FavouriteStock.FavouriteStockData favData = Code.Data.FavouriteStock.FavouriteStockTable.Instance.GetFavStock(groupName);
                if (favData != null)
                {
                    string stockList = favData.GetStockList();
                    // The stored list is comma-separated and each entry goes through
                    // AddStockToGrid, so unknown codes and repeats are dropped rather than failing
                    // the load; for example "AAA,BBB,AAA" gives two rows.
                    string[] list = stockList.Split(',');

                    foreach (string stock in list)
                    {
                        AddStockToGrid(stock);
                    }
                }
            }
        }

        private void AddStockToGrid(string stock)
        {
            Code.Data.Stock.StockData stockData = Code.Data.Stock.StockTable.Instance.GetStock(stock);
            // GetStockInGrid returns true when the code is not yet present, so a row is added only
            // for a known stock that is not already listed.
            if (stockData != null && GetStockInGrid(stockData.GetStockCode()))
            {
                // Before Add, the row count equals the index the new row will get.
                int rowIndex = gridStockGroup.Rows.Count;
                gridStockGroup.Rows.Add();
                gridStockGroup.Rows[rowIndex].Cells["Stock"].Value = stockData.GetStockCode();
                gridStockGroup.Rows[rowIndex].Cells["StockName"].Value = stockData.GetStockName();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cboStock.SelectedValue != null)
            {
                AddStockToGrid(cboStock.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Returns false as soon as any row's Stock cell equals the code (object Equals, so an
        /// exact string match) and true when the code is absent or the grid is empty.
        /// </summary>
        private bool GetStockInGrid(string stock)
        {
            for (int i = 0; i < gridStockGroup.Rows.Count; i++)
            {
                if ((gridStockGroup.Rows[i].Cells["Stock"].Value != null) && gridStockGroup.Rows[i].Cells["Stock"].Value.Equals(stock))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Joins the non-null Stock cells with commas in row order; rows AAA and BBB give
        /// "AAA,BBB", and an empty grid gives "".
        /// </summary>
        private string GetStockList()
        {
            string stockList = "";

            for (int i = 0; i < gridStockGroup.Rows.Count; i++)
            {
                if (i == 0)
                {
                    if (gridStockGroup.Rows[i].Cells["Stock"].Value != null)
                    {
                        stockList = gridStockGroup.Rows[i].Cells["Stock"].Value.ToString();
                    }
                }
                else if(gridStockGroup.Rows[i].Cells["Stock"].Value != null)
                {
                    stockList += ',' + gridStockGroup.Rows[i].Cells["Stock"].Value.ToString();
                }
            }

            return stockList;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {
                TraderVersion.Code.Message.Trans.Request.Object.FavouriteStockRequestField favouriteStockRequestField = new TraderVersion.Code.Message.Trans.Request.Object.FavouriteStockRequestField();
                // The name is sent upper-cased, which matches the upper-cased duplicate lookup in
                // ValidateData.
                favouriteStockRequestField.SetGroupName(txtGroupName.Text.ToUpper());
                favouriteStockRequestField.SetStockGroup(GetStockList());
                favouriteStockRequestField.SetOperationType(operationType);
                // The request is written to the socket and the form closes straight away, without
                // waiting for any reply.
                string requestMessage = TransMessageWrapper.GetFavouriteStockRequest("r", favouriteStockRequestField);
                TransactionConnection.Instance.WriteSocketData(requestMessage);
                this.Close();
            }
        }

        /// <summary>
        /// After trimming, a name wrapped in square brackets, such as " [X] ", counts as reserved.
        /// </summary>
        private bool isReserveGroupName(string groupName)
        {
            groupName = groupName.Trim();
            if (groupName.StartsWith("[") && groupName.EndsWith("]"))
            {
                return true;                
            }
            return false;
        }

        /// <summary>
        /// Each failed check returns false with no message, so Save simply does nothing. The checks
        /// reject a blank name, "(ALL)" in any case, a bracketed name, an existing name in insert
        /// mode and an empty grid.
        /// </summary>
        private bool ValidateData()
        {
            //Group name can't be eqaul "(ALL)"
            List<string> reservedGroupNameList = new List<String>() { "(ALL)" };

            if (string.IsNullOrWhiteSpace(txtGroupName.Text))
            {
                return false;
            }

            if (reservedGroupNameList.Contains(txtGroupName.Text.ToUpper()))
            {
                return false;
            }

            if (isReserveGroupName(txtGroupName.Text))
            {
                return false;
            }

            if (operationType == "i" && Code.Data.FavouriteStock.FavouriteStockTable.Instance.GetFavStock(txtGroupName.Text.ToUpper()) != null)
            {
                return false;
            }

            if (gridStockGroup.Rows.Count == 0)
            {
                return false;
            }

            return true;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // A row is deleted only when exactly one row is selected.
            if (gridStockGroup.SelectedRows.Count == 1)
            {
                gridStockGroup.Rows.RemoveAt(gridStockGroup.SelectedRows[0].Index);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmAddStockGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
           formAttribute.UpdateAttributeOnClosed(this);
        }

        /// <summary>
        /// A maximize is turned back into the Normal state, and it instead toggles the form between
        /// docked-fill and undocked.
        /// </summary>
        private void FrmAddStockGroup_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                if (this.Dock == DockStyle.None)
                    this.Dock = DockStyle.Fill;
                else if (this.Dock == DockStyle.Fill)
                    this.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Escape closes the form from whichever control has focus, and returning true consumes the
        /// key.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The designer's component container is disposed before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
