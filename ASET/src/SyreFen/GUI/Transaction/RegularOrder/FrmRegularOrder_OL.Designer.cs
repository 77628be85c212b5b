namespace SyreFen.GUI.Transaction.RegularOrder
{
    partial class FrmRegularOrder_OL
    {
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesignCheck;
        private System.Windows.Forms.TabControl tabOrder;
        private System.Windows.Forms.TabPage tabBuy;
        private System.Windows.Forms.TabPage tabSell;
        private System.Windows.Forms.TabPage tabAmend;
        private System.Windows.Forms.TabPage tabWithdraw;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBClient;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboBClient;
        private System.Windows.Forms.Label lblBStock;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboBStock;
        private System.Windows.Forms.Label lblBBoard;
        private System.Windows.Forms.ComboBox cboBBoard;
        private System.Windows.Forms.Label lblBDescBoard;
        private System.Windows.Forms.Label lblBPrice;
        private System.Windows.Forms.NumericUpDown numPriceB;
        private System.Windows.Forms.Label lblBQty;
        private System.Windows.Forms.NumericUpDown numQtyB;
        private System.Windows.Forms.Label lblBValue;
        private System.Windows.Forms.TextBox txtBInputValue;
        private System.Windows.Forms.Label lblBSplit;
        private System.Windows.Forms.NumericUpDown numSplitB;
        private System.Windows.Forms.Button btnBSend;
        private System.Windows.Forms.Button btnBReset;
        private SyreFen.GUI.Transaction.RegularOrder.StockQuoteControl userControlB;
        private EvteRio.Windows.iGridLib.iGrid gridTradeBookB;
        private System.Windows.Forms.Label lblBCashTitle;
        private System.Windows.Forms.TextBox txtRatio;
        private System.Windows.Forms.Label lblBCash;
        private System.Windows.Forms.Label lblBLimit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblSClient;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboSClient;
        private System.Windows.Forms.Label lblSStock;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboSStock;
        private System.Windows.Forms.Label lblSBoard;
        private System.Windows.Forms.ComboBox cboSBoard;
        private System.Windows.Forms.Label lblSDescBoard;
        private System.Windows.Forms.Label lblSPrice;
        private System.Windows.Forms.NumericUpDown numPriceS;
        private System.Windows.Forms.Label lblSQty;
        private System.Windows.Forms.NumericUpDown numQtyS;
        private System.Windows.Forms.Label lblSValue;
        private System.Windows.Forms.TextBox txtSInputValue;
        private System.Windows.Forms.Label lblSSplit;
        private System.Windows.Forms.NumericUpDown numSplitS;
        private System.Windows.Forms.Button btnSSend;
        private System.Windows.Forms.Button btnSReset;
        private SyreFen.GUI.Transaction.RegularOrder.StockQuoteControl userControlS;
        private EvteRio.Windows.iGridLib.iGrid gridTradeBookS;
        private System.Windows.Forms.Label lblSBalance;
        private EvteRio.Windows.iGridLib.iGrid gridOrderListAmend;
        private System.Windows.Forms.Panel panelAmend;
        private System.Windows.Forms.Label lblAmendCodeBS;
        private System.Windows.Forms.Label lblACode;
        private System.Windows.Forms.TextBox txtACode;
        private System.Windows.Forms.Label lblABoard;
        private System.Windows.Forms.TextBox txtABoard;
        private System.Windows.Forms.Label lblAPrice;
        private System.Windows.Forms.NumericUpDown numAPrice;
        private System.Windows.Forms.Label lblAQty;
        private System.Windows.Forms.NumericUpDown numAQty;
        private System.Windows.Forms.Label lblANewPrice;
        private System.Windows.Forms.NumericUpDown numANewPrice;
        private System.Windows.Forms.Label lblANewQty;
        private System.Windows.Forms.NumericUpDown numANewQty;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnAReset;
        private SyreFen.GUI.Transaction.RegularOrder.StockQuoteControl userControlAmend;
        private EvteRio.Windows.iGridLib.iGrid gridOrderListWithdraw;
        private System.Windows.Forms.Label lblWCode;
        private System.Windows.Forms.TextBox txtWCode;
        private System.Windows.Forms.Label lblWPrice;
        private System.Windows.Forms.NumericUpDown numWPrice;
        private System.Windows.Forms.Label lblWQty;
        private System.Windows.Forms.NumericUpDown numWQty;
        private System.Windows.Forms.Button btnWSelectAll;
        private System.Windows.Forms.Button btnWUnselectAll;
        private System.Windows.Forms.Button btnWReset;
        private System.Windows.Forms.Button btnWSend;
        private System.Windows.Forms.Timer timerReqPortfolio;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern12 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern14 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern15 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern16 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern17 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern18 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern19 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern20 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern21 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern22 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern23 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern24 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern25 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.components = new System.ComponentModel.Container();
            this.iGCellStyleDesignCheck = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.tabOrder = new System.Windows.Forms.TabControl();
            this.tabBuy = new System.Windows.Forms.TabPage();
            this.tabSell = new System.Windows.Forms.TabPage();
            this.tabAmend = new System.Windows.Forms.TabPage();
            this.tabWithdraw = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBClient = new System.Windows.Forms.Label();
            this.cboBClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblBStock = new System.Windows.Forms.Label();
            this.cboBStock = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblBBoard = new System.Windows.Forms.Label();
            this.cboBBoard = new System.Windows.Forms.ComboBox();
            this.lblBDescBoard = new System.Windows.Forms.Label();
            this.lblBPrice = new System.Windows.Forms.Label();
            this.numPriceB = new System.Windows.Forms.NumericUpDown();
            this.lblBQty = new System.Windows.Forms.Label();
            this.numQtyB = new System.Windows.Forms.NumericUpDown();
            this.lblBValue = new System.Windows.Forms.Label();
            this.txtBInputValue = new System.Windows.Forms.TextBox();
            this.lblBSplit = new System.Windows.Forms.Label();
            this.numSplitB = new System.Windows.Forms.NumericUpDown();
            this.btnBSend = new System.Windows.Forms.Button();
            this.btnBReset = new System.Windows.Forms.Button();
            this.userControlB = new SyreFen.GUI.Transaction.RegularOrder.StockQuoteControl();
            this.gridTradeBookB = new EvteRio.Windows.iGridLib.iGrid();
            this.lblBCashTitle = new System.Windows.Forms.Label();
            this.txtRatio = new System.Windows.Forms.TextBox();
            this.lblBCash = new System.Windows.Forms.Label();
            this.lblBLimit = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSClient = new System.Windows.Forms.Label();
            this.cboSClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblSStock = new System.Windows.Forms.Label();
            this.cboSStock = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblSBoard = new System.Windows.Forms.Label();
            this.cboSBoard = new System.Windows.Forms.ComboBox();
            this.lblSDescBoard = new System.Windows.Forms.Label();
            this.lblSPrice = new System.Windows.Forms.Label();
            this.numPriceS = new System.Windows.Forms.NumericUpDown();
            this.lblSQty = new System.Windows.Forms.Label();
            this.numQtyS = new System.Windows.Forms.NumericUpDown();
            this.lblSValue = new System.Windows.Forms.Label();
            this.txtSInputValue = new System.Windows.Forms.TextBox();
            this.lblSSplit = new System.Windows.Forms.Label();
            this.numSplitS = new System.Windows.Forms.NumericUpDown();
            this.btnSSend = new System.Windows.Forms.Button();
            this.btnSReset = new System.Windows.Forms.Button();
            this.userControlS = new SyreFen.GUI.Transaction.RegularOrder.StockQuoteControl();
            this.gridTradeBookS = new EvteRio.Windows.iGridLib.iGrid();
            this.lblSBalance = new System.Windows.Forms.Label();
            this.gridOrderListAmend = new EvteRio.Windows.iGridLib.iGrid();
            this.panelAmend = new System.Windows.Forms.Panel();
            this.lblAmendCodeBS = new System.Windows.Forms.Label();
            this.lblACode = new System.Windows.Forms.Label();
            this.txtACode = new System.Windows.Forms.TextBox();
            this.lblABoard = new System.Windows.Forms.Label();
            this.txtABoard = new System.Windows.Forms.TextBox();
            this.lblAPrice = new System.Windows.Forms.Label();
            this.numAPrice = new System.Windows.Forms.NumericUpDown();
            this.lblAQty = new System.Windows.Forms.Label();
            this.numAQty = new System.Windows.Forms.NumericUpDown();
            this.lblANewPrice = new System.Windows.Forms.Label();
            this.numANewPrice = new System.Windows.Forms.NumericUpDown();
            this.lblANewQty = new System.Windows.Forms.Label();
            this.numANewQty = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnAReset = new System.Windows.Forms.Button();
            this.userControlAmend = new SyreFen.GUI.Transaction.RegularOrder.StockQuoteControl();
            this.gridOrderListWithdraw = new EvteRio.Windows.iGridLib.iGrid();
            this.lblWCode = new System.Windows.Forms.Label();
            this.txtWCode = new System.Windows.Forms.TextBox();
            this.lblWPrice = new System.Windows.Forms.Label();
            this.numWPrice = new System.Windows.Forms.NumericUpDown();
            this.lblWQty = new System.Windows.Forms.Label();
            this.numWQty = new System.Windows.Forms.NumericUpDown();
            this.btnWSelectAll = new System.Windows.Forms.Button();
            this.btnWUnselectAll = new System.Windows.Forms.Button();
            this.btnWReset = new System.Windows.Forms.Button();
            this.btnWSend = new System.Windows.Forms.Button();
            this.timerReqPortfolio = new System.Windows.Forms.Timer(this.components);
            this.tabOrder.SuspendLayout();
            this.tabBuy.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabSell.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabAmend.SuspendLayout();
            this.panelAmend.SuspendLayout();
            this.tabWithdraw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPriceB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeBookB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriceS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeBookS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderListAmend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numANewPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numANewQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderListWithdraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWQty)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesignCheck
            // 
            this.iGCellStyleDesignCheck.Type = EvteRio.Windows.iGridLib.iGCellType.Bool;
            // 
            // tabOrder
            // 
            this.tabOrder.Controls.Add(this.tabBuy);
            this.tabOrder.Controls.Add(this.tabSell);
            this.tabOrder.Controls.Add(this.tabAmend);
            this.tabOrder.Controls.Add(this.tabWithdraw);
            this.tabOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOrder.Location = new System.Drawing.Point(0, 0);
            this.tabOrder.Name = "tabOrder";
            this.tabOrder.Size = new System.Drawing.Size(620, 322);
            this.tabOrder.TabIndex = 0;
            this.tabOrder.SelectedIndexChanged += new System.EventHandler(this.tabOrder_SelectedIndexChanged);
            // 
            // tabBuy
            // 
            this.tabBuy.Controls.Add(this.panel1);
            this.tabBuy.Location = new System.Drawing.Point(4, 22);
            this.tabBuy.Name = "tabBuy";
            this.tabBuy.Size = new System.Drawing.Size(612, 296);
            this.tabBuy.Text = "Buy";
            // 
            // tabSell
            // 
            this.tabSell.Controls.Add(this.panel2);
            this.tabSell.Location = new System.Drawing.Point(4, 22);
            this.tabSell.Name = "tabSell";
            this.tabSell.Size = new System.Drawing.Size(612, 296);
            this.tabSell.Text = "Sell";
            // 
            // tabAmend
            // 
            this.tabAmend.Controls.Add(this.gridOrderListAmend);
            this.tabAmend.Controls.Add(this.panelAmend);
            this.tabAmend.Location = new System.Drawing.Point(4, 22);
            this.tabAmend.Name = "tabAmend";
            this.tabAmend.Size = new System.Drawing.Size(612, 296);
            this.tabAmend.Text = "Amend";
            // 
            // tabWithdraw
            // 
            this.tabWithdraw.Controls.Add(this.gridOrderListWithdraw);
            this.tabWithdraw.Controls.Add(this.lblWCode);
            this.tabWithdraw.Controls.Add(this.txtWCode);
            this.tabWithdraw.Controls.Add(this.lblWPrice);
            this.tabWithdraw.Controls.Add(this.numWPrice);
            this.tabWithdraw.Controls.Add(this.lblWQty);
            this.tabWithdraw.Controls.Add(this.numWQty);
            this.tabWithdraw.Controls.Add(this.btnWSelectAll);
            this.tabWithdraw.Controls.Add(this.btnWUnselectAll);
            this.tabWithdraw.Controls.Add(this.btnWReset);
            this.tabWithdraw.Controls.Add(this.btnWSend);
            this.tabWithdraw.Location = new System.Drawing.Point(4, 22);
            this.tabWithdraw.Name = "tabWithdraw";
            this.tabWithdraw.Size = new System.Drawing.Size(612, 296);
            this.tabWithdraw.Text = "Withdraw";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBClient);
            this.panel1.Controls.Add(this.cboBClient);
            this.panel1.Controls.Add(this.lblBStock);
            this.panel1.Controls.Add(this.cboBStock);
            this.panel1.Controls.Add(this.lblBBoard);
            this.panel1.Controls.Add(this.cboBBoard);
            this.panel1.Controls.Add(this.lblBDescBoard);
            this.panel1.Controls.Add(this.lblBPrice);
            this.panel1.Controls.Add(this.numPriceB);
            this.panel1.Controls.Add(this.lblBQty);
            this.panel1.Controls.Add(this.numQtyB);
            this.panel1.Controls.Add(this.lblBValue);
            this.panel1.Controls.Add(this.txtBInputValue);
            this.panel1.Controls.Add(this.lblBSplit);
            this.panel1.Controls.Add(this.numSplitB);
            this.panel1.Controls.Add(this.btnBSend);
            this.panel1.Controls.Add(this.btnBReset);
            this.panel1.Controls.Add(this.userControlB);
            this.panel1.Controls.Add(this.gridTradeBookB);
            this.panel1.Controls.Add(this.lblBCashTitle);
            this.panel1.Controls.Add(this.txtRatio);
            this.panel1.Controls.Add(this.lblBCash);
            this.panel1.Controls.Add(this.lblBLimit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(612, 296);
            // 
            // lblBClient
            // 
            this.lblBClient.AutoSize = true;
            this.lblBClient.BackColor = System.Drawing.Color.Transparent;
            this.lblBClient.Location = new System.Drawing.Point(10, 12);
            this.lblBClient.Name = "lblBClient";
            this.lblBClient.Size = new System.Drawing.Size(60, 13);
            this.lblBClient.Text = "Client";
            // 
            // cboBClient
            // 
            this.cboBClient.Location = new System.Drawing.Point(80, 9);
            this.cboBClient.Name = "cboBClient";
            this.cboBClient.Size = new System.Drawing.Size(150, 21);
            this.cboBClient.TabIndex = 0;
            this.cboBClient.AutoComplete = true;
            this.cboBClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBClient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBClient.ColumnNames = "AccountName;UserFullName";
            this.cboBClient.ColumnWidths = "90;160";
            this.cboBClient.SelectionChangeCommitted += new System.EventHandler(this.cboClient_SelectionChangeCommitted);
            // 
            // lblBStock
            // 
            this.lblBStock.AutoSize = true;
            this.lblBStock.BackColor = System.Drawing.Color.Transparent;
            this.lblBStock.Location = new System.Drawing.Point(10, 39);
            this.lblBStock.Name = "lblBStock";
            this.lblBStock.Size = new System.Drawing.Size(60, 13);
            this.lblBStock.Text = "Stock";
            // 
            // cboBStock
            // 
            this.cboBStock.Location = new System.Drawing.Point(80, 36);
            this.cboBStock.Name = "cboBStock";
            this.cboBStock.Size = new System.Drawing.Size(100, 21);
            this.cboBStock.TabIndex = 1;
            this.cboBStock.AutoComplete = true;
            this.cboBStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBStock.ColumnNames = "StockCode;StockName";
            this.cboBStock.ColumnWidths = "60;180";
            this.cboBStock.SelectionChangeCommitted += new System.EventHandler(this.cboBStock_Changed);
            this.cboBStock.Leave += new System.EventHandler(this.cboBStock_Changed);
            // 
            // lblBBoard
            // 
            this.lblBBoard.AutoSize = true;
            this.lblBBoard.BackColor = System.Drawing.Color.Transparent;
            this.lblBBoard.Location = new System.Drawing.Point(10, 66);
            this.lblBBoard.Name = "lblBBoard";
            this.lblBBoard.Size = new System.Drawing.Size(60, 13);
            this.lblBBoard.Text = "Board";
            // 
            // cboBBoard
            // 
            this.cboBBoard.Location = new System.Drawing.Point(80, 63);
            this.cboBBoard.Name = "cboBBoard";
            this.cboBBoard.Size = new System.Drawing.Size(100, 21);
            this.cboBBoard.TabIndex = 2;
            this.cboBBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBBoard.Items.AddRange(new object[] { "RG", "TN" });
            this.cboBBoard.SelectedIndexChanged += new System.EventHandler(this.cboBStock_Changed);
            // 
            // lblBDescBoard
            // 
            this.lblBDescBoard.AutoSize = true;
            this.lblBDescBoard.BackColor = System.Drawing.Color.Transparent;
            this.lblBDescBoard.Location = new System.Drawing.Point(186, 66);
            this.lblBDescBoard.Name = "lblBDescBoard";
            this.lblBDescBoard.Size = new System.Drawing.Size(60, 13);
            this.lblBDescBoard.Text = "";
            // 
            // lblBPrice
            // 
            this.lblBPrice.AutoSize = true;
            this.lblBPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblBPrice.Location = new System.Drawing.Point(10, 93);
            this.lblBPrice.Name = "lblBPrice";
            this.lblBPrice.Size = new System.Drawing.Size(60, 13);
            this.lblBPrice.Text = "Price";
            // 
            // numPriceB
            // 
            this.numPriceB.Location = new System.Drawing.Point(80, 90);
            this.numPriceB.Name = "numPriceB";
            this.numPriceB.Size = new System.Drawing.Size(100, 20);
            this.numPriceB.TabIndex = 3;
            this.numPriceB.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numPriceB.ThousandsSeparator = true;
            // 
            // lblBQty
            // 
            this.lblBQty.AutoSize = true;
            this.lblBQty.BackColor = System.Drawing.Color.Transparent;
            this.lblBQty.Location = new System.Drawing.Point(10, 120);
            this.lblBQty.Name = "lblBQty";
            this.lblBQty.Size = new System.Drawing.Size(60, 13);
            this.lblBQty.Text = "Qty (Lot)";
            // 
            // numQtyB
            // 
            this.numQtyB.Location = new System.Drawing.Point(80, 117);
            this.numQtyB.Name = "numQtyB";
            this.numQtyB.Size = new System.Drawing.Size(100, 20);
            this.numQtyB.TabIndex = 4;
            this.numQtyB.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numQtyB.ThousandsSeparator = true;
            // 
            // lblBValue
            // 
            this.lblBValue.AutoSize = true;
            this.lblBValue.BackColor = System.Drawing.Color.Transparent;
            this.lblBValue.Location = new System.Drawing.Point(10, 147);
            this.lblBValue.Name = "lblBValue";
            this.lblBValue.Size = new System.Drawing.Size(60, 13);
            this.lblBValue.Text = "Value";
            // 
            // txtBInputValue
            // 
            this.txtBInputValue.Location = new System.Drawing.Point(80, 144);
            this.txtBInputValue.Name = "txtBInputValue";
            this.txtBInputValue.Size = new System.Drawing.Size(100, 20);
            this.txtBInputValue.TabIndex = 5;
            this.txtBInputValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBInputValue.Leave += new System.EventHandler(this.txtBInputValue_Leave);
            this.txtBInputValue.Leave += new System.EventHandler(this.txtBInputValue_LeaveQty);
            // 
            // lblBSplit
            // 
            this.lblBSplit.AutoSize = true;
            this.lblBSplit.BackColor = System.Drawing.Color.Transparent;
            this.lblBSplit.Location = new System.Drawing.Point(10, 174);
            this.lblBSplit.Name = "lblBSplit";
            this.lblBSplit.Size = new System.Drawing.Size(60, 13);
            this.lblBSplit.Text = "Split";
            // 
            // numSplitB
            // 
            this.numSplitB.Location = new System.Drawing.Point(80, 171);
            this.numSplitB.Name = "numSplitB";
            this.numSplitB.Size = new System.Drawing.Size(100, 20);
            this.numSplitB.TabIndex = 6;
            this.numSplitB.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numSplitB.ThousandsSeparator = true;
            this.numSplitB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSplitB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnBSend
            // 
            this.btnBSend.Location = new System.Drawing.Point(80, 230);
            this.btnBSend.Name = "btnBSend";
            this.btnBSend.Size = new System.Drawing.Size(80, 25);
            this.btnBSend.TabIndex = 7;
            this.btnBSend.Text = "&Buy";
            this.btnBSend.UseVisualStyleBackColor = true;
            this.btnBSend.Click += new System.EventHandler(this.btnBSend_Click);
            // 
            // btnBReset
            // 
            this.btnBReset.Location = new System.Drawing.Point(166, 230);
            this.btnBReset.Name = "btnBReset";
            this.btnBReset.Size = new System.Drawing.Size(80, 25);
            this.btnBReset.TabIndex = 8;
            this.btnBReset.Text = "Reset";
            this.btnBReset.UseVisualStyleBackColor = true;
            this.btnBReset.Click += new System.EventHandler(this.btnBReset_Click);
            // 
            // userControlB
            // 
            this.userControlB.Location = new System.Drawing.Point(250, 9);
            this.userControlB.Name = "userControlB";
            this.userControlB.Size = new System.Drawing.Size(350, 48);
            this.userControlB.TabIndex = 9;
            // 
            // gridTradeBookB
            // 
            iGColPattern18.Key = "Price";
            iGColPattern18.Text = "Price";
            iGColPattern18.Width = 70;
            iGColPattern19.Key = "BLot";
            iGColPattern19.Text = "B Lot";
            iGColPattern19.Width = 70;
            iGColPattern20.Key = "SLot";
            iGColPattern20.Text = "S Lot";
            iGColPattern20.Width = 70;
            iGColPattern21.Key = "TLot";
            iGColPattern21.Text = "Total Lot";
            iGColPattern21.Width = 80;
            this.gridTradeBookB.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern18,
            iGColPattern19,
            iGColPattern20,
            iGColPattern21});
            this.gridTradeBookB.Header.Height = 20;
            this.gridTradeBookB.Location = new System.Drawing.Point(250, 63);
            this.gridTradeBookB.Name = "gridTradeBookB";
            this.gridTradeBookB.Size = new System.Drawing.Size(350, 222);
            this.gridTradeBookB.TabIndex = 10;
            this.gridTradeBookB.RowMode = true;
            // 
            // lblBCashTitle
            // 
            this.lblBCashTitle.AutoSize = true;
            this.lblBCashTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblBCashTitle.Location = new System.Drawing.Point(10, 201);
            this.lblBCashTitle.Name = "lblBCashTitle";
            this.lblBCashTitle.Size = new System.Drawing.Size(60, 13);
            this.lblBCashTitle.Text = "Ratio (%)";
            // 
            // txtRatio
            // 
            this.txtRatio.Location = new System.Drawing.Point(80, 198);
            this.txtRatio.Name = "txtRatio";
            this.txtRatio.Size = new System.Drawing.Size(100, 20);
            this.txtRatio.TabIndex = 11;
            this.txtRatio.ReadOnly = true;
            this.txtRatio.TabStop = false;
            // 
            // lblBCash
            // 
            this.lblBCash.AutoSize = true;
            this.lblBCash.BackColor = System.Drawing.Color.Transparent;
            this.lblBCash.Location = new System.Drawing.Point(186, 201);
            this.lblBCash.Name = "lblBCash";
            this.lblBCash.Size = new System.Drawing.Size(60, 13);
            this.lblBCash.Text = "";
            // 
            // lblBLimit
            // 
            this.lblBLimit.AutoSize = true;
            this.lblBLimit.BackColor = System.Drawing.Color.Transparent;
            this.lblBLimit.Location = new System.Drawing.Point(10, 272);
            this.lblBLimit.Name = "lblBLimit";
            this.lblBLimit.Size = new System.Drawing.Size(60, 13);
            this.lblBLimit.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSClient);
            this.panel2.Controls.Add(this.cboSClient);
            this.panel2.Controls.Add(this.lblSStock);
            this.panel2.Controls.Add(this.cboSStock);
            this.panel2.Controls.Add(this.lblSBoard);
            this.panel2.Controls.Add(this.cboSBoard);
            this.panel2.Controls.Add(this.lblSDescBoard);
            this.panel2.Controls.Add(this.lblSPrice);
            this.panel2.Controls.Add(this.numPriceS);
            this.panel2.Controls.Add(this.lblSQty);
            this.panel2.Controls.Add(this.numQtyS);
            this.panel2.Controls.Add(this.lblSValue);
            this.panel2.Controls.Add(this.txtSInputValue);
            this.panel2.Controls.Add(this.lblSSplit);
            this.panel2.Controls.Add(this.numSplitS);
            this.panel2.Controls.Add(this.btnSSend);
            this.panel2.Controls.Add(this.btnSReset);
            this.panel2.Controls.Add(this.userControlS);
            this.panel2.Controls.Add(this.gridTradeBookS);
            this.panel2.Controls.Add(this.lblSBalance);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(612, 296);
            // 
            // lblSClient
            // 
            this.lblSClient.AutoSize = true;
            this.lblSClient.BackColor = System.Drawing.Color.Transparent;
            this.lblSClient.Location = new System.Drawing.Point(10, 12);
            this.lblSClient.Name = "lblSClient";
            this.lblSClient.Size = new System.Drawing.Size(60, 13);
            this.lblSClient.Text = "Client";
            // 
            // cboSClient
            // 
            this.cboSClient.Location = new System.Drawing.Point(80, 9);
            this.cboSClient.Name = "cboSClient";
            this.cboSClient.Size = new System.Drawing.Size(150, 21);
            this.cboSClient.TabIndex = 0;
            this.cboSClient.AutoComplete = true;
            this.cboSClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSClient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSClient.ColumnNames = "AccountName;UserFullName";
            this.cboSClient.ColumnWidths = "90;160";
            this.cboSClient.SelectionChangeCommitted += new System.EventHandler(this.cboClient_SelectionChangeCommitted);
            // 
            // lblSStock
            // 
            this.lblSStock.AutoSize = true;
            this.lblSStock.BackColor = System.Drawing.Color.Transparent;
            this.lblSStock.Location = new System.Drawing.Point(10, 39);
            this.lblSStock.Name = "lblSStock";
            this.lblSStock.Size = new System.Drawing.Size(60, 13);
            this.lblSStock.Text = "Stock";
            // 
            // cboSStock
            // 
            this.cboSStock.Location = new System.Drawing.Point(80, 36);
            this.cboSStock.Name = "cboSStock";
            this.cboSStock.Size = new System.Drawing.Size(100, 21);
            this.cboSStock.TabIndex = 1;
            this.cboSStock.AutoComplete = true;
            this.cboSStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSStock.ColumnNames = "StockCode;StockName";
            this.cboSStock.ColumnWidths = "60;180";
            this.cboSStock.SelectionChangeCommitted += new System.EventHandler(this.cboSStock_Changed);
            this.cboSStock.Leave += new System.EventHandler(this.cboSStock_Changed);
            // 
            // lblSBoard
            // 
            this.lblSBoard.AutoSize = true;
            this.lblSBoard.BackColor = System.Drawing.Color.Transparent;
            this.lblSBoard.Location = new System.Drawing.Point(10, 66);
            this.lblSBoard.Name = "lblSBoard";
            this.lblSBoard.Size = new System.Drawing.Size(60, 13);
            this.lblSBoard.Text = "Board";
            // 
            // cboSBoard
            // 
            this.cboSBoard.Location = new System.Drawing.Point(80, 63);
            this.cboSBoard.Name = "cboSBoard";
            this.cboSBoard.Size = new System.Drawing.Size(100, 21);
            this.cboSBoard.TabIndex = 2;
            this.cboSBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSBoard.Items.AddRange(new object[] { "RG", "TN" });
            this.cboSBoard.SelectedIndexChanged += new System.EventHandler(this.cboSStock_Changed);
            // 
            // lblSDescBoard
            // 
            this.lblSDescBoard.AutoSize = true;
            this.lblSDescBoard.BackColor = System.Drawing.Color.Transparent;
            this.lblSDescBoard.Location = new System.Drawing.Point(186, 66);
            this.lblSDescBoard.Name = "lblSDescBoard";
            this.lblSDescBoard.Size = new System.Drawing.Size(60, 13);
            this.lblSDescBoard.Text = "";
            // 
            // lblSPrice
            // 
            this.lblSPrice.AutoSize = true;
            this.lblSPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSPrice.Location = new System.Drawing.Point(10, 93);
            this.lblSPrice.Name = "lblSPrice";
            this.lblSPrice.Size = new System.Drawing.Size(60, 13);
            this.lblSPrice.Text = "Price";
            // 
            // numPriceS
            // 
            this.numPriceS.Location = new System.Drawing.Point(80, 90);
            this.numPriceS.Name = "numPriceS";
            this.numPriceS.Size = new System.Drawing.Size(100, 20);
            this.numPriceS.TabIndex = 3;
            this.numPriceS.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numPriceS.ThousandsSeparator = true;
            // 
            // lblSQty
            // 
            this.lblSQty.AutoSize = true;
            this.lblSQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSQty.Location = new System.Drawing.Point(10, 120);
            this.lblSQty.Name = "lblSQty";
            this.lblSQty.Size = new System.Drawing.Size(60, 13);
            this.lblSQty.Text = "Qty (Lot)";
            // 
            // numQtyS
            // 
            this.numQtyS.Location = new System.Drawing.Point(80, 117);
            this.numQtyS.Name = "numQtyS";
            this.numQtyS.Size = new System.Drawing.Size(100, 20);
            this.numQtyS.TabIndex = 4;
            this.numQtyS.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numQtyS.ThousandsSeparator = true;
            // 
            // lblSValue
            // 
            this.lblSValue.AutoSize = true;
            this.lblSValue.BackColor = System.Drawing.Color.Transparent;
            this.lblSValue.Location = new System.Drawing.Point(10, 147);
            this.lblSValue.Name = "lblSValue";
            this.lblSValue.Size = new System.Drawing.Size(60, 13);
            this.lblSValue.Text = "Value";
            // 
            // txtSInputValue
            // 
            this.txtSInputValue.Location = new System.Drawing.Point(80, 144);
            this.txtSInputValue.Name = "txtSInputValue";
            this.txtSInputValue.Size = new System.Drawing.Size(100, 20);
            this.txtSInputValue.TabIndex = 5;
            this.txtSInputValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSInputValue.Leave += new System.EventHandler(this.txtSInputValue_Leave);
            this.txtSInputValue.Leave += new System.EventHandler(this.txtSInputValue_LeaveQty);
            // 
            // lblSSplit
            // 
            this.lblSSplit.AutoSize = true;
            this.lblSSplit.BackColor = System.Drawing.Color.Transparent;
            this.lblSSplit.Location = new System.Drawing.Point(10, 174);
            this.lblSSplit.Name = "lblSSplit";
            this.lblSSplit.Size = new System.Drawing.Size(60, 13);
            this.lblSSplit.Text = "Split";
            // 
            // numSplitS
            // 
            this.numSplitS.Location = new System.Drawing.Point(80, 171);
            this.numSplitS.Name = "numSplitS";
            this.numSplitS.Size = new System.Drawing.Size(100, 20);
            this.numSplitS.TabIndex = 6;
            this.numSplitS.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numSplitS.ThousandsSeparator = true;
            this.numSplitS.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSplitS.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnSSend
            // 
            this.btnSSend.Location = new System.Drawing.Point(80, 230);
            this.btnSSend.Name = "btnSSend";
            this.btnSSend.Size = new System.Drawing.Size(80, 25);
            this.btnSSend.TabIndex = 7;
            this.btnSSend.Text = "&Sell";
            this.btnSSend.UseVisualStyleBackColor = true;
            this.btnSSend.Click += new System.EventHandler(this.btnSSend_Click);
            // 
            // btnSReset
            // 
            this.btnSReset.Location = new System.Drawing.Point(166, 230);
            this.btnSReset.Name = "btnSReset";
            this.btnSReset.Size = new System.Drawing.Size(80, 25);
            this.btnSReset.TabIndex = 8;
            this.btnSReset.Text = "Reset";
            this.btnSReset.UseVisualStyleBackColor = true;
            this.btnSReset.Click += new System.EventHandler(this.btnSReset_Click);
            // 
            // userControlS
            // 
            this.userControlS.Location = new System.Drawing.Point(250, 9);
            this.userControlS.Name = "userControlS";
            this.userControlS.Size = new System.Drawing.Size(350, 48);
            this.userControlS.TabIndex = 9;
            // 
            // gridTradeBookS
            // 
            iGColPattern22.Key = "Price";
            iGColPattern22.Text = "Price";
            iGColPattern22.Width = 70;
            iGColPattern23.Key = "BLot";
            iGColPattern23.Text = "B Lot";
            iGColPattern23.Width = 70;
            iGColPattern24.Key = "SLot";
            iGColPattern24.Text = "S Lot";
            iGColPattern24.Width = 70;
            iGColPattern25.Key = "TLot";
            iGColPattern25.Text = "Total Lot";
            iGColPattern25.Width = 80;
            this.gridTradeBookS.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern22,
            iGColPattern23,
            iGColPattern24,
            iGColPattern25});
            this.gridTradeBookS.Header.Height = 20;
            this.gridTradeBookS.Location = new System.Drawing.Point(250, 63);
            this.gridTradeBookS.Name = "gridTradeBookS";
            this.gridTradeBookS.Size = new System.Drawing.Size(350, 222);
            this.gridTradeBookS.TabIndex = 10;
            this.gridTradeBookS.RowMode = true;
            // 
            // lblSBalance
            // 
            this.lblSBalance.AutoSize = true;
            this.lblSBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblSBalance.Location = new System.Drawing.Point(10, 201);
            this.lblSBalance.Name = "lblSBalance";
            this.lblSBalance.Size = new System.Drawing.Size(60, 13);
            this.lblSBalance.Text = "";
            // 
            // gridOrderListAmend
            // 
            iGColPattern1.Key = "OrderID";
            iGColPattern1.Text = "Order ID";
            iGColPattern1.Width = 65;
            iGColPattern2.Key = "JATS";
            iGColPattern2.Text = "JATS";
            iGColPattern2.Width = 65;
            iGColPattern3.Key = "BS";
            iGColPattern3.Text = "B/S";
            iGColPattern3.Width = 35;
            iGColPattern4.Key = "Code";
            iGColPattern4.Text = "Stock";
            iGColPattern4.Width = 55;
            iGColPattern5.Key = "Board";
            iGColPattern5.Text = "Board";
            iGColPattern5.Width = 45;
            iGColPattern6.Key = "Price";
            iGColPattern6.Text = "Price";
            iGColPattern6.Width = 65;
            iGColPattern7.Key = "Qty";
            iGColPattern7.Text = "Lot";
            iGColPattern7.Width = 55;
            iGColPattern8.Key = "Status";
            iGColPattern8.Text = "Status";
            iGColPattern8.Width = 45;
            this.gridOrderListAmend.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8});
            this.gridOrderListAmend.Header.Height = 20;
            this.gridOrderListAmend.Location = new System.Drawing.Point(6, 6);
            this.gridOrderListAmend.Name = "gridOrderListAmend";
            this.gridOrderListAmend.Size = new System.Drawing.Size(600, 150);
            this.gridOrderListAmend.TabIndex = 0;
            this.gridOrderListAmend.RowMode = true;
            this.gridOrderListAmend.CellClick += new EvteRio.Windows.iGridLib.iGCellClickEventHandler(this.gridOrderListAment_CellClick);
            // 
            // panelAmend
            // 
            this.panelAmend.Controls.Add(this.lblAmendCodeBS);
            this.panelAmend.Controls.Add(this.lblACode);
            this.panelAmend.Controls.Add(this.txtACode);
            this.panelAmend.Controls.Add(this.lblABoard);
            this.panelAmend.Controls.Add(this.txtABoard);
            this.panelAmend.Controls.Add(this.lblAPrice);
            this.panelAmend.Controls.Add(this.numAPrice);
            this.panelAmend.Controls.Add(this.lblAQty);
            this.panelAmend.Controls.Add(this.numAQty);
            this.panelAmend.Controls.Add(this.lblANewPrice);
            this.panelAmend.Controls.Add(this.numANewPrice);
            this.panelAmend.Controls.Add(this.lblANewQty);
            this.panelAmend.Controls.Add(this.numANewQty);
            this.panelAmend.Controls.Add(this.btnSend);
            this.panelAmend.Controls.Add(this.btnAReset);
            this.panelAmend.Controls.Add(this.userControlAmend);
            this.panelAmend.Location = new System.Drawing.Point(6, 160);
            this.panelAmend.Name = "panelAmend";
            this.panelAmend.Size = new System.Drawing.Size(600, 130);
            // 
            // lblAmendCodeBS
            // 
            this.lblAmendCodeBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblAmendCodeBS.ForeColor = System.Drawing.Color.Black;
            this.lblAmendCodeBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAmendCodeBS.Location = new System.Drawing.Point(6, 6);
            this.lblAmendCodeBS.Name = "lblAmendCodeBS";
            this.lblAmendCodeBS.Size = new System.Drawing.Size(80, 50);
            this.lblAmendCodeBS.Text = "";
            // 
            // lblACode
            // 
            this.lblACode.AutoSize = true;
            this.lblACode.BackColor = System.Drawing.Color.Transparent;
            this.lblACode.Location = new System.Drawing.Point(95, 10);
            this.lblACode.Name = "lblACode";
            this.lblACode.Size = new System.Drawing.Size(60, 13);
            this.lblACode.Text = "Stock";
            // 
            // txtACode
            // 
            this.txtACode.Location = new System.Drawing.Point(150, 7);
            this.txtACode.Name = "txtACode";
            this.txtACode.Size = new System.Drawing.Size(80, 20);
            this.txtACode.ReadOnly = true;
            this.txtACode.TabStop = false;
            // 
            // lblABoard
            // 
            this.lblABoard.AutoSize = true;
            this.lblABoard.BackColor = System.Drawing.Color.Transparent;
            this.lblABoard.Location = new System.Drawing.Point(240, 10);
            this.lblABoard.Name = "lblABoard";
            this.lblABoard.Size = new System.Drawing.Size(60, 13);
            this.lblABoard.Text = "Board";
            // 
            // txtABoard
            // 
            this.txtABoard.Location = new System.Drawing.Point(290, 7);
            this.txtABoard.Name = "txtABoard";
            this.txtABoard.Size = new System.Drawing.Size(50, 20);
            this.txtABoard.ReadOnly = true;
            this.txtABoard.TabStop = false;
            // 
            // lblAPrice
            // 
            this.lblAPrice.AutoSize = true;
            this.lblAPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblAPrice.Location = new System.Drawing.Point(95, 37);
            this.lblAPrice.Name = "lblAPrice";
            this.lblAPrice.Size = new System.Drawing.Size(60, 13);
            this.lblAPrice.Text = "Price";
            // 
            // numAPrice
            // 
            this.numAPrice.Location = new System.Drawing.Point(150, 34);
            this.numAPrice.Name = "numAPrice";
            this.numAPrice.Size = new System.Drawing.Size(100, 20);
            this.numAPrice.TabIndex = 9;
            this.numAPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numAPrice.ThousandsSeparator = true;
            this.numAPrice.ReadOnly = true;
            this.numAPrice.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numAPrice.TabStop = false;
            // 
            // lblAQty
            // 
            this.lblAQty.AutoSize = true;
            this.lblAQty.BackColor = System.Drawing.Color.Transparent;
            this.lblAQty.Location = new System.Drawing.Point(260, 37);
            this.lblAQty.Name = "lblAQty";
            this.lblAQty.Size = new System.Drawing.Size(60, 13);
            this.lblAQty.Text = "Lot";
            // 
            // numAQty
            // 
            this.numAQty.Location = new System.Drawing.Point(290, 34);
            this.numAQty.Name = "numAQty";
            this.numAQty.Size = new System.Drawing.Size(100, 20);
            this.numAQty.TabIndex = 9;
            this.numAQty.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numAQty.ThousandsSeparator = true;
            this.numAQty.ReadOnly = true;
            this.numAQty.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numAQty.TabStop = false;
            // 
            // lblANewPrice
            // 
            this.lblANewPrice.AutoSize = true;
            this.lblANewPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblANewPrice.Location = new System.Drawing.Point(95, 64);
            this.lblANewPrice.Name = "lblANewPrice";
            this.lblANewPrice.Size = new System.Drawing.Size(60, 13);
            this.lblANewPrice.Text = "New Price";
            // 
            // numANewPrice
            // 
            this.numANewPrice.Location = new System.Drawing.Point(150, 61);
            this.numANewPrice.Name = "numANewPrice";
            this.numANewPrice.Size = new System.Drawing.Size(100, 20);
            this.numANewPrice.TabIndex = 1;
            this.numANewPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numANewPrice.ThousandsSeparator = true;
            // 
            // lblANewQty
            // 
            this.lblANewQty.AutoSize = true;
            this.lblANewQty.BackColor = System.Drawing.Color.Transparent;
            this.lblANewQty.Location = new System.Drawing.Point(260, 64);
            this.lblANewQty.Name = "lblANewQty";
            this.lblANewQty.Size = new System.Drawing.Size(60, 13);
            this.lblANewQty.Text = "New Lot";
            // 
            // numANewQty
            // 
            this.numANewQty.Location = new System.Drawing.Point(290, 61);
            this.numANewQty.Name = "numANewQty";
            this.numANewQty.Size = new System.Drawing.Size(100, 20);
            this.numANewQty.TabIndex = 2;
            this.numANewQty.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numANewQty.ThousandsSeparator = true;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(150, 95);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 25);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "&Amend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnAReset
            // 
            this.btnAReset.Location = new System.Drawing.Point(236, 95);
            this.btnAReset.Name = "btnAReset";
            this.btnAReset.Size = new System.Drawing.Size(80, 25);
            this.btnAReset.TabIndex = 4;
            this.btnAReset.Text = "Reset";
            this.btnAReset.UseVisualStyleBackColor = true;
            this.btnAReset.Click += new System.EventHandler(this.btnAReset_Click);
            // 
            // userControlAmend
            // 
            this.userControlAmend.Location = new System.Drawing.Point(400, 6);
            this.userControlAmend.Name = "userControlAmend";
            this.userControlAmend.Size = new System.Drawing.Size(195, 50);
            this.userControlAmend.TabIndex = 5;
            // 
            // gridOrderListWithdraw
            // 
            iGColPattern9.CellStyle = this.iGCellStyleDesignCheck;
            iGColPattern9.Key = "Check";
            iGColPattern9.Width = 24;
            iGColPattern10.Key = "OrderID";
            iGColPattern10.Text = "Order ID";
            iGColPattern10.Width = 65;
            iGColPattern11.Key = "JATS";
            iGColPattern11.Text = "JATS";
            iGColPattern11.Width = 65;
            iGColPattern12.Key = "BS";
            iGColPattern12.Text = "B/S";
            iGColPattern12.Width = 35;
            iGColPattern13.Key = "Code";
            iGColPattern13.Text = "Stock";
            iGColPattern13.Width = 55;
            iGColPattern14.Key = "Board";
            iGColPattern14.Text = "Board";
            iGColPattern14.Width = 45;
            iGColPattern15.Key = "Price";
            iGColPattern15.Text = "Price";
            iGColPattern15.Width = 65;
            iGColPattern16.Key = "Qty";
            iGColPattern16.Text = "Lot";
            iGColPattern16.Width = 55;
            iGColPattern17.Key = "Status";
            iGColPattern17.Text = "Status";
            iGColPattern17.Width = 45;
            this.gridOrderListWithdraw.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern9,
            iGColPattern10,
            iGColPattern11,
            iGColPattern12,
            iGColPattern13,
            iGColPattern14,
            iGColPattern15,
            iGColPattern16,
            iGColPattern17});
            this.gridOrderListWithdraw.Header.Height = 20;
            this.gridOrderListWithdraw.Location = new System.Drawing.Point(6, 6);
            this.gridOrderListWithdraw.Name = "gridOrderListWithdraw";
            this.gridOrderListWithdraw.Size = new System.Drawing.Size(600, 220);
            this.gridOrderListWithdraw.TabIndex = 0;
            this.gridOrderListWithdraw.RowMode = true;
            this.gridOrderListWithdraw.SingleClickEdit = true;
            this.gridOrderListWithdraw.CellClick += new EvteRio.Windows.iGridLib.iGCellClickEventHandler(this.gridOrderListWithdraw_CellClick);
            // 
            // lblWCode
            // 
            this.lblWCode.AutoSize = true;
            this.lblWCode.BackColor = System.Drawing.Color.Transparent;
            this.lblWCode.Location = new System.Drawing.Point(6, 236);
            this.lblWCode.Name = "lblWCode";
            this.lblWCode.Size = new System.Drawing.Size(60, 13);
            this.lblWCode.Text = "Stock";
            // 
            // txtWCode
            // 
            this.txtWCode.Location = new System.Drawing.Point(50, 233);
            this.txtWCode.Name = "txtWCode";
            this.txtWCode.Size = new System.Drawing.Size(70, 20);
            this.txtWCode.ReadOnly = true;
            this.txtWCode.TabStop = false;
            // 
            // lblWPrice
            // 
            this.lblWPrice.AutoSize = true;
            this.lblWPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblWPrice.Location = new System.Drawing.Point(130, 236);
            this.lblWPrice.Name = "lblWPrice";
            this.lblWPrice.Size = new System.Drawing.Size(60, 13);
            this.lblWPrice.Text = "Price";
            // 
            // numWPrice
            // 
            this.numWPrice.Location = new System.Drawing.Point(170, 233);
            this.numWPrice.Name = "numWPrice";
            this.numWPrice.Size = new System.Drawing.Size(80, 20);
            this.numWPrice.TabIndex = 9;
            this.numWPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numWPrice.ThousandsSeparator = true;
            this.numWPrice.ReadOnly = true;
            this.numWPrice.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numWPrice.TabStop = false;
            // 
            // lblWQty
            // 
            this.lblWQty.AutoSize = true;
            this.lblWQty.BackColor = System.Drawing.Color.Transparent;
            this.lblWQty.Location = new System.Drawing.Point(260, 236);
            this.lblWQty.Name = "lblWQty";
            this.lblWQty.Size = new System.Drawing.Size(60, 13);
            this.lblWQty.Text = "Lot";
            // 
            // numWQty
            // 
            this.numWQty.Location = new System.Drawing.Point(290, 233);
            this.numWQty.Name = "numWQty";
            this.numWQty.Size = new System.Drawing.Size(70, 20);
            this.numWQty.TabIndex = 9;
            this.numWQty.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numWQty.ThousandsSeparator = true;
            this.numWQty.ReadOnly = true;
            this.numWQty.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numWQty.TabStop = false;
            // 
            // btnWSelectAll
            // 
            this.btnWSelectAll.Location = new System.Drawing.Point(6, 262);
            this.btnWSelectAll.Name = "btnWSelectAll";
            this.btnWSelectAll.Size = new System.Drawing.Size(80, 25);
            this.btnWSelectAll.TabIndex = 1;
            this.btnWSelectAll.Text = "Select All";
            this.btnWSelectAll.UseVisualStyleBackColor = true;
            this.btnWSelectAll.Click += new System.EventHandler(this.btnWSelectAll_Click);
            // 
            // btnWUnselectAll
            // 
            this.btnWUnselectAll.Location = new System.Drawing.Point(92, 262);
            this.btnWUnselectAll.Name = "btnWUnselectAll";
            this.btnWUnselectAll.Size = new System.Drawing.Size(80, 25);
            this.btnWUnselectAll.TabIndex = 2;
            this.btnWUnselectAll.Text = "Unselect All";
            this.btnWUnselectAll.UseVisualStyleBackColor = true;
            this.btnWUnselectAll.Click += new System.EventHandler(this.btnWUnselectAll_Click);
            // 
            // btnWReset
            // 
            this.btnWReset.Location = new System.Drawing.Point(178, 262);
            this.btnWReset.Name = "btnWReset";
            this.btnWReset.Size = new System.Drawing.Size(80, 25);
            this.btnWReset.TabIndex = 3;
            this.btnWReset.Text = "Reset";
            this.btnWReset.UseVisualStyleBackColor = true;
            this.btnWReset.Click += new System.EventHandler(this.btnWReset_Click);
            // 
            // btnWSend
            // 
            this.btnWSend.Location = new System.Drawing.Point(526, 262);
            this.btnWSend.Name = "btnWSend";
            this.btnWSend.Size = new System.Drawing.Size(80, 25);
            this.btnWSend.TabIndex = 4;
            this.btnWSend.Text = "&Withdraw";
            this.btnWSend.UseVisualStyleBackColor = true;
            this.btnWSend.Click += new System.EventHandler(this.btnWSend_Click);
            // 
            // timerReqPortfolio
            // 
            this.timerReqPortfolio.Enabled = true;
            this.timerReqPortfolio.Interval = 10000;
            this.timerReqPortfolio.Tick += new System.EventHandler(this.timerReqPortfolio_Tick);
            // 
            // FrmRegularOrder_OL
            // 
            this.Controls.Add(this.tabOrder);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 322);
            this.Name = "FrmRegularOrder_OL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Entry";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRegularOrder_OL_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRegularOrder_OL_FormClosing);
            this.Load += new System.EventHandler(this.FrmRegularOrder_OL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numPriceB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeBookB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriceS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeBookS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderListAmend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numANewPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numANewQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderListWithdraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWQty)).EndInit();
            this.tabOrder.ResumeLayout(false);
            this.tabBuy.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabSell.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabAmend.ResumeLayout(false);
            this.panelAmend.ResumeLayout(false);
            this.tabWithdraw.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

