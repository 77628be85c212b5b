namespace TraderVersion.GUI.Chart
{
    partial class FrmChartHistoricalStock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChartHistoricalStock));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.iGrid1Col0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndicesCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndicesCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndicesCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndicesCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndicatorCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndicatorCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndicatorCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndicatorCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndicatorCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndicatorCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1DefaultCellStyle2 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle2 = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1DefaultCellStyle1 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle1 = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.helperBGWorker = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ctmDeleteSeries = new System.Windows.Forms.ContextMenu();
            this.mniDeletePanel = new System.Windows.Forms.MenuItem();
            this.menuDeleteSeries = new System.Windows.Forms.MenuItem();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAsBitmap = new System.Windows.Forms.ToolStripButton();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.ctxHistStockChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crossHairsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanIndicatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advanceIndicatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetIndicatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmDeleteObject = new System.Windows.Forms.ContextMenu();
            this.mniDeleteObject = new System.Windows.Forms.MenuItem();
            this.stockSummaryTimer = new System.Windows.Forms.Timer(this.components);
            this.UpperPanel = new DevExpress.XtraEditors.SidePanel();
            this.buttonLast = new DevExpress.XtraEditors.SimpleButton();
            this.button3Month = new DevExpress.XtraEditors.SimpleButton();
            this.buttonFirst = new DevExpress.XtraEditors.SimpleButton();
            this.button6Month = new DevExpress.XtraEditors.SimpleButton();
            this.button1Year = new DevExpress.XtraEditors.SimpleButton();
            this.cbeTimeGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemLineStudy = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawTrendLine = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawEllipse = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawRectangle = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawSpeedLines = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawGannFan = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawFiboArcs = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawFiboFan = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawFiboRetrace = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawFiboTime = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawTironeLevels = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawQuadrantLines = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawRaffRegression = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemDrawErrorChannels = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemInterval = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1Minute = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5Minute = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem15Minute = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem30Minute = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1Hour = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1Day = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1Week = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1Month = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyle = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleLineChart = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleCandleChart = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleBarChart = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStylePointFigure = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleRenko = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleKagi = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleThreeLineBreak = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleEquiVolume = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleEquiVolumeShadow = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleCandleVolume = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemStyleHeikinAshi = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemZoom = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem38 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem39 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem40 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem41 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemFeature = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem43 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem44 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem45 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem46 = new DevExpress.XtraBars.BarSubItem();
            this.buttonZoomOut = new DevExpress.XtraEditors.SimpleButton();
            this.buttonZoomIn = new DevExpress.XtraEditors.SimpleButton();
            this.buttonZoom = new DevExpress.XtraEditors.SimpleButton();
            this.buttonReset = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveLeft = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveRight = new DevExpress.XtraEditors.SimpleButton();
            this.ToDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fromDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.cboStock = new JalsaNor.Code.Utility.QUALEFENComboBox.QUALEFENComboBox2();
            this.mainPanel = new DevExpress.XtraEditors.SidePanel();
            this.sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            this.histStockChart = new AxSTOCKCHARTXLib.AxStockChartX();
            this.labelPanel = new DevExpress.XtraEditors.SidePanel();
            this.flpInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControlInfoStock = new DevExpress.XtraEditors.LabelControl();
            this.leftPanel = new DevExpress.XtraEditors.SidePanel();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.priceStyleGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cbePriceStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.lueOverlay3 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueOverlay2 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueOverlay1 = new DevExpress.XtraEditors.LookUpEdit();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.lueIndicator3 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueIndicator2 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueIndicator1 = new DevExpress.XtraEditors.LookUpEdit();
            this.overlayGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.indicatorGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.linestudyGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemTrendLine = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemEcllipse = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemRectangle = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSpeedLine = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemGannFan = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFibonacciArcs = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFibonacciFan = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFibonacciRetracements = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFibonacciTimeZone = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemTironeLevels = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemQuadrantLines = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemRaffRegression = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemErrorChannel = new DevExpress.XtraNavBar.NavBarItem();
            this.featureGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemShowCrosshair = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemClearDrawing = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemExportImage = new DevExpress.XtraNavBar.NavBarItem();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ctxHistStockChart.SuspendLayout();
            this.UpperPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTimeGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStock.Properties)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.sidePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histStockChart)).BeginInit();
            this.labelPanel.SuspendLayout();
            this.flpInfo.SuspendLayout();
            this.leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePriceStyle.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueOverlay3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueOverlay2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueOverlay1.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueIndicator3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIndicator2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIndicator1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            this.SuspendLayout();
            // 
            // helperBGWorker
            // 
            this.helperBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.helperBGWorker_DoWork);
            this.helperBGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.helperBGWorker_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ctmDeleteSeries
            // 
            this.ctmDeleteSeries.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDeletePanel,
            this.menuDeleteSeries});
            // 
            // mniDeletePanel
            // 
            this.mniDeletePanel.Index = 0;
            this.mniDeletePanel.Text = "&Delete Panel";
            this.mniDeletePanel.Click += new System.EventHandler(this.mniDeletePanel_Click);
            // 
            // menuDeleteSeries
            // 
            this.menuDeleteSeries.Index = 1;
            this.menuDeleteSeries.Text = "Delete Series";
            this.menuDeleteSeries.Click += new System.EventHandler(this.menuDeleteSeries_Click);
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            // The strip's one image is not given: a blank one stands in.
            this.imageListToolBar.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "");
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(40, 25);
            this.tsbSave.Text = "Save Chart";
            // 
            // tsbSaveAsBitmap
            // 
            this.tsbSaveAsBitmap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveAsBitmap.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveAsBitmap.Image")));
            this.tsbSaveAsBitmap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAsBitmap.Name = "tsbSaveAsBitmap";
            this.tsbSaveAsBitmap.Size = new System.Drawing.Size(40, 25);
            this.tsbSaveAsBitmap.Text = "Save As Bitmap";
            // 
            // ctxHistStockChart
            // 
            this.ctxHistStockChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.crossHairsToolStripMenuItem,
            this.cleanIndicatorToolStripMenuItem,
            this.advanceIndicatorToolStripMenuItem,
            this.resetIndicatorToolStripMenuItem});
            this.ctxHistStockChart.Name = "ctxNegoList";
            this.ctxHistStockChart.Size = new System.Drawing.Size(171, 136);
            this.ctxHistStockChart.Tag = "#NoSkinTag#";
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // crossHairsToolStripMenuItem
            // 
            this.crossHairsToolStripMenuItem.Name = "crossHairsToolStripMenuItem";
            this.crossHairsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.crossHairsToolStripMenuItem.Text = "Cross Hairs";
            this.crossHairsToolStripMenuItem.Click += new System.EventHandler(this.crossHairsToolStripMenuItem_Click);
            // 
            // cleanIndicatorToolStripMenuItem
            // 
            this.cleanIndicatorToolStripMenuItem.Name = "cleanIndicatorToolStripMenuItem";
            this.cleanIndicatorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.cleanIndicatorToolStripMenuItem.Text = "Clean Indicator";
            this.cleanIndicatorToolStripMenuItem.Click += new System.EventHandler(this.cleanIndicatorToolStripMenuItem_Click);
            // 
            // advanceIndicatorToolStripMenuItem
            // 
            this.advanceIndicatorToolStripMenuItem.Name = "advanceIndicatorToolStripMenuItem";
            this.advanceIndicatorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.advanceIndicatorToolStripMenuItem.Text = "Advance Indicator";
            this.advanceIndicatorToolStripMenuItem.Click += new System.EventHandler(this.advanceIndicatorToolStripMenuItem_Click);
            // 
            // resetIndicatorToolStripMenuItem
            // 
            this.resetIndicatorToolStripMenuItem.Name = "resetIndicatorToolStripMenuItem";
            this.resetIndicatorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.resetIndicatorToolStripMenuItem.Text = "Reset Indicator";
            this.resetIndicatorToolStripMenuItem.Click += new System.EventHandler(this.resetIndicatorToolStripMenuItem_Click);
            // 
            // ctmDeleteObject
            // 
            this.ctmDeleteObject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDeleteObject});
            // 
            // mniDeleteObject
            // 
            this.mniDeleteObject.Index = 0;
            this.mniDeleteObject.Text = "&Delete Object";
            this.mniDeleteObject.Click += new System.EventHandler(this.mniDeleteObject_Click);
            // 
            // stockSummaryTimer
            // 
            this.stockSummaryTimer.Enabled = true;
            this.stockSummaryTimer.Interval = 3000;
            this.stockSummaryTimer.Tick += new System.EventHandler(this.stockSummaryTimer_Tick);
            // 
            // UpperPanel
            // 
            this.UpperPanel.AllowResize = false;
            this.UpperPanel.Controls.Add(this.buttonLast);
            this.UpperPanel.Controls.Add(this.button3Month);
            this.UpperPanel.Controls.Add(this.buttonFirst);
            this.UpperPanel.Controls.Add(this.button6Month);
            this.UpperPanel.Controls.Add(this.button1Year);
            this.UpperPanel.Controls.Add(this.cbeTimeGroup);
            this.UpperPanel.Controls.Add(this.buttonZoomOut);
            this.UpperPanel.Controls.Add(this.buttonZoomIn);
            this.UpperPanel.Controls.Add(this.buttonZoom);
            this.UpperPanel.Controls.Add(this.buttonReset);
            this.UpperPanel.Controls.Add(this.buttonMoveLeft);
            this.UpperPanel.Controls.Add(this.buttonMoveRight);
            this.UpperPanel.Controls.Add(this.ToDateEdit);
            this.UpperPanel.Controls.Add(this.labelControl1);
            this.UpperPanel.Controls.Add(this.fromDateEdit);
            this.UpperPanel.Controls.Add(this.cboStock);
            this.UpperPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.UpperPanel.Location = new System.Drawing.Point(0, 0);
            this.UpperPanel.Name = "UpperPanel";
            this.UpperPanel.Size = new System.Drawing.Size(946, 26);
            this.UpperPanel.TabIndex = 0;
            this.UpperPanel.Text = "sidePanel1";
            // 
            // buttonLast
            // 
            this.buttonLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLast.Location = new System.Drawing.Point(919, 1);
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(24, 23);
            this.buttonLast.TabIndex = 42;
            this.buttonLast.Text = ">>";
            this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
            // 
            // button3Month
            // 
            this.button3Month.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button3Month.Location = new System.Drawing.Point(599, 1);
            this.button3Month.Name = "button3Month";
            this.button3Month.Size = new System.Drawing.Size(24, 23);
            this.button3Month.TabIndex = 41;
            this.button3Month.Text = "3 M";
            this.button3Month.Click += new System.EventHandler(this.button3Month_Click);
            // 
            // buttonFirst
            // 
            this.buttonFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFirst.Location = new System.Drawing.Point(833, 1);
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(24, 23);
            this.buttonFirst.TabIndex = 43;
            this.buttonFirst.Text = "<<";
            this.buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
            // 
            // button6Month
            // 
            this.button6Month.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button6Month.Location = new System.Drawing.Point(629, 1);
            this.button6Month.Name = "button6Month";
            this.button6Month.Size = new System.Drawing.Size(24, 23);
            this.button6Month.TabIndex = 40;
            this.button6Month.Text = "6 M";
            this.button6Month.Click += new System.EventHandler(this.button6Month_Click);
            // 
            // button1Year
            // 
            this.button1Year.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1Year.ImageOptions.ImageIndex = 0;
            this.button1Year.Location = new System.Drawing.Point(569, 1);
            this.button1Year.Name = "button1Year";
            this.button1Year.Size = new System.Drawing.Size(24, 23);
            this.button1Year.TabIndex = 39;
            this.button1Year.Text = "1 Y";
            this.button1Year.Click += new System.EventHandler(this.button1Year_Click);
            // 
            // cbeTimeGroup
            // 
            this.cbeTimeGroup.Location = new System.Drawing.Point(410, 3);
            this.cbeTimeGroup.MenuManager = this.barManager1;
            this.cbeTimeGroup.Name = "cbeTimeGroup";
            this.cbeTimeGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTimeGroup.Size = new System.Drawing.Size(100, 20);
            this.cbeTimeGroup.TabIndex = 39;
            this.cbeTimeGroup.EditValueChanged += new System.EventHandler(this.cbeTimeGroup_EditValueChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barSubItemLineStudy,
            this.barSubItemDrawTrendLine,
            this.barSubItemDrawEllipse,
            this.barSubItemDrawRectangle,
            this.barSubItemDrawSpeedLines,
            this.barSubItemDrawGannFan,
            this.barSubItemDrawFiboArcs,
            this.barSubItemDrawFiboFan,
            this.barSubItemDrawFiboRetrace,
            this.barSubItemDrawFiboTime,
            this.barSubItemDrawTironeLevels,
            this.barSubItemDrawQuadrantLines,
            this.barSubItemDrawRaffRegression,
            this.barSubItemDrawErrorChannels,
            this.barSubItemInterval,
            this.barSubItem1Minute,
            this.barSubItem5Minute,
            this.barSubItem15Minute,
            this.barSubItem30Minute,
            this.barSubItem1Hour,
            this.barSubItem1Day,
            this.barSubItem1Week,
            this.barSubItem1Month,
            this.barSubItemStyle,
            this.barSubItemStyleLineChart,
            this.barSubItemStyleCandleChart,
            this.barSubItemStyleBarChart,
            this.barSubItemStylePointFigure,
            this.barSubItemStyleRenko,
            this.barSubItemStyleKagi,
            this.barSubItemStyleThreeLineBreak,
            this.barSubItemStyleEquiVolume,
            this.barSubItemStyleEquiVolumeShadow,
            this.barSubItemStyleCandleVolume,
            this.barSubItemStyleHeikinAshi,
            this.barSubItemZoom,
            this.barSubItem38,
            this.barSubItem39,
            this.barSubItem40,
            this.barSubItem41,
            this.barSubItemFeature,
            this.barSubItem43,
            this.barSubItem44,
            this.barSubItem45,
            this.barSubItem46});
            this.barManager1.MaxItemId = 46;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(946, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 496);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(946, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 496);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(946, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 496);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 0;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barSubItemLineStudy
            // 
            this.barSubItemLineStudy.Caption = "Add Line Study";
            this.barSubItemLineStudy.Id = 1;
            this.barSubItemLineStudy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawTrendLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawEllipse),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawSpeedLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawGannFan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawFiboArcs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawFiboFan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawFiboRetrace),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawFiboTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawTironeLevels),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawQuadrantLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawRaffRegression),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDrawErrorChannels)});
            this.barSubItemLineStudy.Name = "barSubItemLineStudy";
            // 
            // barSubItemDrawTrendLine
            // 
            this.barSubItemDrawTrendLine.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawTrendLine.Caption = "Trend Line";
            this.barSubItemDrawTrendLine.Id = 2;
            this.barSubItemDrawTrendLine.ImageOptions.ImageIndex = 0;
            this.barSubItemDrawTrendLine.Name = "barSubItemDrawTrendLine";
            this.barSubItemDrawTrendLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawTrendLine_ItemClick);
            // 
            // barSubItemDrawEllipse
            // 
            this.barSubItemDrawEllipse.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawEllipse.Caption = "Ellipse";
            this.barSubItemDrawEllipse.Id = 3;
            this.barSubItemDrawEllipse.Name = "barSubItemDrawEllipse";
            this.barSubItemDrawEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawEllipse_ItemClick);
            // 
            // barSubItemDrawRectangle
            // 
            this.barSubItemDrawRectangle.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawRectangle.Caption = "Rectangle";
            this.barSubItemDrawRectangle.Id = 4;
            this.barSubItemDrawRectangle.Name = "barSubItemDrawRectangle";
            this.barSubItemDrawRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawRectangle_ItemClick);
            // 
            // barSubItemDrawSpeedLines
            // 
            this.barSubItemDrawSpeedLines.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawSpeedLines.Caption = "Speed Lines";
            this.barSubItemDrawSpeedLines.Id = 5;
            this.barSubItemDrawSpeedLines.Name = "barSubItemDrawSpeedLines";
            this.barSubItemDrawSpeedLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawSpeedLines_ItemClick);
            // 
            // barSubItemDrawGannFan
            // 
            this.barSubItemDrawGannFan.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawGannFan.Caption = "Gann Fan";
            this.barSubItemDrawGannFan.Id = 6;
            this.barSubItemDrawGannFan.Name = "barSubItemDrawGannFan";
            this.barSubItemDrawGannFan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawGannFan_ItemClick);
            // 
            // barSubItemDrawFiboArcs
            // 
            this.barSubItemDrawFiboArcs.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawFiboArcs.Caption = "Fibonacci Arcs";
            this.barSubItemDrawFiboArcs.Id = 7;
            this.barSubItemDrawFiboArcs.Name = "barSubItemDrawFiboArcs";
            this.barSubItemDrawFiboArcs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawFiboArcs_ItemClick);
            // 
            // barSubItemDrawFiboFan
            // 
            this.barSubItemDrawFiboFan.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawFiboFan.Caption = "Fibonacci Fan";
            this.barSubItemDrawFiboFan.Id = 8;
            this.barSubItemDrawFiboFan.Name = "barSubItemDrawFiboFan";
            this.barSubItemDrawFiboFan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawFiboFan_ItemClick);
            // 
            // barSubItemDrawFiboRetrace
            // 
            this.barSubItemDrawFiboRetrace.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawFiboRetrace.Caption = "Fibonacci Retracements";
            this.barSubItemDrawFiboRetrace.Id = 9;
            this.barSubItemDrawFiboRetrace.Name = "barSubItemDrawFiboRetrace";
            this.barSubItemDrawFiboRetrace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawFiboRetrace_ItemClick);
            // 
            // barSubItemDrawFiboTime
            // 
            this.barSubItemDrawFiboTime.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawFiboTime.Caption = "Fibonacci TimeZones";
            this.barSubItemDrawFiboTime.Id = 10;
            this.barSubItemDrawFiboTime.Name = "barSubItemDrawFiboTime";
            this.barSubItemDrawFiboTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawFiboTime_ItemClick);
            // 
            // barSubItemDrawTironeLevels
            // 
            this.barSubItemDrawTironeLevels.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawTironeLevels.Caption = "Tirone Levels";
            this.barSubItemDrawTironeLevels.Id = 11;
            this.barSubItemDrawTironeLevels.Name = "barSubItemDrawTironeLevels";
            this.barSubItemDrawTironeLevels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawTirone_ItemClick);
            // 
            // barSubItemDrawQuadrantLines
            // 
            this.barSubItemDrawQuadrantLines.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawQuadrantLines.Caption = "Quadrant Lines";
            this.barSubItemDrawQuadrantLines.Id = 12;
            this.barSubItemDrawQuadrantLines.Name = "barSubItemDrawQuadrantLines";
            this.barSubItemDrawQuadrantLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawQuad_ItemClick);
            // 
            // barSubItemDrawRaffRegression
            // 
            this.barSubItemDrawRaffRegression.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawRaffRegression.Caption = "Raff Regression";
            this.barSubItemDrawRaffRegression.Id = 13;
            this.barSubItemDrawRaffRegression.Name = "barSubItemDrawRaffRegression";
            this.barSubItemDrawRaffRegression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawRaff_ItemClick);
            // 
            // barSubItemDrawErrorChannels
            // 
            this.barSubItemDrawErrorChannels.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemDrawErrorChannels.Caption = "Error Channels";
            this.barSubItemDrawErrorChannels.Id = 14;
            this.barSubItemDrawErrorChannels.Name = "barSubItemDrawErrorChannels";
            this.barSubItemDrawErrorChannels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDrawErrorChnl_ItemClick);
            // 
            // barSubItemInterval
            // 
            this.barSubItemInterval.Caption = "Interval";
            this.barSubItemInterval.Id = 15;
            this.barSubItemInterval.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1Minute),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5Minute),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem15Minute),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem30Minute),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1Hour),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1Day),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1Week),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1Month)});
            this.barSubItemInterval.Name = "barSubItemInterval";
            // 
            // barSubItem1Minute
            // 
            this.barSubItem1Minute.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem1Minute.Caption = "1 Minute";
            this.barSubItem1Minute.Id = 16;
            this.barSubItem1Minute.Name = "barSubItem1Minute";
            this.barSubItem1Minute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem1Minute_ItemClick);
            // 
            // barSubItem5Minute
            // 
            this.barSubItem5Minute.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem5Minute.Caption = "5 Minute";
            this.barSubItem5Minute.Id = 17;
            this.barSubItem5Minute.Name = "barSubItem5Minute";
            this.barSubItem5Minute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem5Minute_ItemClick);
            // 
            // barSubItem15Minute
            // 
            this.barSubItem15Minute.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem15Minute.Caption = "15 Minute";
            this.barSubItem15Minute.Id = 18;
            this.barSubItem15Minute.Name = "barSubItem15Minute";
            this.barSubItem15Minute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem15Minute_ItemClick);
            // 
            // barSubItem30Minute
            // 
            this.barSubItem30Minute.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem30Minute.Caption = "30 Minute";
            this.barSubItem30Minute.Id = 19;
            this.barSubItem30Minute.Name = "barSubItem30Minute";
            this.barSubItem30Minute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem30Minute_ItemClick);
            // 
            // barSubItem1Hour
            // 
            this.barSubItem1Hour.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem1Hour.Caption = "1 Hour";
            this.barSubItem1Hour.Id = 20;
            this.barSubItem1Hour.Name = "barSubItem1Hour";
            this.barSubItem1Hour.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem1Hour_ItemClick);
            // 
            // barSubItem1Day
            // 
            this.barSubItem1Day.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem1Day.Caption = "1 Day";
            this.barSubItem1Day.Id = 21;
            this.barSubItem1Day.Name = "barSubItem1Day";
            this.barSubItem1Day.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem1Day_ItemClick);
            // 
            // barSubItem1Week
            // 
            this.barSubItem1Week.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem1Week.Caption = "1 Week";
            this.barSubItem1Week.Id = 22;
            this.barSubItem1Week.Name = "barSubItem1Week";
            this.barSubItem1Week.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem1Week_ItemClick);
            // 
            // barSubItem1Month
            // 
            this.barSubItem1Month.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem1Month.Caption = "1 Month";
            this.barSubItem1Month.Id = 23;
            this.barSubItem1Month.Name = "barSubItem1Month";
            this.barSubItem1Month.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem1Month_ItemClick);
            // 
            // barSubItemStyle
            // 
            this.barSubItemStyle.Caption = "Style";
            this.barSubItemStyle.Id = 24;
            this.barSubItemStyle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleLineChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleCandleChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleBarChart),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItemStylePointFigure, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleRenko),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleKagi),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleThreeLineBreak),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleEquiVolume),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleEquiVolumeShadow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleCandleVolume),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyleHeikinAshi)});
            this.barSubItemStyle.Name = "barSubItemStyle";
            // 
            // barSubItemStyleLineChart
            // 
            this.barSubItemStyleLineChart.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleLineChart.Caption = "Line Chart";
            this.barSubItemStyleLineChart.Id = 25;
            this.barSubItemStyleLineChart.ImageOptions.ImageIndex = 9;
            this.barSubItemStyleLineChart.Name = "barSubItemStyleLineChart";
            this.barSubItemStyleLineChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleLineChart_ItemClick);
            // 
            // barSubItemStyleCandleChart
            // 
            this.barSubItemStyleCandleChart.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleCandleChart.Caption = "Candle Chart";
            this.barSubItemStyleCandleChart.Id = 26;
            this.barSubItemStyleCandleChart.ImageOptions.ImageIndex = 0;
            this.barSubItemStyleCandleChart.Name = "barSubItemStyleCandleChart";
            this.barSubItemStyleCandleChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleCandleChart_ItemClick);
            // 
            // barSubItemStyleBarChart
            // 
            this.barSubItemStyleBarChart.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleBarChart.Caption = "Bar Chart";
            this.barSubItemStyleBarChart.Id = 27;
            this.barSubItemStyleBarChart.ImageOptions.ImageIndex = 1;
            this.barSubItemStyleBarChart.Name = "barSubItemStyleBarChart";
            this.barSubItemStyleBarChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleBarChart_ItemClick);
            // 
            // barSubItemStylePointFigure
            // 
            this.barSubItemStylePointFigure.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStylePointFigure.Caption = "Point && Figure";
            this.barSubItemStylePointFigure.Id = 28;
            this.barSubItemStylePointFigure.ImageOptions.ImageIndex = 2;
            this.barSubItemStylePointFigure.Name = "barSubItemStylePointFigure";
            this.barSubItemStylePointFigure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStylePointFigure_ItemClick);
            // 
            // barSubItemStyleRenko
            // 
            this.barSubItemStyleRenko.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleRenko.Caption = "Renko";
            this.barSubItemStyleRenko.Id = 29;
            this.barSubItemStyleRenko.ImageOptions.ImageIndex = 3;
            this.barSubItemStyleRenko.Name = "barSubItemStyleRenko";
            this.barSubItemStyleRenko.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleRenko_ItemClick);
            // 
            // barSubItemStyleKagi
            // 
            this.barSubItemStyleKagi.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleKagi.Caption = "Kagi";
            this.barSubItemStyleKagi.Id = 30;
            this.barSubItemStyleKagi.ImageOptions.ImageIndex = 4;
            this.barSubItemStyleKagi.Name = "barSubItemStyleKagi";
            this.barSubItemStyleKagi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleKagi_ItemClick);
            // 
            // barSubItemStyleThreeLineBreak
            // 
            this.barSubItemStyleThreeLineBreak.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleThreeLineBreak.Caption = "Three Line Break";
            this.barSubItemStyleThreeLineBreak.Id = 31;
            this.barSubItemStyleThreeLineBreak.ImageOptions.ImageIndex = 5;
            this.barSubItemStyleThreeLineBreak.Name = "barSubItemStyleThreeLineBreak";
            this.barSubItemStyleThreeLineBreak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleThreeLineBreak_ItemClick);
            // 
            // barSubItemStyleEquiVolume
            // 
            this.barSubItemStyleEquiVolume.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleEquiVolume.Caption = "EquiVolume";
            this.barSubItemStyleEquiVolume.Id = 32;
            this.barSubItemStyleEquiVolume.ImageOptions.ImageIndex = 6;
            this.barSubItemStyleEquiVolume.Name = "barSubItemStyleEquiVolume";
            this.barSubItemStyleEquiVolume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleEquiVolume_ItemClick);
            // 
            // barSubItemStyleEquiVolumeShadow
            // 
            this.barSubItemStyleEquiVolumeShadow.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleEquiVolumeShadow.Caption = "EquiVolume Shadow";
            this.barSubItemStyleEquiVolumeShadow.Id = 33;
            this.barSubItemStyleEquiVolumeShadow.ImageOptions.ImageIndex = 7;
            this.barSubItemStyleEquiVolumeShadow.Name = "barSubItemStyleEquiVolumeShadow";
            this.barSubItemStyleEquiVolumeShadow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleEquiVolumeShadow_ItemClick);
            // 
            // barSubItemStyleCandleVolume
            // 
            this.barSubItemStyleCandleVolume.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleCandleVolume.Caption = "Candle Volume";
            this.barSubItemStyleCandleVolume.Id = 34;
            this.barSubItemStyleCandleVolume.ImageOptions.ImageIndex = 8;
            this.barSubItemStyleCandleVolume.Name = "barSubItemStyleCandleVolume";
            this.barSubItemStyleCandleVolume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleCandleVolume_ItemClick);
            // 
            // barSubItemStyleHeikinAshi
            // 
            this.barSubItemStyleHeikinAshi.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItemStyleHeikinAshi.Caption = "Heikin Ashi";
            this.barSubItemStyleHeikinAshi.Id = 35;
            this.barSubItemStyleHeikinAshi.ImageOptions.ImageIndex = 0;
            this.barSubItemStyleHeikinAshi.Name = "barSubItemStyleHeikinAshi";
            this.barSubItemStyleHeikinAshi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemStyleHeikinAshi_ItemClick);
            // 
            // barSubItemZoom
            // 
            this.barSubItemZoom.Caption = "Zoom";
            this.barSubItemZoom.Id = 36;
            this.barSubItemZoom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem39),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem40),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem41)});
            this.barSubItemZoom.Name = "barSubItemZoom";
            // 
            // barSubItem38
            // 
            this.barSubItem38.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem38.Caption = "Zoom In (+)";
            this.barSubItem38.Id = 37;
            this.barSubItem38.Name = "barSubItem38";
            this.barSubItem38.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemZoomIn_ItemClick);
            // 
            // barSubItem39
            // 
            this.barSubItem39.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem39.Caption = "Zoom Out (-)";
            this.barSubItem39.Id = 38;
            this.barSubItem39.Name = "barSubItem39";
            this.barSubItem39.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemZoomOut_ItemClick);
            // 
            // barSubItem40
            // 
            this.barSubItem40.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem40.Caption = "Zoom Range";
            this.barSubItem40.Id = 39;
            this.barSubItem40.Name = "barSubItem40";
            this.barSubItem40.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemCustomZoom_ItemClick);
            // 
            // barSubItem41
            // 
            this.barSubItem41.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem41.Caption = "Reset Zoom";
            this.barSubItem41.Id = 40;
            this.barSubItem41.Name = "barSubItem41";
            this.barSubItem41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemResetZoom_ItemClick);
            // 
            // barSubItemFeature
            // 
            this.barSubItemFeature.Caption = "Feature";
            this.barSubItemFeature.Id = 41;
            this.barSubItemFeature.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem43),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem44)});
            this.barSubItemFeature.Name = "barSubItemFeature";
            // 
            // barSubItem43
            // 
            this.barSubItem43.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem43.Caption = "Show Crosshair";
            this.barSubItem43.Id = 42;
            this.barSubItem43.Name = "barSubItem43";
            this.barSubItem43.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemShowCrosshairs_ItemClick);
            // 
            // barSubItem44
            // 
            this.barSubItem44.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem44.Caption = "Export Image";
            this.barSubItem44.Id = 43;
            this.barSubItem44.Name = "barSubItem44";
            this.barSubItem44.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemSaveImage_ItemClick);
            // 
            // barSubItem45
            // 
            this.barSubItem45.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem45.Caption = "Data Type";
            this.barSubItem45.Id = 44;
            this.barSubItem45.Name = "barSubItem45";
            // 
            // barSubItem46
            // 
            this.barSubItem46.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.barSubItem46.Caption = "Delete";
            this.barSubItem46.Id = 45;
            this.barSubItem46.Name = "barSubItem46";
            this.barSubItem46.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem46_ItemClick);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomOut.Location = new System.Drawing.Point(746, 1);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(24, 23);
            this.buttonZoomOut.TabIndex = 38;
            this.buttonZoomOut.Text = "-";
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomIn.Location = new System.Drawing.Point(659, 1);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(24, 23);
            this.buttonZoomIn.TabIndex = 36;
            this.buttonZoomIn.Text = "+";
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            // 
            // buttonZoom
            // 
            this.buttonZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoom.Location = new System.Drawing.Point(689, 1);
            this.buttonZoom.Name = "buttonZoom";
            this.buttonZoom.Size = new System.Drawing.Size(51, 23);
            this.buttonZoom.TabIndex = 37;
            this.buttonZoom.Text = "Zoom";
            this.buttonZoom.Click += new System.EventHandler(this.buttonZoom_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReset.Location = new System.Drawing.Point(776, 1);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(51, 23);
            this.buttonReset.TabIndex = 36;
            this.buttonReset.Text = "Reset";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonMoveLeft
            // 
            this.buttonMoveLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveLeft.Location = new System.Drawing.Point(861, 1);
            this.buttonMoveLeft.Name = "buttonMoveLeft";
            this.buttonMoveLeft.Size = new System.Drawing.Size(24, 23);
            this.buttonMoveLeft.TabIndex = 35;
            this.buttonMoveLeft.Text = "<";
            this.buttonMoveLeft.Click += new System.EventHandler(this.buttonMoveLeft_Click);
            // 
            // buttonMoveRight
            // 
            this.buttonMoveRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveRight.Location = new System.Drawing.Point(891, 1);
            this.buttonMoveRight.Name = "buttonMoveRight";
            this.buttonMoveRight.Size = new System.Drawing.Size(24, 23);
            this.buttonMoveRight.TabIndex = 34;
            this.buttonMoveRight.Text = ">";
            this.buttonMoveRight.Click += new System.EventHandler(this.buttonMoveRight_Click);
            // 
            // ToDateEdit
            // 
            this.ToDateEdit.EditValue = null;
            this.ToDateEdit.Location = new System.Drawing.Point(304, 3);
            this.ToDateEdit.Name = "ToDateEdit";
            this.ToDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ToDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ToDateEdit.Size = new System.Drawing.Size(100, 20);
            this.ToDateEdit.TabIndex = 32;
            this.ToDateEdit.DateTimeChanged += new System.EventHandler(this.ToDateEdit_DateTimeChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(286, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 13);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "To";
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.EditValue = null;
            this.fromDateEdit.Location = new System.Drawing.Point(180, 3);
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fromDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fromDateEdit.Size = new System.Drawing.Size(100, 20);
            this.fromDateEdit.TabIndex = 30;
            this.fromDateEdit.DateTimeChanged += new System.EventHandler(this.fromDateEdit_DateTimeChanged);
            // 
            // cboStock
            // 
            this.cboStock.Location = new System.Drawing.Point(3, 3);
            this.cboStock.Name = "cboStock";
            this.cboStock.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboStock.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cboStock.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.cboStock.Properties.NullText = "";
            this.cboStock.Properties.ShowFooter = false;
            this.cboStock.Properties.ShowHeader = false;
            this.cboStock.Properties.Tag = "2";
            this.cboStock.Size = new System.Drawing.Size(175, 20);
            this.cboStock.TabIndex = 29;
            this.cboStock.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cboStock_Closed);
            // 
            // mainPanel
            // 
            this.mainPanel.AllowResize = false;
            this.mainPanel.Controls.Add(this.sidePanel2);
            this.mainPanel.Controls.Add(this.labelPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(179, 26);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(767, 470);
            this.mainPanel.TabIndex = 2;
            this.mainPanel.Text = "sidePanel3";
            // 
            // sidePanel2
            // 
            this.sidePanel2.Controls.Add(this.histStockChart);
            this.sidePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanel2.Location = new System.Drawing.Point(0, 15);
            this.sidePanel2.Name = "sidePanel2";
            this.sidePanel2.Size = new System.Drawing.Size(767, 455);
            this.sidePanel2.TabIndex = 14;
            this.sidePanel2.Text = "sidePanel2";
            // 
            // histStockChart
            // 
            this.histStockChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histStockChart.Enabled = true;
            this.histStockChart.Location = new System.Drawing.Point(0, 0);
            this.histStockChart.Name = "histStockChart";
            this.histStockChart.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("histStockChart.OcxState")));
            this.histStockChart.Size = new System.Drawing.Size(767, 455);
            this.histStockChart.TabIndex = 13;
            this.histStockChart.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(this.histStockChart_MouseMoveEvent);
            this.histStockChart.PaintEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_PaintEventHandler(this.histStockChart_PaintEvent);
            this.histStockChart.ItemRightClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEventHandler(this.histStockChart_ItemRightClick);
            this.histStockChart.ItemLeftClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemLeftClickEventHandler(this.histStockChart_ItemLeftClick);
            this.histStockChart.OnRButtonDown += new System.EventHandler(this.histStockChart_OnRButtonDown);
            this.histStockChart.OnKeyUp += new AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEventHandler(this.histStockChart_OnKeyUp);
            this.histStockChart.EnumSeriesEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEventHandler(this.histStockChart_EnumSeriesEvent);
            this.histStockChart.TrendLinePenetration += new AxSTOCKCHARTXLib._DStockChartXEvents_TrendLinePenetrationEventHandler(this.histStockChart_TrendLinePenetration);
            // 
            // labelPanel
            // 
            this.labelPanel.AllowResize = false;
            this.labelPanel.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelPanel.Appearance.Options.UseBackColor = true;
            this.labelPanel.Controls.Add(this.flpInfo);
            this.labelPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPanel.Location = new System.Drawing.Point(0, 0);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.Size = new System.Drawing.Size(767, 15);
            this.labelPanel.TabIndex = 13;
            this.labelPanel.Text = "sidePanel1";
            // 
            // flpInfo
            // 
            this.flpInfo.Controls.Add(this.labelControlInfoStock);
            this.flpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInfo.Location = new System.Drawing.Point(0, 0);
            this.flpInfo.Name = "flpInfo";
            this.flpInfo.Size = new System.Drawing.Size(767, 14);
            this.flpInfo.TabIndex = 0;
            // 
            // labelControlInfoStock
            // 
            this.labelControlInfoStock.Appearance.BackColor = System.Drawing.Color.Black;
            this.labelControlInfoStock.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlInfoStock.Appearance.Options.UseBackColor = true;
            this.labelControlInfoStock.Appearance.Options.UseForeColor = true;
            this.labelControlInfoStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControlInfoStock.Location = new System.Drawing.Point(3, 3);
            this.labelControlInfoStock.Name = "labelControlInfoStock";
            this.labelControlInfoStock.Size = new System.Drawing.Size(0, 13);
            this.labelControlInfoStock.TabIndex = 0;
            // 
            // leftPanel
            // 
            this.leftPanel.AllowResize = false;
            this.leftPanel.Controls.Add(this.navBarControl1);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 26);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(179, 470);
            this.leftPanel.TabIndex = 1;
            this.leftPanel.Text = "sidePanel2";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.priceStyleGroup;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.priceStyleGroup,
            this.overlayGroup,
            this.indicatorGroup,
            this.linestudyGroup,
            this.featureGroup});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItem1,
            this.navBarItemShowCrosshair,
            this.navBarItemClearDrawing,
            this.navBarItemExportImage,
            this.navBarItemTrendLine,
            this.navBarItemEcllipse,
            this.navBarItemRectangle,
            this.navBarItemSpeedLine,
            this.navBarItemGannFan,
            this.navBarItemFibonacciArcs,
            this.navBarItemFibonacciFan,
            this.navBarItemFibonacciRetracements,
            this.navBarItemFibonacciTimeZone,
            this.navBarItemTironeLevels,
            this.navBarItemQuadrantLines,
            this.navBarItemRaffRegression,
            this.navBarItemErrorChannel});
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 178;
            this.navBarControl1.Size = new System.Drawing.Size(178, 470);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // priceStyleGroup
            // 
            this.priceStyleGroup.Caption = "Price Style";
            this.priceStyleGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.priceStyleGroup.Expanded = true;
            this.priceStyleGroup.GroupClientHeight = 27;
            this.priceStyleGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.priceStyleGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem1)});
            this.priceStyleGroup.Name = "priceStyleGroup";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.cbePriceStyle);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(170, 20);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // cbePriceStyle
            // 
            this.cbePriceStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbePriceStyle.Location = new System.Drawing.Point(0, 0);
            this.cbePriceStyle.MenuManager = this.barManager1;
            this.cbePriceStyle.Name = "cbePriceStyle";
            this.cbePriceStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePriceStyle.Properties.EditValueChanged += new System.EventHandler(this.cbePriceStyle_Properties_EditValueChanged);
            this.cbePriceStyle.Size = new System.Drawing.Size(170, 20);
            this.cbePriceStyle.TabIndex = 40;
            // 
            // navBarItem1
            // 
            this.navBarItem1.Caption = "navBarItem1";
            this.navBarItem1.Name = "navBarItem1";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.lueOverlay3);
            this.navBarGroupControlContainer2.Controls.Add(this.lueOverlay2);
            this.navBarGroupControlContainer2.Controls.Add(this.lueOverlay1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(170, 60);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // lueOverlay3
            // 
            this.lueOverlay3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueOverlay3.Location = new System.Drawing.Point(0, 40);
            this.lueOverlay3.MenuManager = this.barManager1;
            this.lueOverlay3.Name = "lueOverlay3";
            this.lueOverlay3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueOverlay3.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lueOverlay3.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lueOverlay3.Properties.Appearance.Options.UseBackColor = true;
            this.lueOverlay3.Properties.Appearance.Options.UseForeColor = true;
            this.lueOverlay3.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueOverlay3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.lueOverlay3.Properties.NullText = "";
            this.lueOverlay3.Properties.ShowFooter = false;
            this.lueOverlay3.Properties.ShowHeader = false;
            this.lueOverlay3.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit_Properties_ButtonClick);
            this.lueOverlay3.Size = new System.Drawing.Size(170, 20);
            this.lueOverlay3.TabIndex = 2;
            this.lueOverlay3.Tag = "2";
            // 
            // lueOverlay2
            // 
            this.lueOverlay2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueOverlay2.Location = new System.Drawing.Point(0, 20);
            this.lueOverlay2.MenuManager = this.barManager1;
            this.lueOverlay2.Name = "lueOverlay2";
            this.lueOverlay2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueOverlay2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lueOverlay2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lueOverlay2.Properties.Appearance.Options.UseBackColor = true;
            this.lueOverlay2.Properties.Appearance.Options.UseForeColor = true;
            this.lueOverlay2.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueOverlay2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions2),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.lueOverlay2.Properties.NullText = "";
            this.lueOverlay2.Properties.ShowFooter = false;
            this.lueOverlay2.Properties.ShowHeader = false;
            this.lueOverlay2.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit_Properties_ButtonClick);
            this.lueOverlay2.Size = new System.Drawing.Size(170, 20);
            this.lueOverlay2.TabIndex = 1;
            this.lueOverlay2.Tag = "1";
            // 
            // lueOverlay1
            // 
            this.lueOverlay1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueOverlay1.Location = new System.Drawing.Point(0, 0);
            this.lueOverlay1.MenuManager = this.barManager1;
            this.lueOverlay1.Name = "lueOverlay1";
            this.lueOverlay1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueOverlay1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lueOverlay1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lueOverlay1.Properties.Appearance.Options.UseBackColor = true;
            this.lueOverlay1.Properties.Appearance.Options.UseForeColor = true;
            this.lueOverlay1.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueOverlay1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.lueOverlay1.Properties.NullText = "";
            this.lueOverlay1.Properties.ShowFooter = false;
            this.lueOverlay1.Properties.ShowHeader = false;
            this.lueOverlay1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit_Properties_ButtonClick);
            this.lueOverlay1.Size = new System.Drawing.Size(170, 20);
            this.lueOverlay1.TabIndex = 0;
            this.lueOverlay1.Tag = "0";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.lueIndicator3);
            this.navBarGroupControlContainer3.Controls.Add(this.lueIndicator2);
            this.navBarGroupControlContainer3.Controls.Add(this.lueIndicator1);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(170, 61);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // lueIndicator3
            // 
            this.lueIndicator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueIndicator3.Location = new System.Drawing.Point(0, 40);
            this.lueIndicator3.MenuManager = this.barManager1;
            this.lueIndicator3.Name = "lueIndicator3";
            this.lueIndicator3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueIndicator3.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lueIndicator3.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lueIndicator3.Properties.Appearance.Options.UseBackColor = true;
            this.lueIndicator3.Properties.Appearance.Options.UseForeColor = true;
            this.lueIndicator3.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueIndicator3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions4),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.lueIndicator3.Properties.NullText = "";
            this.lueIndicator3.Properties.ShowFooter = false;
            this.lueIndicator3.Properties.ShowHeader = false;
            this.lueIndicator3.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit_Properties_ButtonClick);
            this.lueIndicator3.Size = new System.Drawing.Size(170, 20);
            this.lueIndicator3.TabIndex = 5;
            this.lueIndicator3.Tag = "5";
            // 
            // lueIndicator2
            // 
            this.lueIndicator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueIndicator2.Location = new System.Drawing.Point(0, 20);
            this.lueIndicator2.MenuManager = this.barManager1;
            this.lueIndicator2.Name = "lueIndicator2";
            this.lueIndicator2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueIndicator2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lueIndicator2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lueIndicator2.Properties.Appearance.Options.UseBackColor = true;
            this.lueIndicator2.Properties.Appearance.Options.UseForeColor = true;
            this.lueIndicator2.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueIndicator2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions5),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.lueIndicator2.Properties.NullText = "";
            this.lueIndicator2.Properties.ShowFooter = false;
            this.lueIndicator2.Properties.ShowHeader = false;
            this.lueIndicator2.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit_Properties_ButtonClick);
            this.lueIndicator2.Size = new System.Drawing.Size(170, 20);
            this.lueIndicator2.TabIndex = 4;
            this.lueIndicator2.Tag = "4";
            // 
            // lueIndicator1
            // 
            this.lueIndicator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueIndicator1.Location = new System.Drawing.Point(0, 0);
            this.lueIndicator1.MenuManager = this.barManager1;
            this.lueIndicator1.Name = "lueIndicator1";
            this.lueIndicator1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueIndicator1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lueIndicator1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lueIndicator1.Properties.Appearance.Options.UseBackColor = true;
            this.lueIndicator1.Properties.Appearance.Options.UseForeColor = true;
            this.lueIndicator1.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueIndicator1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions6),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.lueIndicator1.Properties.NullText = "";
            this.lueIndicator1.Properties.ShowFooter = false;
            this.lueIndicator1.Properties.ShowHeader = false;
            this.lueIndicator1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit_Properties_ButtonClick);
            this.lueIndicator1.Size = new System.Drawing.Size(170, 20);
            this.lueIndicator1.TabIndex = 3;
            this.lueIndicator1.Tag = "3";
            // 
            // overlayGroup
            // 
            this.overlayGroup.Caption = "Overlay";
            this.overlayGroup.ControlContainer = this.navBarGroupControlContainer2;
            this.overlayGroup.Expanded = true;
            this.overlayGroup.GroupClientHeight = 67;
            this.overlayGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.overlayGroup.Name = "overlayGroup";
            // 
            // indicatorGroup
            // 
            this.indicatorGroup.Caption = "Indicator";
            this.indicatorGroup.ControlContainer = this.navBarGroupControlContainer3;
            this.indicatorGroup.Expanded = true;
            this.indicatorGroup.GroupClientHeight = 68;
            this.indicatorGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.indicatorGroup.Name = "indicatorGroup";
            // 
            // linestudyGroup
            // 
            this.linestudyGroup.Caption = "Line Study";
            this.linestudyGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTrendLine),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemEcllipse),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemRectangle),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSpeedLine),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemGannFan),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFibonacciArcs),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFibonacciFan),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFibonacciRetracements),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFibonacciTimeZone),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTironeLevels),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemQuadrantLines),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemRaffRegression),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemErrorChannel)});
            this.linestudyGroup.Name = "linestudyGroup";
            // 
            // navBarItemTrendLine
            // 
            this.navBarItemTrendLine.Caption = "Trend Line";
            this.navBarItemTrendLine.Name = "navBarItemTrendLine";
            this.navBarItemTrendLine.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemTrendLine_LinkClicked);
            // 
            // navBarItemEcllipse
            // 
            this.navBarItemEcllipse.Caption = "Ecllipse";
            this.navBarItemEcllipse.Name = "navBarItemEcllipse";
            this.navBarItemEcllipse.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemEcllipse_LinkClicked);
            // 
            // navBarItemRectangle
            // 
            this.navBarItemRectangle.Caption = "Rectangle";
            this.navBarItemRectangle.Name = "navBarItemRectangle";
            this.navBarItemRectangle.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemRectangle_LinkClicked);
            // 
            // navBarItemSpeedLine
            // 
            this.navBarItemSpeedLine.Caption = "Speed Line";
            this.navBarItemSpeedLine.Name = "navBarItemSpeedLine";
            this.navBarItemSpeedLine.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSpeedLine_LinkClicked);
            // 
            // navBarItemGannFan
            // 
            this.navBarItemGannFan.Caption = "Gann Fan";
            this.navBarItemGannFan.Name = "navBarItemGannFan";
            this.navBarItemGannFan.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemGannFan_LinkClicked);
            // 
            // navBarItemFibonacciArcs
            // 
            this.navBarItemFibonacciArcs.Caption = "Fibonacci Arcs";
            this.navBarItemFibonacciArcs.Name = "navBarItemFibonacciArcs";
            this.navBarItemFibonacciArcs.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFibonacciArcs_LinkClicked);
            // 
            // navBarItemFibonacciFan
            // 
            this.navBarItemFibonacciFan.Caption = "Fibonacci Fan";
            this.navBarItemFibonacciFan.Name = "navBarItemFibonacciFan";
            this.navBarItemFibonacciFan.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFibonacciFan_LinkClicked);
            // 
            // navBarItemFibonacciRetracements
            // 
            this.navBarItemFibonacciRetracements.Caption = "Fibonacci Retracements";
            this.navBarItemFibonacciRetracements.Name = "navBarItemFibonacciRetracements";
            this.navBarItemFibonacciRetracements.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFibonacciRetracements_LinkClicked);
            // 
            // navBarItemFibonacciTimeZone
            // 
            this.navBarItemFibonacciTimeZone.Caption = "Fibonacci Time Zone";
            this.navBarItemFibonacciTimeZone.Name = "navBarItemFibonacciTimeZone";
            this.navBarItemFibonacciTimeZone.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFibonacciTimeZone_LinkClicked);
            // 
            // navBarItemTironeLevels
            // 
            this.navBarItemTironeLevels.Caption = "Tirone Levels";
            this.navBarItemTironeLevels.Name = "navBarItemTironeLevels";
            this.navBarItemTironeLevels.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemTironeLevels_LinkClicked);
            // 
            // navBarItemQuadrantLines
            // 
            this.navBarItemQuadrantLines.Caption = "Quadrant Lines";
            this.navBarItemQuadrantLines.Name = "navBarItemQuadrantLines";
            this.navBarItemQuadrantLines.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemQuadrantLines_LinkClicked);
            // 
            // navBarItemRaffRegression
            // 
            this.navBarItemRaffRegression.Caption = "Raff Regression";
            this.navBarItemRaffRegression.Name = "navBarItemRaffRegression";
            this.navBarItemRaffRegression.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemRaffRegression_LinkClicked);
            // 
            // navBarItemErrorChannel
            // 
            this.navBarItemErrorChannel.Caption = "Error Channels";
            this.navBarItemErrorChannel.Name = "navBarItemErrorChannel";
            this.navBarItemErrorChannel.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemErrorChannel_LinkClicked);
            // 
            // featureGroup
            // 
            this.featureGroup.Caption = "Feature";
            this.featureGroup.Expanded = true;
            this.featureGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemShowCrosshair),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemClearDrawing),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemExportImage)});
            this.featureGroup.Name = "featureGroup";
            // 
            // navBarItemShowCrosshair
            // 
            this.navBarItemShowCrosshair.Caption = "Show Crosshair";
            this.navBarItemShowCrosshair.Name = "navBarItemShowCrosshair";
            this.navBarItemShowCrosshair.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemShowCrosshair_LinkClicked);
            // 
            // navBarItemClearDrawing
            // 
            this.navBarItemClearDrawing.Caption = "Clear Drawing";
            this.navBarItemClearDrawing.Name = "navBarItemClearDrawing";
            this.navBarItemClearDrawing.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemClearDrawing_LinkClicked);
            // 
            // navBarItemExportImage
            // 
            this.navBarItemExportImage.Caption = "Export Image";
            this.navBarItemExportImage.Name = "navBarItemExportImage";
            this.navBarItemExportImage.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemExportImage_LinkClicked);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLineStudy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemInterval),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemStyle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFeature)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem46)});
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // FrmChartHistoricalStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 496);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.UpperPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmChartHistoricalStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "XC";
            this.Text = "Chart Historical Stock";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmChartHistoricalStock_FormClosed);
            this.Load += new System.EventHandler(this.FrmChartHistoricalStock_Load);
            this.SizeChanged += new System.EventHandler(this.FrmChartHistoricalStock_SizeChanged);
            this.ctxHistStockChart.ResumeLayout(false);
            this.UpperPanel.ResumeLayout(false);
            this.UpperPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTimeGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStock.Properties)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.sidePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.histStockChart)).EndInit();
            this.labelPanel.ResumeLayout(false);
            this.flpInfo.ResumeLayout(false);
            this.flpInfo.PerformLayout();
            this.leftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbePriceStyle.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueOverlay3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueOverlay2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueOverlay1.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueIndicator3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIndicator2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIndicator1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndicesCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndicesCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndicesCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndicesCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndicatorCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndicatorCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndicatorCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndicatorCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndicatorCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndicatorCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle2;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle2;
        private System.ComponentModel.BackgroundWorker helperBGWorker;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenu ctmDeleteSeries;
        private System.Windows.Forms.MenuItem mniDeletePanel;
        private System.Windows.Forms.MenuItem menuDeleteSeries;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbSaveAsBitmap;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle1;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle1;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        private System.Windows.Forms.ContextMenuStrip ctxHistStockChart;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crossHairsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cleanIndicatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advanceIndicatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetIndicatorToolStripMenuItem;
        private System.Windows.Forms.ContextMenu ctmDeleteObject;
        private System.Windows.Forms.MenuItem mniDeleteObject;
        private System.Windows.Forms.Timer stockSummaryTimer;

        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == TraderVersion.GUI.Chart.FrmChartHistoricalStock.WM_CUSTOM_MESSAGE)
            {
                this.DgChart_Receive(m);
                m.Result = System.IntPtr.Zero;
                return;
            }

            base.DefWndProc(ref m);
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItemLineStudy;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawTrendLine;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawEllipse;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawRectangle;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawSpeedLines;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawGannFan;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawFiboArcs;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawFiboFan;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawFiboRetrace;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawFiboTime;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawTironeLevels;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawQuadrantLines;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawRaffRegression;
        private DevExpress.XtraBars.BarSubItem barSubItemDrawErrorChannels;
        private DevExpress.XtraBars.BarSubItem barSubItemInterval;
        private DevExpress.XtraBars.BarSubItem barSubItem1Minute;
        private DevExpress.XtraBars.BarSubItem barSubItem5Minute;
        private DevExpress.XtraBars.BarSubItem barSubItem15Minute;
        private DevExpress.XtraBars.BarSubItem barSubItem30Minute;
        private DevExpress.XtraBars.BarSubItem barSubItem1Hour;
        private DevExpress.XtraBars.BarSubItem barSubItem1Day;
        private DevExpress.XtraBars.BarSubItem barSubItem1Week;
        private DevExpress.XtraBars.BarSubItem barSubItem1Month;
        private DevExpress.XtraBars.BarSubItem barSubItemStyle;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleLineChart;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleCandleChart;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleBarChart;
        private DevExpress.XtraBars.BarSubItem barSubItemStylePointFigure;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleRenko;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleKagi;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleThreeLineBreak;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleEquiVolume;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleEquiVolumeShadow;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleCandleVolume;
        private DevExpress.XtraBars.BarSubItem barSubItemStyleHeikinAshi;
        private DevExpress.XtraBars.BarSubItem barSubItemZoom;
        private DevExpress.XtraBars.BarSubItem barSubItem38;
        private DevExpress.XtraBars.BarSubItem barSubItem39;
        private DevExpress.XtraBars.BarSubItem barSubItem40;
        private DevExpress.XtraBars.BarSubItem barSubItem41;
        private DevExpress.XtraBars.BarSubItem barSubItemFeature;
        private DevExpress.XtraBars.BarSubItem barSubItem43;
        private DevExpress.XtraBars.BarSubItem barSubItem44;
        private DevExpress.XtraBars.BarSubItem barSubItem45;
        private DevExpress.XtraBars.BarSubItem barSubItem46;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraEditors.SimpleButton buttonLast;
        private DevExpress.XtraEditors.SimpleButton button3Month;
        private DevExpress.XtraEditors.SimpleButton buttonFirst;
        private DevExpress.XtraEditors.SimpleButton button6Month;
        private DevExpress.XtraEditors.SimpleButton button1Year;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTimeGroup;
        private DevExpress.XtraEditors.SimpleButton buttonZoomOut;
        private DevExpress.XtraEditors.SimpleButton buttonZoomIn;
        private DevExpress.XtraEditors.SimpleButton buttonZoom;
        private DevExpress.XtraEditors.SimpleButton buttonReset;
        private DevExpress.XtraEditors.SimpleButton buttonMoveLeft;
        private DevExpress.XtraEditors.SimpleButton buttonMoveRight;
        private JalsaNor.Code.Utility.QUALEFENComboBox.QUALEFENComboBox2 cboStock;
        private DevExpress.XtraEditors.DateEdit ToDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit fromDateEdit;
        private DevExpress.XtraEditors.SidePanel UpperPanel;
        private DevExpress.XtraEditors.SidePanel leftPanel;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup priceStyleGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.ComboBoxEdit cbePriceStyle;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.LookUpEdit lueOverlay3;
        private DevExpress.XtraEditors.LookUpEdit lueOverlay2;
        private DevExpress.XtraEditors.LookUpEdit lueOverlay1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.LookUpEdit lueIndicator3;
        private DevExpress.XtraEditors.LookUpEdit lueIndicator2;
        private DevExpress.XtraEditors.LookUpEdit lueIndicator1;
        private DevExpress.XtraNavBar.NavBarGroup overlayGroup;
        private DevExpress.XtraNavBar.NavBarGroup indicatorGroup;
        private DevExpress.XtraNavBar.NavBarGroup linestudyGroup;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTrendLine;
        private DevExpress.XtraNavBar.NavBarItem navBarItemEcllipse;
        private DevExpress.XtraNavBar.NavBarItem navBarItemRectangle;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSpeedLine;
        private DevExpress.XtraNavBar.NavBarItem navBarItemGannFan;
        private DevExpress.XtraNavBar.NavBarItem navBarItemFibonacciArcs;
        private DevExpress.XtraNavBar.NavBarItem navBarItemFibonacciFan;
        private DevExpress.XtraNavBar.NavBarItem navBarItemFibonacciRetracements;
        private DevExpress.XtraNavBar.NavBarItem navBarItemFibonacciTimeZone;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTironeLevels;
        private DevExpress.XtraNavBar.NavBarItem navBarItemQuadrantLines;
        private DevExpress.XtraNavBar.NavBarItem navBarItemRaffRegression;
        private DevExpress.XtraNavBar.NavBarItem navBarItemErrorChannel;
        private DevExpress.XtraNavBar.NavBarGroup featureGroup;
        private DevExpress.XtraNavBar.NavBarItem navBarItemShowCrosshair;
        private DevExpress.XtraNavBar.NavBarItem navBarItemClearDrawing;
        private DevExpress.XtraNavBar.NavBarItem navBarItemExportImage;
        private DevExpress.XtraEditors.SidePanel mainPanel;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        private AxSTOCKCHARTXLib.AxStockChartX histStockChart;
        private DevExpress.XtraEditors.SidePanel labelPanel;
        private System.Windows.Forms.FlowLayoutPanel flpInfo;
        private DevExpress.XtraEditors.LabelControl labelControlInfoStock;

    }
}
