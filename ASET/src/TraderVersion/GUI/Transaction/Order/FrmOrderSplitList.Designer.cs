#pragma warning disable 1591

namespace TraderVersion.GUI.Transaction.Order
{
    partial class FrmOrderSplitList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern26 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern27 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.iGCellStyleDesign1 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.gridOriOrderCol18CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOriOrderCol18ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col65CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col65ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.gridOriOrder = new EvteRio.Windows.iGridLib.iGrid();
            this.gridSplit = new EvteRio.Windows.iGridLib.iGrid();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.gridOriOrderCol19CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOriOrderCol19ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridOriOrderCol20CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOriOrderCol20ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOriOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSplit)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.Middle;
            // 
            // splitMain
            // 
            this.splitMain.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom 
                | global::System.Windows.Forms.AnchorStyles.Left 
                | global::System.Windows.Forms.AnchorStyles.Right;
            this.splitMain.Location = new System.Drawing.Point(0, 31);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.gridOriOrder);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.gridSplit);
            this.splitMain.Size = new System.Drawing.Size(955, 482);
            this.splitMain.SplitterDistance = 329;
            this.splitMain.TabIndex = 0;
            // 
            // gridOriOrder
            // 
            iGColPattern1.Key = "OrderNo";
            iGColPattern1.Text = "Order#";
            iGColPattern1.Width = 76;
            iGColPattern2.Key = "JATSOrderNo";
            iGColPattern2.Text = "JATS Order#";
            iGColPattern2.Width = 99;
            iGColPattern3.Key = "Stock";
            iGColPattern3.Text = "Stock";
            iGColPattern3.Width = 63;
            iGColPattern4.CellStyle = this.iGCellStyleDesign1;
            iGColPattern4.Key = "Status";
            iGColPattern4.Text = "Status";
            iGColPattern4.Width = 45;
            iGColPattern5.CellStyle = this.iGCellStyleDesign1;
            iGColPattern5.Key = "BS";
            iGColPattern5.Text = "B/S";
            iGColPattern5.Width = 38;
            iGColPattern6.Key = "Price";
            iGColPattern6.Text = "Price";
            iGColPattern6.Width = 76;
            iGColPattern7.Key = "QtyLot";
            iGColPattern7.Text = "Qty(Lot)";
            iGColPattern7.Width = 69;
            iGColPattern8.Key = "QtyShares";
            iGColPattern8.Text = "Qty(Shares)";
            iGColPattern8.Width = 99;
            iGColPattern9.Key = "Amount";
            iGColPattern9.Text = "Amount";
            iGColPattern9.Width = 93;
            iGColPattern10.Key = "ClientName";
            iGColPattern10.Text = "ClientName";
            iGColPattern10.Width = 85;
            iGColPattern11.Key = "ClientAccName";
            iGColPattern11.Text = "ClientAccName";
            iGColPattern11.Width = 112;
            iGColPattern12.Key = "Board";
            iGColPattern12.Text = "Board";
            iGColPattern12.Width = 57;
            iGColPattern13.Key = "QtyDoneShares";
            iGColPattern13.Text = "QtyDone(Shares)";
            iGColPattern13.Visible = false;
            iGColPattern13.Width = 110;
            iGColPattern14.CellStyle = this.gridOriOrderCol19CellStyle;
            iGColPattern14.ColHdrStyle = this.gridOriOrderCol19ColHdrStyle;
            iGColPattern14.Key = "QtyTradeDoneShares";
            iGColPattern14.Text = "QtyTradeDone(Shares)";
            iGColPattern14.Width = 110;
            iGColPattern15.Key = "QtyDoneLot";
            iGColPattern15.Text = "QtyDone(Lot)";
            iGColPattern15.Visible = false;
            iGColPattern15.Width = 91;
            iGColPattern16.CellStyle = this.gridOriOrderCol20CellStyle;
            iGColPattern16.ColHdrStyle = this.gridOriOrderCol20ColHdrStyle;
            iGColPattern16.Key = "QtyTradeDoneLot";
            iGColPattern16.Text = "QtyTradeDone(Lot)";
            iGColPattern16.Width = 90;
            iGColPattern17.Key = "SplitBy";
            iGColPattern17.Text = "Split By";
            iGColPattern17.Width = 88;
            iGColPattern18.Key = "SplitQty";
            iGColPattern18.Text = "SplitQty";
            iGColPattern18.Width = 90;
            iGColPattern19.Key = "InputBy";
            iGColPattern19.Text = "Input By";
            iGColPattern19.Width = 90;
            iGColPattern20.Key = "ExecUserName";
            iGColPattern20.Text = "Exec User Name";
            iGColPattern20.Width = 102;
            iGColPattern21.CellStyle = this.gridOriOrderCol18CellStyle;
            iGColPattern21.ColHdrStyle = this.gridOriOrderCol18ColHdrStyle;
            iGColPattern21.Key = "ClientID";
            iGColPattern21.Text = "ClientID";
            iGColPattern21.Visible = false;
            this.gridOriOrder.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10,
            iGColPattern11,
            iGColPattern12,
            iGColPattern13,
            iGColPattern14,
            iGColPattern15,
            iGColPattern16,
            iGColPattern17,
            iGColPattern18,
            iGColPattern19,
            iGColPattern20,
            iGColPattern21});
            this.gridOriOrder.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridOriOrder.Header.Height = 20;
            this.gridOriOrder.Location = new System.Drawing.Point(0, 0);
            this.gridOriOrder.Name = "gridOriOrder";
            this.gridOriOrder.ReadOnly = true;
            this.gridOriOrder.RowMode = true;
            this.gridOriOrder.RowSelectionInCellMode = EvteRio.Windows.iGridLib.iGRowSelectionInCellModeTypes.SingleRow;
            this.gridOriOrder.SingleClickEdit = true;
            this.gridOriOrder.Size = new System.Drawing.Size(955, 329);
            this.gridOriOrder.TabIndex = 2;
            this.gridOriOrder.VScrollBar.CustomButtons.AddRange(new EvteRio.Windows.iGridLib.iGScrollBarCustomButton[] {
            new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.SplitBoxTopLeft, EvteRio.Windows.iGridLib.iGActions.ShowColumnChooser, -1, "Column Visibility", true, null)});
            this.gridOriOrder.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            this.gridOriOrder.SelectionChanged += new global::System.EventHandler(this.gridOriOrder_SelectionChanged);
            this.gridOriOrder.Click += new global::System.EventHandler(this.gridOriOrder_Click);
            // 
            // gridSplit
            // 
            this.gridSplit.AutoResizeCols = true;
            iGColPattern22.Key = "SplitID";
            iGColPattern22.Text = "Split#";
            iGColPattern22.Width = 111;
            iGColPattern23.CellStyle = this.iGrid1Col65CellStyle;
            iGColPattern23.ColHdrStyle = this.iGrid1Col65ColHdrStyle;
            iGColPattern23.Key = "OrderID";
            iGColPattern23.Text = "OrderID";
            iGColPattern23.Width = 114;
            iGColPattern24.CellStyle = this.iGrid1Col2CellStyle;
            iGColPattern24.ColHdrStyle = this.iGrid1Col2ColHdrStyle;
            iGColPattern24.Key = "SplitQtyShares";
            iGColPattern24.Text = "SplitQty (Shares)";
            iGColPattern24.Width = 169;
            iGColPattern25.CellStyle = this.iGrid1Col3CellStyle;
            iGColPattern25.ColHdrStyle = this.iGrid1Col3ColHdrStyle;
            iGColPattern25.Key = "ClientName";
            iGColPattern25.Text = "ClientName";
            iGColPattern25.Width = 159;
            iGColPattern26.CellStyle = this.iGrid1Col4CellStyle;
            iGColPattern26.ColHdrStyle = this.iGrid1Col4ColHdrStyle;
            iGColPattern26.Key = "ClientAccName";
            iGColPattern26.Text = "ClientAccName";
            iGColPattern26.Width = 156;
            iGColPattern27.CellStyle = this.iGrid1Col5CellStyle;
            iGColPattern27.ColHdrStyle = this.iGrid1Col5ColHdrStyle;
            iGColPattern27.Key = "SplitDate";
            iGColPattern27.Text = "SplitDate";
            iGColPattern27.Width = 225;
            this.gridSplit.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern22,
            iGColPattern23,
            iGColPattern24,
            iGColPattern25,
            iGColPattern26,
            iGColPattern27});
            this.gridSplit.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridSplit.Header.Height = 20;
            this.gridSplit.HighlightSelCells = false;
            this.gridSplit.Location = new System.Drawing.Point(0, 0);
            this.gridSplit.Name = "gridSplit";
            this.gridSplit.ReadOnly = true;
            this.gridSplit.SingleClickEdit = true;
            this.gridSplit.Size = new System.Drawing.Size(955, 149);
            this.gridSplit.TabIndex = 2;
            this.gridSplit.VScrollBar.CustomButtons.AddRange(new EvteRio.Windows.iGridLib.iGScrollBarCustomButton[] {
            new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.SplitBoxTopLeft, EvteRio.Windows.iGridLib.iGActions.ShowColumnChooser, -1, "Column Visibility", true, null)});
            this.gridSplit.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(1, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new global::System.EventHandler(this.btnRefresh_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(82, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Un-Split";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new global::System.EventHandler(this.button1_Click);
            // 
            // gridOriOrderCol19CellStyle
            // 
            this.gridOriOrderCol19CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.False;
            this.gridOriOrderCol19CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.Bottom;
            // 
            // gridOriOrderCol20CellStyle
            // 
            this.gridOriOrderCol20CellStyle.ReadOnly = EvteRio.Windows.iGridLib.iGBool.False;
            this.gridOriOrderCol20CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.Bottom;
            // 
            // FrmOrderSplitList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 512);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.splitMain);
            this.Name = "FrmOrderSplitList";
            this.Text = "Order Split List";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.FrmOrderSplitList_FormClosed);
            this.Load += new global::System.EventHandler(this.FrmOrderSplitList_Load);
            this.SizeChanged += new global::System.EventHandler(this.FrmOrderSplitList_SizeChanged);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOriOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSplit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitMain;
        private EvteRio.Windows.iGridLib.iGrid gridSplit;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col65CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col65ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGrid gridOriOrder;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button button1;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOriOrderCol18CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOriOrderCol18ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOriOrderCol19CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOriOrderCol19ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOriOrderCol20CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOriOrderCol20ColHdrStyle;

    }
}
#pragma warning restore 1591
