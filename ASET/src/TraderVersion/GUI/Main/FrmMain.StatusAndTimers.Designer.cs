#pragma warning disable 1591

namespace TraderVersion.GUI.Main
{
    partial class FrmMain
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart5()
        {
            menuRunningTrade_O.Name = "menuRunningTrade_O";
            menuRunningTrade_O.ItemClick += menuRunningTrade_O_ItemClick;
            menuStockReport_O.Caption = "Stock Report";
            menuStockReport_O.Id = 69;
            menuStockReport_O.Name = "menuStockReport_O";
            menuShortcut_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            menuShortcut_O.Caption = "Shortcut";
            menuShortcut_O.Id = 80;
            menuShortcut_O.Name = "menuShortcut_O";
            menuShortcut_O.ItemClick += menuShortcut_O_ItemClick;
            barButtonItem1.Caption = "ad";
            barButtonItem1.Id = 83;
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem2.Caption = "r";
            barButtonItem2.Id = 85;
            barButtonItem2.Name = "barButtonItem2";
            Manufacture.Caption = "Manufacture";
            Manufacture.Id = 89;
            Manufacture.Name = "Manufacture";
            barSubItem1.Caption = "Save Home";
            barSubItem1.Id = 109;
            barSubItem1.Name = "barSubItem1";
            barButtonItem3.Caption = "barButtonItem3";
            barButtonItem3.Id = 127;
            barButtonItem3.Name = "barButtonItem3";
            barSubItem7.Caption = "&Report";
            barSubItem7.Id = 128;
            barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem5)});
            barSubItem7.Name = "barSubItem7";
            barButtonItem4.Caption = "List Of Order";
            barButtonItem4.Id = 129;
            barButtonItem4.Name = "barButtonItem4";
            barButtonItem5.Caption = "List of Executed";
            barButtonItem5.Id = 130;
            barButtonItem5.Name = "barButtonItem5";
            barButtonItem6.Caption = "Client Stock Position";
            barButtonItem6.Id = WM_NCCALCSIZE;
            barButtonItem6.Name = "barButtonItem6";
            barSubItem10.Caption = "barSubItem10";
            barSubItem10.Id = 160;
            barSubItem10.Name = "barSubItem10";
            menuIDXBasic.Caption = "IDX Basic Materials";
            menuIDXBasic.Id = 166;
            menuIDXBasic.Name = "menuIDXBasic";
            menuIDXBasic.ItemClick += menuIDXBasic_ItemClick;
            menuIDXCyclicals.Caption = "IDX Consumer Cyclicals";
            menuIDXCyclicals.Id = 167;
            menuIDXCyclicals.Name = "menuIDXCyclicals";
            menuIDXCyclicals.ItemClick += menuIDXCyclicals_ItemClick;
            menuIDXEnergy.Caption = "IDX Energy";
            menuIDXEnergy.Id = 168;
            menuIDXEnergy.Name = "menuIDXEnergy";
            menuIDXEnergy.ItemClick += menuIDXEnergy_ItemClick;
            menuIDXFinancials.Caption = "IDX Financials";
            menuIDXFinancials.Id = 169;
            menuIDXFinancials.Name = "menuIDXFinancials";
            menuIDXFinancials.ItemClick += menuIDXFinancials_ItemClick;
            menuIDXHealth.Caption = "IDX Healthcare";
            menuIDXHealth.Id = 170;
            menuIDXHealth.Name = "menuIDXHealth";
            menuIDXHealth.ItemClick += menuIDXHealth_ItemClick;
            menuIDXIndustry.Caption = "IDX Industrials";
            menuIDXIndustry.Id = 171;
            menuIDXIndustry.Name = "menuIDXIndustry";
            menuIDXIndustry.ItemClick += menuIDXIndustry_ItemClick;
            menuIDXInfra.Caption = "IDX Infrastructures";
            menuIDXInfra.Id = 172;
            menuIDXInfra.Name = "menuIDXInfra";
            menuIDXInfra.ItemClick += menuIDXInfra_ItemClick;
            menuIDXNonCyc.Caption = "IDX Consumer Non-Cyclicals";
            menuIDXNonCyc.Id = 173;
            menuIDXNonCyc.Name = "menuIDXNonCyc";
            menuIDXNonCyc.ItemClick += menuIDXNonCyc_ItemClick;
            menuIDXProperty.Caption = "IDX Properties";
            menuIDXProperty.Id = 174;
            menuIDXProperty.Name = "menuIDXProperty";
            menuIDXProperty.ItemClick += menuIDXProperty_ItemClick;
            menuIDXTechno.Caption = "IDX Technology";
            menuIDXTechno.Id = 175;
            menuIDXTechno.Name = "menuIDXTechno";
            menuIDXTechno.ItemClick += menuIDXTechno_ItemClick;
            menuIDXTrans.Caption = "IDX Transportation";
            menuIDXTrans.Id = 176;
            menuIDXTrans.Name = "menuIDXTrans";
            menuIDXTrans.ItemClick += menuIDXTrans_ItemClick;
            barButtonItem9.Caption = "barButtonItem9";
            barButtonItem9.Id = 193;
            barButtonItem9.Name = "barButtonItem9";
            menuTradingSummaryHistorical_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            menuTradingSummaryHistorical_O.Caption = "Trading Summary Historical";
            menuTradingSummaryHistorical_O.Id = 203;
            menuTradingSummaryHistorical_O.Name = "menuTradingSummaryHistorical_O";
            menuTradingSummaryHistorical_O.ItemClick += menuTradingSummaryHistorical_O_ItemClick;
            mnuStockWarningStockSuspend.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            mnuStockWarningStockSuspend.Caption = "Stock Suspend";
            mnuStockWarningStockSuspend.Id = 213;
            mnuStockWarningStockSuspend.Name = "mnuStockWarningStockSuspend";
            apiBGWorker.DoWork += apiBGWorker_DoWork;
            panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            panel3.Controls.Add(lblLatency);
            panel3.Controls.Add(txtStockLink);
            panel3.Controls.Add(signalBar);
            panel3.Controls.Add(lblTime);
            panel3.Location = new System.Drawing.Point(1074, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(288, 29);
            panel3.TabIndex = 44;
            // 
            // lblLatency
            // 
            lblLatency.AutoSize = true;
            lblLatency.BackColor = System.Drawing.Color.Red;
            lblLatency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLatency.ForeColor = System.Drawing.Color.White;
            lblLatency.Location = new System.Drawing.Point(3, 8);
            lblLatency.Name = "lblLatency";
            lblLatency.Padding = new System.Windows.Forms.Padding(2);
            lblLatency.Size = new System.Drawing.Size(84, 17);
            lblLatency.TabIndex = 41;
            lblLatency.Text = "High Latency";
            lblLatency.Visible = false;
            // 
            // txtStockLink
            // 
            txtStockLink.EditValue = "";
            txtStockLink.Enabled = false;
            txtStockLink.Location = new System.Drawing.Point(116, 5);
            txtStockLink.Name = "txtStockLink";
            txtStockLink.Properties.Appearance.BackColor = System.Drawing.Color.White;
            txtStockLink.Properties.Appearance.BackColor2 = System.Drawing.Color.White;
            txtStockLink.Properties.Appearance.BorderColor = System.Drawing.Color.Black;
            txtStockLink.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            txtStockLink.Properties.Appearance.Options.UseBackColor = true;
            txtStockLink.Properties.Appearance.Options.UseBorderColor = true;
            txtStockLink.Properties.Appearance.Options.UseForeColor = true;
            txtStockLink.Size = new System.Drawing.Size(51, 20);
            txtStockLink.TabIndex = 39;
            txtStockLink.Tag = "";
            txtStockLink.Visible = false;
            txtStockLink.EditValueChanged += txtStockLink_EditValueChanged;
            txtStockLink.MouseDoubleClick += txtStockLink_MouseDoubleClick;
            // 
            // toolTipStyleController
            // 
            toolTipStyleController.AllowHtmlText = true;
            toolTipStyleController.Appearance.BackColor = System.Drawing.Color.Black;
            toolTipStyleController.Appearance.Options.UseBackColor = true;
            toolTipStyleController.AutoPopDelay = 8000;
            toolTipStyleController.ShowBeak = true;
            toolTipStyleController.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            toolTipStyleController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // timerTooltipServerStatus
            // 
            timerTooltipServerStatus.Enabled = true;
            timerTooltipServerStatus.Interval = 2000;
            timerTooltipServerStatus.Tick += timerTooltipServerStatus_Tick;
            // 
            // tmrNewsTicker2
            // 
            tmrNewsTicker2.Enabled = true;
            tmrNewsTicker2.Interval = 10000;
            tmrNewsTicker2.Tick += tmrNewsTicker2_Tick;
            // 
            // tmrNewsTickerClear
            // 
            tmrNewsTickerClear.Interval = 1000;
            tmrNewsTickerClear.Tick += tmrNewsTickerClear_Tick;
            // 
            // timerReloadMasterData
            // 
            timerReloadMasterData.Enabled = true;
            timerReloadMasterData.Interval = 30000;
            timerReloadMasterData.Tick += timerReloadMasterData_Tick;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(822, 124);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 13);
            label1.TabIndex = 50;
            label1.Text = "label1";
            label1.Visible = false;
            // 
            // timerAlertClientMarginRatio
            // 
            timerAlertClientMarginRatio.Interval = 200;
            timerAlertClientMarginRatio.Tick += timerAlertClientMarginRatio_Tick;
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1362, 499);
            Controls.Add(label1);
            Controls.Add(lblTsTradingStatus);
            Controls.Add(lblTS);
            Controls.Add(lblJats);
            Controls.Add(lblMIS);
            Controls.Add(panel3);
            Controls.Add(lblMH);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(tableLayoutPanelToolbar);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IsMdiContainer = true;
            Name = "FrmMain";
            Tag = "XC";
            Text = "Main Form";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Activated += FrmMain_Activated;
            Deactivate += FrmMain_Deactivate;
            FormClosing += FrmMain_FormClosing;
            FormClosed += FrmMain_FormClosed;
            Load += FrmMain_Load;
            VisibleChanged += FrmMain_VisibleChanged;
            Resize += FrmMain_Resize;
            tableLayoutPanelToolbar.ResumeLayout(false);
            panelToolbar.ResumeLayout(false);
            flowLayoutPanel_OLT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControl2)).EndInit();
            flowLayoutPanel_RT.ResumeLayout(false);
            flowLayoutPanel_RT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(separatorControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControl5)).EndInit();
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridIndexCurrency)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridIndexTicker)).EndInit();
            panel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ctxW4.ResumeLayout(false);
            ctxW5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(snapFormExtender1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtStockLink.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}

#pragma warning restore 1591
