/*
 * Shows trades that arrive already grouped by client account, stock, side and price, with subtotal
 * rows under them. The constructor only stores the grouped dictionary. Load styles the columns,
 * binds the client box and draws every account. After that, each change to the client or account
 * box, and the Refresh button, sets filterClientAccID, calls Clear and redraws through
 * LoadFromGroupedData. Clear must run before each redraw, because rows are appended and the last
 * account and stock markers decide which name cells are filled. Print previews whatever rows the
 * grid holds at that moment.
 */
using SyreFen.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utility;
using TraderVersion.Utililty;
using static TraderVersion.Code.Constant.TransactionConstant;

namespace TraderVersion.GUI.Transaction.Trade
{
    /// <summary>
    /// Nothing in this class adds to or removes from the grouped dictionary; it is only read when
    /// rows are built.
    /// </summary>
    public class FrmTradeListDetail : Form
    {
        #region Attribute

        /// <summary>
        /// Kept after the constructor so that FrmTradeListDetail_LocationChanged can pass it to
        /// FormUtil.MagnifyFormLocation.
        /// </summary>
        private Form mdiParent;

        /// <summary>
        /// Last client account and stock written to the grid. A trade row repeats neither while it
        /// matches, so both must be reset before each reload.
        /// </summary>
        private string lastCustomerAccount = "";
        private string lastStock = "";
        /// <summary>
        /// An empty filter shows every account. Otherwise it holds the AccountName of the chosen
        /// account row.
        /// </summary>
        private String filterClientAccID = "";

        /// <summary>
        /// Trades nested as client account name -&gt; stock -&gt; side -&gt; price -&gt; trades.
        /// The outer key is the account name that the account filter is compared against.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<int, Dictionary<double, List<TradeListRespond>>>>> groupedData;

        #endregion

        #region Element

        #region Column
        /// <summary>
        /// The number in each style name does not follow column order: the Col9 pair ending in 1
        /// styles the second column, ClientAccName, while the plain Col9 pair styles NetBalance.
        /// </summary>
        private iGColHdrStyle gridTradeListDetailCol0ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol1ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol2ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol3ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol4ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol6ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol7ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol8ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol9ColHdrStyle;
        private iGColHdrStyle gridTradeListDetailCol9ColHdrStyle1;
        /// <summary>
        /// InitializeComponent sets ValueType to string on the styles for columns 0, 1, 2, 3, 9 and
        /// 9-1, so ApplyIGridStyleColumn skips them. The Price, Qty, Val(Price) and Qty(Stock)
        /// columns get the numeric format.
        /// </summary>
        private iGCellStyle gridTradeListDetailCol0CellStyle;
        private iGCellStyle gridTradeListDetailCol1CellStyle;
        private iGCellStyle gridTradeListDetailCol2CellStyle;
        private iGCellStyle gridTradeListDetailCol3CellStyle;
        private iGCellStyle gridTradeListDetailCol4CellStyle;
        private iGCellStyle gridTradeListDetailCol6CellStyle;
        private iGCellStyle gridTradeListDetailCol7CellStyle;
        private iGCellStyle gridTradeListDetailCol8CellStyle;
        private iGCellStyle gridTradeListDetailCol9CellStyle;
        private iGCellStyle gridTradeListDetailCol9CellStyle1;
        #endregion

        /// <summary>
        /// These styles are attached to the grid's DefaultCol in InitializeComponent. The ten
        /// declared columns each carry their own pair.
        /// </summary>
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        /// <summary>
        /// Rows are written through Cells["Key"] using the Key strings set in InitializeComponent,
        /// so renaming a key there breaks those lookups at run time.
        /// </summary>
        private iGrid gridTradeListDetail;

        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose goes straight to base.Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Its text starts with '&amp;', which gives it an Alt+C mnemonic. The label has TabIndex 0
        /// and cboClient has 1, so the mnemonic moves focus to the client box.
        /// </summary>
        private Label label13;

        // Combobox control
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClient;
        private Button btnRefresh;
        private Label lblClientAccount;
        /// <summary>
        /// RefreshComboBoxClientAcc binds this box. It displays AccountType and takes AccountID as
        /// its value, but the filter reads the AccountName column of the selected row.
        /// </summary>
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClientAcc;
        private Button btnPrint;
        /// <summary>
        /// Used only by btnPrint_Click, which sets the header, margins and orientation before each
        /// preview.
        /// </summary>
        private EvteRio.Windows.iGridLib.Printing.iGPrintManager iGPrintManager1;
        #endregion

        #region Constructor

        /// <summary>
        /// WinForms throws if the form given as MdiParent is not an MDI container, so mdiParent
        /// must be one. No rows are drawn here; drawing waits for the Load event.
        /// </summary>
        public FrmTradeListDetail(Form mdiParent, Dictionary<string, Dictionary<string, Dictionary<int, Dictionary<double, List<TradeListRespond>>>>> groupedData)
        {
            // This must come first, because the lines below use controls that it creates.
            InitializeComponent();
            this.Icon = Resources.Icon;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // Only the reference is stored, so any change its owner makes to the dictionary shows
            // up on the next redraw.
            this.groupedData = groupedData;
            // Colours are applied after InitializeComponent so that every control already exists.
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.BLACK);
            ColumnSelector colSel = new ColumnSelector(gridTradeListDetail);
        }
        #endregion

        #region LoadData

        /// <summary>
        /// Styles go on before any rows are added. The client box starts with nothing chosen, so
        /// the first load shows every account.
        /// </summary>
        private void FrmTradeListDetail_Load(Object sender, EventArgs e)
        {
            ApplyIGridStyleColumn();
            RefreshComboBoxClient();
            // At this point the filter is still "" and the grid has no rows, so no Clear is needed
            // and every account is drawn.
            LoadFromGroupedData();
        }

        /// <summary>
        /// Columns declared as string in the designer keep their own style. Other columns get group
        /// separators and no decimals, so 625000 shows as 625,000 under the current culture.
        /// </summary>
        private void ApplyIGridStyleColumn()
        {
            iGCellStyle iGColumnStyle1 = new iGCellStyle();

            iGColumnStyle1.FormatString = "{0:n0}";
            // This alignment applies to the numeric columns as well, so numbers sit on the left
            // like text.
            iGColumnStyle1.TextAlign = iGContentAlignment.MiddleLeft;

            foreach (iGCol Col in this.gridTradeListDetail.Cols)
            {
                if (Col.CellStyle.ValueType != typeof(string))
                {
                    Col.CellStyle.CloneProperties(iGColumnStyle1);
                }
                Col.CellStyle.ReadOnly = iGBool.False;
            }
        }
        /// <summary>
        /// Empty filter matches every key. Otherwise the key must equal the filter, ignoring case,
        /// so "ab01" matches "AB01".
        /// </summary>
        private bool CheckFilterClientAccID(string clientAccID)
        {
            // The two checks are separate ifs, not else-if. With filter "" any key passes. With
            // filter "AB01", key "XY02" fails and that whole account is skipped.
            Boolean result = false;
            if (string.IsNullOrEmpty(filterClientAccID))
            {
                result = true;
            }
            // Equals returns false for a null key, so a null account name passes only when the
            // filter is empty.
            if (filterClientAccID.Equals(clientAccID, StringComparison.InvariantCultureIgnoreCase))
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Any exception is swallowed here, so the box stays as it was and Load still goes on to
        /// draw the grid.
        /// </summary>
        private void RefreshComboBoxClient()
        {
            try
            {
                this.cboClient.DisplayMember = "UserName";
                this.cboClient.ValueMember = "UserID";
                this.cboClient.DataSource = UserMemberTable.Instance.GetActiveClientTable();
                // No client is preselected, so the account filter starts empty.
                this.cboClient.SelectedIndex = -1;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// For each stock this writes one row per trade, then a value and lot row per price, a
        /// balance row per side and a net row. Rows are appended, so callers clear the grid first.
        /// </summary>
        private void LoadFromGroupedData()
        {
            Int64 totalLotPerSide;
            // side is kept outside the loops because the balance row, written after the price
            // loop, uses its last value for its colour.
            int side = 0;

            // Accounts, and the stocks inside them, come out in the dictionary's own enumeration
            // order. Only sides and prices are sorted.
            foreach (string inputValueCliendAccName in this.groupedData.Keys)
            {

                Dictionary<string, Dictionary<int, Dictionary<double, List<TradeListRespond>>>> clientAccNameGroup = new Dictionary<string, Dictionary<int, Dictionary<double, List<TradeListRespond>>>>();

                if (CheckFilterClientAccID(inputValueCliendAccName))
                {
                    clientAccNameGroup = this.groupedData[inputValueCliendAccName];

                    // Each stock produces its own block of rows ending in one net row, even if its
                    // side dictionary is empty.
                    foreach (string stock in clientAccNameGroup.Keys)
                    {
                        Dictionary<int, Dictionary<double, List<TradeListRespond>>> stockGroup = new Dictionary<int, Dictionary<double, List<TradeListRespond>>>();
                        stockGroup = clientAccNameGroup[stock];

                        // Side and price keys are sorted so rows come out in ascending side, then
                        // ascending price, whatever order the dictionaries hold.
                        List<int> sideKeys = stockGroup.Keys.ToList();
                        sideKeys.Sort();

                        // The share-per-lot is looked up once per stock and used for every price
                        // under it.
                        int sharePerLot = StockTable.Instance.GetSharePerLotFromStock(stock);

                        // Sum of the signed side balances for this stock. It is the figure the net
                        // row reports.
                        Int64 totalbalance = 0;
                        foreach (int in_side in sideKeys)
                        {
                            side = in_side;

                            Dictionary<double, List<TradeListRespond>> priceSideGroup = new Dictionary<double, List<TradeListRespond>>();
                            priceSideGroup = stockGroup[in_side];

                            List<double> priceKeys = priceSideGroup.Keys.ToList();
                            priceKeys.Sort();

                            // Reset for each side, so each balance row covers a single side only.
                            Int64 balance = 0;
                            foreach (double item in priceKeys)
                            {
                                double price = item;
                                List<TradeListRespond> tradelistRespond = new List<TradeListRespond>();
                                tradelistRespond = priceSideGroup[price];

                                // Shares, not lots, are summed here. Trades of 200 and 300 shares
                                // give 500, which is 5 lots at 100 per lot.
                                Int64 totalQtyPerPriceSide = 0;
                                // Each trade row is written before the subtotal row for its price,
                                // so the subtotal always follows its trades.
                                for (int i = 0; i < tradelistRespond.Count; i++)
                                {
                                    UpdateGridByRespond(tradelistRespond[i]);
                                    totalQtyPerPriceSide = totalQtyPerPriceSide + tradelistRespond[i].GetFieldData().GetQtyShares();
                                }
                                // The subtotal row fills only the value and lot cells. Its name,
                                // stock, side and price cells stay blank.
                                iGRow newRow = this.gridTradeListDetail.Rows.Add();

                                // Value uses shares, not lots: 500 shares at 1250 gives 625000.
                                newRow.Cells["TotalValuePerPriceSide"].Value = totalQtyPerPriceSide * price;

                                // Integer division drops part lots: 250 shares at 100 per lot
                                // gives 2. A zero share-per-lot throws DivideByZeroException.
                                totalLotPerSide = totalQtyPerPriceSide / sharePerLot;
                                // The Qty cell shows the unsigned lot count. The sign is applied
                                // only to the running balance below.
                                newRow.Cells["TotalLotPerPriceSide"].Value = totalLotPerSide;

                                if (in_side == (int)Side.SELL)
                                {
                                    // Sell lots count negative, so a stock with 5 lots bought and
                                    // 3 sold gets side balances 5 and -3 and a net of 2.
                                    totalLotPerSide = totalLotPerSide * -1;
                                }

                                // side was set from in_side for this pass, so this colours by the
                                // same side as the sign above.
                                if (side == (int)Side.BUY)
                                {
                                    // Both colours are parsed from the configured HTML colour
                                    // strings each time a row is coloured.
                                    newRow.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);
                                }
                                else
                                {
                                    newRow.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);
                                }

                                // Signed lots accumulate here: positive for buys, negative for
                                // sells.
                                balance = balance + totalLotPerSide;
                            }

                            // One balance row is written per side key. A side with no price keys
                            // still gets a row showing 0.
                            iGRow newRowBalance = this.gridTradeListDetail.Rows.Add();
                            if (side == (int)Side.BUY)
                            {
                                newRowBalance.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);
                            }
                            else
                            {
                                newRowBalance.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);
                            }
                            newRowBalance.Cells["Balance"].Value = balance;
                            // Sell balances are already negative, so a plain addition gives the
                            // net.
                            totalbalance = totalbalance + balance;
                        }

                        // With no sides at all, totalbalance stays 0 and this row reads "0 Net
                        // Buy".
                        iGRow newRowNetBalance = this.gridTradeListDetail.Rows.Add();

                        string netStr = "";
                        // A zero net is labelled Net Buy.
                        if (totalbalance >= 0)
                        {
                            netStr = totalbalance + " Net Buy";
                            newRowNetBalance.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);
                        }
                        else if (totalbalance < 0)
                        {
                            // The minus sign stays in the text, so a net of -3 reads "-3 Net
                            // Sell".
                            netStr = totalbalance + " Net Sell";
                            newRowNetBalance.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);
                        }

                        // NetBalance has a string ValueType, so this text gets none of the numeric
                        // formatting.
                        newRowNetBalance.Cells["NetBalance"].Value = netStr;
                    }
                }
            }
        }

        /// <summary>
        /// The client cells are filled only when the account name changes from the previous trade
        /// row. The stock cell is filled only when the stock changes. This gives a grouped look
        /// without repeating names.
        /// </summary>
        private void UpdateGridByRespond(TradeListRespond respond)
        {
            // A trade with no field data adds no row here.
            if (respond.GetFieldData() != null)
            {
                TradeListRespondField fieldData = respond.GetFieldData();

                iGRow newRow = this.gridTradeListDetail.Rows.Add();

                string colSide;
                // Side 1 is shown as B. Any other value is shown as S.
                if (fieldData.GetSide() == 1)
                {
                    colSide = "B";
                    newRow.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);
                }
                else
                {
                    colSide = "S";
                    newRow.CellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);
                }


                // The markers persist across stocks and across accounts. Each change of account
                // shows the client cells again.
                if (!this.lastCustomerAccount.Equals(fieldData.GetClientAccName()))
                {
                    this.lastCustomerAccount = fieldData.GetClientAccName();
                    newRow.Cells["ClientName"].Value = fieldData.GetCustomerIDName();
                    newRow.Cells["ClientAccName"].Value = fieldData.GetClientAccName();
                    // The full name is looked up by customer ID only on rows where the account
                    // changes.
                    string fullName = UserMemberTable.Instance.GetUserFullName(fieldData.GetCustomerID());
                    newRow.Cells["ClientFullName"].Value = fullName;
                }


                // The stock marker is compared on its own, so if account A ends with stock XYZ and
                // account B starts with XYZ, B's first row leaves the stock cell blank.
                if (!this.lastStock.Equals(fieldData.GetStock()))
                {
                    this.lastStock = fieldData.GetStock();
                    newRow.Cells["Stock"].Value = fieldData.GetStock();
                }

                // Price and side are written on every trade row, unlike the grouped name and stock
                // cells.
                newRow.Cells["Price"].Value = fieldData.GetPrice();

                newRow.Cells["Side"].Value = colSide;
            }
        }

        #endregion

        #region UpdateData

        /// <summary>
        /// Changing the client rebinds its accounts and then reloads the grid using whatever
        /// account is now selected.
        /// </summary>
        private void ChangeClient()
        {
            // The account list is rebound first, so ChangeClientAcc reads the selection from the
            // new list, not the old one.
            string userID = StringUtil.CastToString(this.cboClient.GetValue);
            RefreshComboBoxClientAcc(userID);
            ChangeClientAcc();
        }

        /// <summary>
        /// The account list is rebound for the chosen client. The selection is cleared only when no
        /// client is chosen.
        /// </summary>
        private void RefreshComboBoxClientAcc(String userID)
        {
            try
            {
                this.cboClientAcc.DisplayMember = "AccountType";
                this.cboClientAcc.ValueMember = "AccountID";
                // DisplayMember and ValueMember are set before DataSource so that the new binding
                // picks them up straight away.
                this.cboClientAcc.DataSource = UserMemberTable.Instance.GetUserAccTable(userID);

                // With a client chosen, the selection is left to whatever the new binding gives.
                if (String.IsNullOrEmpty(userID))
                {
                    this.cboClientAcc.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console, and ChangeClient still goes on to
                // redraw.
                Console.WriteLine(ex.Message.ToString());
            }
        }

        private void ChangeClientAcc()
        {
            try
            {
                // With no account selected, the filter is emptied and every account is shown.
                if (cboClientAcc.SelectedItem != null)
                {
                    // The cast expects DataRowView items, as a bound DataTable yields. If it
                    // throws, the catch below logs it before Clear runs, and the grid keeps its
                    // old rows.
                    DataRowView rowView = (DataRowView)cboClientAcc.SelectedItem;
                    // The filter takes AccountName rather than the AccountID value member, because
                    // groupedData is keyed by account name.
                    filterClientAccID = StringUtil.CastToString(rowView.Row["AccountName"]);
                    // Clear runs before the reload, so the rows are not added a second time.
                    this.Clear();
                    this.LoadFromGroupedData();
                }
                else
                {
                    filterClientAccID = "";
                    this.Clear();
                    this.LoadFromGroupedData();
                }
            }
            catch (Exception ex)
            {
                // If drawing throws partway through, for example on a zero share-per-lot, the rows
                // added so far stay in the grid.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires on user choices only, not when code sets SelectedIndex.
        /// </summary>
        private void cboClient_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeClient();
        }

        private void cboClient_Leave(object sender, EventArgs e)
        {
        }

        #endregion

        #region OtherFunction

        /// <summary>
        /// Resetting the last account and stock makes the first trade row after a reload show its
        /// client and stock again.
        /// </summary>
        private void Clear()
        {
            this.lastCustomerAccount = "";
            this.lastStock = "";

            this.gridTradeListDetail.Rows.Clear();
        }
        #endregion

        #region Event

        /// <summary>
        /// Clears both filters and redraws from the same groupedData given to the constructor. No
        /// new trades are fetched here.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted. The account
            // box keeps its list and selection, and only the filter is reset.
            this.cboClient.SelectedIndex = -1;
            filterClientAccID = "";
            this.Clear();
            this.LoadFromGroupedData();
        }

        /// <summary>
        /// Maximising is undone and turned into a toggle between filling the MDI parent and the
        /// normal docked-free size.
        /// </summary>
        private void FrmTradeListDetail_SizeChanged(object sender, EventArgs e)
        {
            // Setting WindowState here raises SizeChanged again, but the state is then Normal, so
            // this branch does not run twice.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                
                // From None the form fills the parent; maximising again returns it to None.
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
        private void FrmTradeListDetail_LocationChanged(object sender, EventArgs e)
        {
            // The window is repositioned only when the form-magnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify == true)
            {
                // mdiParent is the form stored by the constructor.
                FormUtil.MagnifyFormLocation(mdiParent, this);
            }

        }
        private void FrmTradeListDetail_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Both this handler and the drop-down close handler reload the grid. Each reload clears
        /// first, so running both leaves one copy of the rows.
        /// </summary>
        private void cboClientAcc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeClientAcc();
        }

        private void cboClientAcc_DropDownClosed(object sender, EventArgs e)
        {
            ChangeClientAcc();
        }

        /// <summary>
        /// Both this handler and the commit handler call ChangeClient, so the account list may be
        /// rebound and the grid redrawn twice for one choice.
        /// </summary>
        private void cboClient_DropDownClosed(object sender, EventArgs e)
        {
            ChangeClient();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            string str = "";
            // The '/' in the format is the current culture's date separator, so some cultures
            // print a different character.
            str = str + "Date      : " + DateTime.Now.ToString("dd/MM/yyyy") + "\r\n";
            // An empty combo text prints as ALL.
            str = str + "Client    : " + (cboClient.Text == "" ? "ALL" : cboClient.Text) + "\r\n";
            str = str + "Account : " + (cboClientAcc.Text == "" ? "ALL" : cboClientAcc.Text) + "\r\n";

            // The header is set again on every print, so the client and account lines reflect the
            // boxes' text at that moment.
            iGPrintManager1.DocumentHeader.MiddleSection.Text = "Tradelist Detail";
            iGPrintManager1.DocumentHeader.MiddleSection.Font = new Font("Arial", 18);
            iGPrintManager1.DocumentHeader.LeftSection.Text = str;
            iGPrintManager1.DocumentHeader.LeftSection.Font = new Font("Arial", 12);

            System.Drawing.Printing.PaperSize papersize = new System.Drawing.Printing.PaperSize();
            papersize.RawKind = (int)System.Drawing.Printing.PaperKind.A4;
            // Margins are in hundredths of an inch: 0.75 inch left and right, 0.5 inch top and
            // bottom.
            iGPrintManager1.Document.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(75, 75, 50, 50);
            // Landscape gives the ten columns, about 940 pixels wide in total, more room across
            // the page.
            iGPrintManager1.Document.DefaultPageSettings.Landscape = true;
            // Printing by cell style keeps the buy and sell fore colours on paper.
            iGPrintManager1.PrintingStyle = EvteRio.Windows.iGridLib.Printing.iGPrintingStyle.CellStyle;
            // The preview holds only the rows currently in the grid, so an account filter carries
            // through to the printout.
            iGPrintManager1.PrintPreview(this.gridTradeListDetail);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Called when the form is disposed; components is null here, so only base.Dispose runs.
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
        /// Column order in AddRange is the display order, and each Key must match the Cells["..."]
        /// names used above. Headers differ from keys: ClientName is headed ClientID, and Balance
        /// is headed Qty(Stock).
        /// </summary>
        private void InitializeComponent()
        {
            iGColPattern iGColPattern1 = new iGColPattern();
            iGColPattern iGColPattern2 = new iGColPattern();
            iGColPattern iGColPattern3 = new iGColPattern();
            iGColPattern iGColPattern4 = new iGColPattern();
            iGColPattern iGColPattern5 = new iGColPattern();
            iGColPattern iGColPattern6 = new iGColPattern();
            iGColPattern iGColPattern7 = new iGColPattern();
            iGColPattern iGColPattern8 = new iGColPattern();
            iGColPattern iGColPattern9 = new iGColPattern();
            iGColPattern iGColPattern10 = new iGColPattern();
            this.gridTradeListDetailCol0CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol0ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol9CellStyle1 = new iGCellStyle(true);
            this.gridTradeListDetailCol9ColHdrStyle1 = new iGColHdrStyle(true);
            this.gridTradeListDetailCol1CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol1ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol2CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol2ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol3CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol3ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol4CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol4ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol6CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol6ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol7CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol7ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol8CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol8ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetailCol9CellStyle = new iGCellStyle(true);
            this.gridTradeListDetailCol9ColHdrStyle = new iGColHdrStyle(true);
            this.gridTradeListDetail = new iGrid();
            this.iGrid1DefaultCellStyle = new iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new iGColHdrStyle(true);
            this.label13 = new Label();
            this.btnRefresh = new Button();
            this.cboClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblClientAccount = new Label();
            this.cboClientAcc = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.btnPrint = new Button();
            this.iGPrintManager1 = new EvteRio.Windows.iGridLib.Printing.iGPrintManager();
            ((ISupportInitialize)(this.gridTradeListDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTradeListDetailCol0CellStyle
            // 
            this.gridTradeListDetailCol0CellStyle.ValueType = typeof(string);
            // 
            // gridTradeListDetailCol9CellStyle1
            // 
            this.gridTradeListDetailCol9CellStyle1.ValueType = typeof(string);
            // 
            // gridTradeListDetailCol1CellStyle
            // 
            this.gridTradeListDetailCol1CellStyle.ValueType = typeof(string);
            // 
            // gridTradeListDetailCol2CellStyle
            // 
            this.gridTradeListDetailCol2CellStyle.ValueType = typeof(string);
            // 
            // gridTradeListDetailCol3CellStyle
            // 
            this.gridTradeListDetailCol3CellStyle.ValueType = typeof(string);
            // 
            // gridTradeListDetailCol9CellStyle
            // 
            this.gridTradeListDetailCol9CellStyle.ValueType = typeof(string);
            // 
            // gridTradeListDetail
            // 
            this.gridTradeListDetail.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridTradeListDetailCol0CellStyle;
            iGColPattern1.ColHdrStyle = this.gridTradeListDetailCol0ColHdrStyle;
            iGColPattern1.Key = "ClientName";
            iGColPattern1.Text = "ClientID";
            iGColPattern1.Width = 80;
            iGColPattern2.CellStyle = this.gridTradeListDetailCol9CellStyle1;
            iGColPattern2.ColHdrStyle = this.gridTradeListDetailCol9ColHdrStyle1;
            iGColPattern2.Key = "ClientAccName";
            iGColPattern2.Text = "ClientAccName";
            iGColPattern2.Width = 90;
            iGColPattern3.CellStyle = this.gridTradeListDetailCol1CellStyle;
            iGColPattern3.ColHdrStyle = this.gridTradeListDetailCol1ColHdrStyle;
            iGColPattern3.Key = "ClientFullName";
            iGColPattern3.Text = "Name";
            iGColPattern3.Width = 200;
            iGColPattern4.CellStyle = this.gridTradeListDetailCol2CellStyle;
            iGColPattern4.ColHdrStyle = this.gridTradeListDetailCol2ColHdrStyle;
            iGColPattern4.Key = "Stock";
            iGColPattern4.Text = "Stock";
            iGColPattern4.Width = 80;
            iGColPattern5.CellStyle = this.gridTradeListDetailCol3CellStyle;
            iGColPattern5.ColHdrStyle = this.gridTradeListDetailCol3ColHdrStyle;
            iGColPattern5.Key = "Side";
            iGColPattern5.Text = "B/S";
            iGColPattern5.Width = 40;
            iGColPattern6.CellStyle = this.gridTradeListDetailCol4CellStyle;
            iGColPattern6.ColHdrStyle = this.gridTradeListDetailCol4ColHdrStyle;
            iGColPattern6.Key = "Price";
            iGColPattern6.Text = "Price";
            iGColPattern6.Width = 80;
            iGColPattern7.CellStyle = this.gridTradeListDetailCol6CellStyle;
            iGColPattern7.ColHdrStyle = this.gridTradeListDetailCol6ColHdrStyle;
            iGColPattern7.Key = "TotalLotPerPriceSide";
            iGColPattern7.Text = "Qty";
            iGColPattern7.Width = 90;
            iGColPattern8.CellStyle = this.gridTradeListDetailCol7CellStyle;
            iGColPattern8.ColHdrStyle = this.gridTradeListDetailCol7ColHdrStyle;
            iGColPattern8.Key = "TotalValuePerPriceSide";
            iGColPattern8.Text = "Val(Price)";
            iGColPattern8.Width = 110;
            iGColPattern9.CellStyle = this.gridTradeListDetailCol8CellStyle;
            iGColPattern9.ColHdrStyle = this.gridTradeListDetailCol8ColHdrStyle;
            iGColPattern9.Key = "Balance";
            iGColPattern9.Text = "Qty(Stock)";
            iGColPattern9.Width = 80;
            iGColPattern10.CellStyle = this.gridTradeListDetailCol9CellStyle;
            iGColPattern10.ColHdrStyle = this.gridTradeListDetailCol9ColHdrStyle;
            iGColPattern10.Key = "NetBalance";
            iGColPattern10.Text = "Net";
            iGColPattern10.Width = 90;
            this.gridTradeListDetail.Cols.AddRange(new iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10});
            this.gridTradeListDetail.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.gridTradeListDetail.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.gridTradeListDetail.Header.AllowPress = false;
            this.gridTradeListDetail.Header.Height = 20;
            this.gridTradeListDetail.HighlightSelCells = false;
            this.gridTradeListDetail.Location = new Point(0, 27);
            this.gridTradeListDetail.Name = "gridTradeListDetail";
            this.gridTradeListDetail.ReadOnly = true;
            this.gridTradeListDetail.Size = new Size(908, 401);
            this.gridTradeListDetail.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(7, 6);
            this.label13.Name = "label13";
            this.label13.Size = new Size(51, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "&Client(F6)";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnRefresh.Location = new Point(833, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // cboClient
            // 
            this.cboClient.AutoComplete = true;
            this.cboClient.AutoDropdown = true;
            this.cboClient.BackColorEven = Color.White;
            this.cboClient.BackColorOdd = Color.White;
            this.cboClient.ColumnNames = "";
            this.cboClient.ColumnWidthDefault = 75;
            this.cboClient.ColumnWidths = "0;75; 150";
            this.cboClient.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboClient.FormattingEnabled = true;
            this.cboClient.LinkedColumnIndex = 0;
            this.cboClient.LinkedTextBox = null;
            this.cboClient.Location = new Point(64, 3);
            this.cboClient.Name = "cboClient";
            this.cboClient.Size = new Size(100, 21);
            this.cboClient.TabIndex = 1;
            this.cboClient.SelectionChangeCommitted += new EventHandler(this.cboClient_SelectionChangeCommitted);
            this.cboClient.DropDownClosed += new EventHandler(this.cboClient_DropDownClosed);
            this.cboClient.Leave += new EventHandler(this.cboClient_Leave);
            // 
            // lblClientAccount
            // 
            this.lblClientAccount.AutoSize = true;
            this.lblClientAccount.Location = new Point(169, 7);
            this.lblClientAccount.Name = "lblClientAccount";
            this.lblClientAccount.Size = new Size(58, 13);
            this.lblClientAccount.TabIndex = 38;
            this.lblClientAccount.Text = "Client Acc.";
            // 
            // cboClientAcc
            // 
            this.cboClientAcc.AutoComplete = true;
            this.cboClientAcc.AutoDropdown = true;
            this.cboClientAcc.BackColorEven = Color.White;
            this.cboClientAcc.BackColorOdd = Color.White;
            this.cboClientAcc.ColumnNames = "";
            this.cboClientAcc.ColumnWidthDefault = 75;
            this.cboClientAcc.ColumnWidths = "0;100;80";
            this.cboClientAcc.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboClientAcc.FormattingEnabled = true;
            this.cboClientAcc.LinkedColumnIndex = 0;
            this.cboClientAcc.LinkedTextBox = null;
            this.cboClientAcc.Location = new Point(233, 3);
            this.cboClientAcc.Name = "cboClientAcc";
            this.cboClientAcc.Size = new Size(111, 21);
            this.cboClientAcc.TabIndex = 37;
            this.cboClientAcc.SelectionChangeCommitted += new EventHandler(this.cboClientAcc_SelectionChangeCommitted);
            this.cboClientAcc.DropDownClosed += new EventHandler(this.cboClientAcc_DropDownClosed);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPrint.Location = new Point(752, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.TabIndex = 39;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // FrmTradeListDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(909, 428);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblClientAccount);
            this.Controls.Add(this.cboClientAcc);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cboClient);
            this.Controls.Add(this.gridTradeListDetail);
            this.KeyPreview = true;
            this.Name = "FrmTradeListDetail";
            this.Text = "Trade List Detail";
            this.Load += new EventHandler(this.FrmTradeListDetail_Load);
            this.LocationChanged += new EventHandler(this.FrmTradeListDetail_LocationChanged);
            this.SizeChanged += new EventHandler(this.FrmTradeListDetail_SizeChanged);
            this.KeyDown += new KeyEventHandler(this.FrmTradeListDetail_KeyDown);
            ((ISupportInitialize)(this.gridTradeListDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
