/*
 * Shows a fixed-size MDI child window with a grid of upload and download byte totals and
 * per-second rates, split into combined, market and trans rows. A one-second timer calls
 * UpdateBandwith, which reads four running totals from the market and trans singletons, writes
 * sizes and the growth since the previous refresh, then stores those totals in static snapshot
 * classes for the next tick. Load fills the grid once and then creates a MarketIP helper, which
 * ProcessCmdKey uses to count a hidden key combination that shows gateway addresses in a bottom
 * panel. Escape closes the window, and a static FormAttribute is applied at construction and
 * updated on close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Drawing;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Utility;
using TraderVersion.Code.Connectivity.LoginCenter;
using JalsaNor.Code.Config;

namespace TraderVersion.GUI.Help.Bandwidth {
	public class FrmBandwidth : DevExpress.XtraEditors.XtraForm {
		/// <summary>
		/// Static, so one instance serves every window of this type. The constructor applies it and
		/// FormClosed updates it.
		/// </summary>
		static TraderVersion.Code.Utililty.FormAttribute formAttribute = new TraderVersion.Code.Utililty.FormAttribute();
		private Form mdiParent;
		/// <summary>
		/// Null until Load runs. ProcessCmdKey forwards hidden-key presses to it.
		/// </summary>
		private MarketIP marketIP;

		private System.ComponentModel.IContainer components;
		private iGrid gridBandwidth;
		private iGCellStyle iGrid1DefaultCellStyle;
		private iGColHdrStyle iGrid1DefaultColHdrStyle;
		private iGCellStyle iGrid1Col0CellStyle;
		private iGColHdrStyle iGrid1Col0ColHdrStyle;
		private iGCellStyle iGrid1Col1CellStyle;
		private iGColHdrStyle iGrid1Col1ColHdrStyle;
		private iGCellStyle iGrid1Col2CellStyle;
		private iGColHdrStyle iGrid1Col2ColHdrStyle;
		private Timer timerUpdate;
		private iGCellStyleDesign iGCellStyleUpload;
		private iGCellStyleDesign iGCellStyleDownload;
		private iGCellStyle gridBandwidthCol3CellStyle;
		private iGColHdrStyle gridBandwidthCol3ColHdrStyle;
		private Panel panel1;
		private TextBox txtMarketInfo;

		public FrmBandwidth(Form mdiParent) {
			InitializeComponent();
			this.Icon = global::SyreFen.Properties.Resources.Icon;
            // The minimal app type gets the light color mode, and every other type gets the dark
            // one.
            if (ApplicationTypeVersion.MinimalVersion == AppType.AppTypeVersion) {
                TraderVersion.Code.Utililty.ControlsColor.ApplyColorToControls(this, TraderVersion.Code.Utililty.ControlsColor.COLOR_MODE.MODERN_LIGHT);
            }
            else
            {
                TraderVersion.Code.Utililty.ControlsColor.ApplyColorToControls(this, TraderVersion.Code.Utililty.ControlsColor.COLOR_MODE.MODERN_DARK);
            }
			this.mdiParent = mdiParent;
			// Setting MdiParent makes this window a child of the given form. The field keeps that
			// form for LocationChanged.
			this.MdiParent = this.mdiParent;
			this.Font = TraderVersion.Code.Consts.AppConst.DEFAULT_FONT;

			// Runs last, after the controls, colors and font are set.
			formAttribute.ApplyAttributeOnConstructor(this);
		}

		private void FrmBandwidth_Load(object sender, EventArgs e) {
			// Filling the grid on load avoids showing the "0 KB" placeholders until the first
			// timer tick.
			UpdateBandwith();
			// Both MarketIP timers start counting from here, once the first grid refresh is done.
			marketIP = new MarketIP(panel1, txtMarketInfo);
		}

		/// <summary>
		/// Refreshes every total and rate cell. Rows 0–2 sum market and trans, rows 4–6 are market
		/// only, and rows 8–10 are trans only. Column 2 holds the running size and column 3 the
		/// per-second rate.
		/// </summary>
		private void UpdateBandwith() {
			long marketUpload = TraderVersion.Code.Message.Market.MarketBandwithInfo.Instance.TotalUploadData;
			long marketDownload = TraderVersion.Code.Message.Market.MarketBandwithInfo.Instance.TotalDownloadData;
			long transUpload = TraderVersion.Code.Message.Trans.TransBandwithInfo.Instance.TotalUploadData;
			long transDownload = TraderVersion.Code.Message.Trans.TransBandwithInfo.Instance.TotalDownloadData;

			// The rate is the growth since the previous refresh. At one refresh per second, a
			// total of 5,000 against a last value of 3,000 shows as 2,000 per second. The last
			// values start at zero, so the first rate shown equals the whole total.
			long marketUploadSpeed = TraderVersion.Code.Message.Market.MarketBandwithInfo.Instance.TotalUploadData - LastBandwithMarket.UPLOAD;
			long marketDownloadSpeed = TraderVersion.Code.Message.Market.MarketBandwithInfo.Instance.TotalDownloadData - LastBandwithMarket.DOWNLOAD;
			long transUploadSpeed = TraderVersion.Code.Message.Trans.TransBandwithInfo.Instance.TotalUploadData - LastBandwithTrans.UPLOAD;
			long transDownloadSpeed = TraderVersion.Code.Message.Trans.TransBandwithInfo.Instance.TotalDownloadData - LastBandwithTrans.DOWNLOAD;

			gridBandwidth.Rows[0].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(marketUpload + transUpload);
			gridBandwidth.Rows[1].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(marketDownload + transDownload);
			// Sums all four totals. With market 1,000 up and 3,000 down, and trans 500 up and
			// 2,000 down, this cell gets 6,500.
			gridBandwidth.Rows[2].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(marketDownload + transDownload + marketUpload + transUpload);

			gridBandwidth.Rows[4].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(marketUpload);
			gridBandwidth.Rows[5].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(marketDownload);
			gridBandwidth.Rows[6].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(marketUpload + marketDownload);

			gridBandwidth.Rows[8].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(transUpload);
			gridBandwidth.Rows[9].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(transDownload);
			gridBandwidth.Rows[10].Cells[2].Value = TraderVersion.Utililty.StringUtil.GetByteString(transUpload + transDownload);

			// The rate rows follow the same grouping as the size rows above them, but pass growth
			// values to the per-second formatter.
			gridBandwidth.Rows[0].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(marketUploadSpeed + transUploadSpeed);
			gridBandwidth.Rows[1].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(marketDownloadSpeed + transDownloadSpeed);
			gridBandwidth.Rows[2].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(marketDownloadSpeed + transDownloadSpeed + marketUploadSpeed + transUploadSpeed);

			gridBandwidth.Rows[4].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(marketUploadSpeed);
			gridBandwidth.Rows[5].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(marketDownloadSpeed);
			gridBandwidth.Rows[6].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(marketUploadSpeed + marketDownloadSpeed);

			gridBandwidth.Rows[8].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(transUploadSpeed);
			gridBandwidth.Rows[9].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(transDownloadSpeed);
			gridBandwidth.Rows[10].Cells[3].Value = TraderVersion.Utililty.StringUtil.GetByteStringPerSecond(transUploadSpeed + transDownloadSpeed);

			// The snapshot must be taken after the rate cells are written. Storing it earlier
			// would make every rate zero.
			LastBandwithMarket.UPLOAD = TraderVersion.Code.Message.Market.MarketBandwithInfo.Instance.TotalUploadData;
			LastBandwithMarket.DOWNLOAD = TraderVersion.Code.Message.Market.MarketBandwithInfo.Instance.TotalDownloadData;
			LastBandwithTrans.UPLOAD = TraderVersion.Code.Message.Trans.TransBandwithInfo.Instance.TotalUploadData;
			LastBandwithTrans.DOWNLOAD = TraderVersion.Code.Message.Trans.TransBandwithInfo.Instance.TotalDownloadData;
		}

		/// <summary>
		/// timerUpdate has a 1000 ms interval. The rate column is per second only as far as ticks
		/// arrive at that pace.
		/// </summary>
		private void timerUpdate_Tick(object sender, EventArgs e) {
			UpdateBandwith();
		}

		private void FrmBandwidth_FormClosed(object sender, FormClosedEventArgs e) {
			// The shared static instance gets this window's state as it closes.
			formAttribute.UpdateAttributeOnClosed(this);
		}

		private void FrmBandwidth_LocationChanged(object sender, EventArgs e) {
			// Runs only while the FormMagnify setting is on, and passes the parent kept by the
			// constructor.
			if (TraderVersion.Code.Config.AppSetting.SettingOrder.FormMagnify) {
				TraderVersion.Code.Utility.FormUtil.MagnifyFormLocation(this.mdiParent, this);
			}
		}

		/// <summary>
		/// The snapshot is static, so it outlives this window and is shared by every instance.
		/// After the window is reopened, the first rate covers the time since the last refresh of
		/// any instance.
		/// </summary>
		private class LastBandwithMarket {
			public static long UPLOAD { get; set; }
			public static long DOWNLOAD { get; set; }
			public static long TOTAL { get { return UPLOAD + DOWNLOAD; } }
		}

		private class LastBandwithTrans {
			public static long UPLOAD { get; set; }
			public static long DOWNLOAD { get; set; }
			public static long TOTAL { get { return UPLOAD + DOWNLOAD; } }
		}


		#region MarketIPFunction

		/// <summary>
		/// Shows the gateway addresses when the hidden key is pressed twice before the one-second
		/// timer resets the count. The panel hides again after 15 seconds.
		/// </summary>
		private class MarketIP {
			/// <summary>
			/// timer limits the time between the two presses, and timerShow hides the panel after
			/// it is shown.
			/// </summary>
			private Timer timer;
			private Timer timerShow;
			private int counter;
			private Panel panel;
			private TextBox textBox;

			public MarketIP(Panel panel, TextBox textBox) {
				this.panel = panel;
				this.textBox = textBox;

				// The timer starts already enabled, so the count also resets one second after the
				// window loads. StartTimer only restarts it after a reset has stopped it.
				timer = new Timer();
				timer.Interval = 1000;
				timer.Enabled = true;
				timer.Tick += new EventHandler(this.timerUpdate_Tick);

				timerShow = new Timer();
				timerShow.Interval = 15000;
				// Because this starts enabled, the panel is cleared and hidden 15 seconds after
				// load even if it was never shown. Its tick then stops it until ShowMarketIP
				// starts it again.
				timerShow.Enabled = true;
				timerShow.Tick += new EventHandler(this.timerShow_tick);
			}

			private void timerShow_tick(object sender, EventArgs e) {
				this.ResetMarketInfo();
				// Stopping here makes each show produce one hide, not one every 15 seconds.
				timerShow.Stop();
			}

			private void timerUpdate_Tick(object sender, EventArgs e) {
				this.ResetTimer();
			}

			public void ResetMarketInfo() {
				textBox.Text = "";
				panel.Visible = false;
			}

			public void StartTimer() {
				// While the one-second window is already running, the call returns early and
				// leaves the running timer alone.
				if (timer.Enabled) {
					return;
				}

				timer.Start();
			}

			/// <summary>
			/// The first press opens the one-second window and the second press shows the
			/// addresses. Any tick in between sets the count back to zero.
			/// </summary>
			public void IncrementClick() {
				counter++;
				// The count never passes 2, because reaching 2 resets it to zero at once.
				if (counter == 2) {
					this.ShowMarketIP();
					// Clearing the count and stopping the timer right after the show makes a third
					// press start a new sequence rather than show the addresses again.
					this.ResetTimer();
				}
				else if (counter == 1) {
					this.StartTimer();
				}
			}

			private void ResetTimer() {
				// A tick of the one-second timer lands here too. The timer stops, and the next
				// first press restarts it.
				counter = 0;
				timer.Stop();
			}

			private void ShowMarketIP() {
				LoginCenterConnection center = LoginCenterConnection.Instance;
				this.panel.Visible = true;
				// The text reads as "MIG: <address>:<port>", and the next line appends " | TG:
				// <address>:<port>", all taken from the login center singleton.
				this.textBox.Text = "MIG: " + center.MarketGatewayIP + ":" + center.MarketGatewayPort;
				this.textBox.Text += " | TG: " + center.TransactionGatewayIP + ":" + center.TransactionGatewayPort;

				// Starts the 15-second countdown that timerShow_tick ends by clearing the text and
				// hiding the panel.
				this.timerShow.Start();
			}
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData) {
			// Returning true consumes Escape, so it doesn't reach the base handling after the
			// close.
			if (keyData == Keys.Escape) {
				this.Close();
				return true;
			}
			else if (keyData == (Keys.LButton | Keys.Back | Keys.ShiftKey | Keys.Space | Keys.Control)) {
				marketIP.IncrementClick();
			}
			// The hidden combination is not consumed and still reaches the base handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		protected override void Dispose(bool disposing) {
			// components owns timerUpdate, which InitializeComponent creates with it. Only the
			// disposing path releases it.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The row indexes built here are the ones UpdateBandwith writes to. Rows 3 and 7 are empty
		/// 16-pixel spacers.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			iGColPattern colBandwidth = new iGColPattern();
			iGColPattern colSymbol = new iGColPattern();
			iGColPattern colValue = new iGColPattern();
			iGColPattern colBps = new iGColPattern();

			iGRowPattern[] rowPatterns = new iGRowPattern[11];
			for (int i = 0; i < rowPatterns.Length; i++) {
				rowPatterns[i] = new iGRowPattern();
			}

			string[,] cellValues = new string[,] {
				{ null, "UPLOAD", "▲", "0 KB", null },
				{ null, "DOWNLOAD", "▼", "0 KB", null },
				{ null, "TOTAL", "=", "0 KB", null },
				{ null, null, null, null, null },
				{ null, "MARKET UL", "▲", "0 KB", null },
				{ null, "MARKET DL", "▼", "0 KB", null },
				{ null, "MARKET TOTAL", "=", "0 KB", null },
				{ null, null, null, null, null },
				{ null, "TRANS UL", "▲", "0 KB", null },
				{ null, "TRANS DL", "▼", "0 KB", null },
				{ null, "TRANS TOTAL", "=", "0 KB", null }
			};
			int cellsPerRow = cellValues.GetLength(1);
			iGCellPattern[] cellPatterns = new iGCellPattern[cellValues.GetLength(0) * cellsPerRow];
			for (int row = 0; row < cellValues.GetLength(0); row++) {
				for (int cell = 0; cell < cellsPerRow; cell++) {
					iGCellPattern cellPattern = new iGCellPattern();
					if (cellValues[row, cell] != null) {
						cellPattern.Value = cellValues[row, cell];
					}
					cellPatterns[row * cellsPerRow + cell] = cellPattern;
				}
			}

			this.iGrid1Col0CellStyle = new iGCellStyle(true);
			this.iGrid1Col0ColHdrStyle = new iGColHdrStyle(true);
			this.iGrid1Col1CellStyle = new iGCellStyle(true);
			this.iGrid1Col1ColHdrStyle = new iGColHdrStyle(true);
			this.iGrid1Col2CellStyle = new iGCellStyle(true);
			this.iGrid1Col2ColHdrStyle = new iGColHdrStyle(true);
			this.gridBandwidthCol3CellStyle = new iGCellStyle(true);
			this.gridBandwidthCol3ColHdrStyle = new iGColHdrStyle(true);
			this.iGCellStyleUpload = new iGCellStyleDesign();
			this.iGCellStyleDownload = new iGCellStyleDesign();
			this.gridBandwidth = new iGrid();
			this.iGrid1DefaultCellStyle = new iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new iGColHdrStyle(true);
			this.timerUpdate = new Timer(this.components);
			this.panel1 = new Panel();
			this.txtMarketInfo = new TextBox();
			((System.ComponentModel.ISupportInitialize)(this.gridBandwidth)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// styles
			// 
			this.iGrid1Col1CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
			this.iGrid1Col1ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
			this.iGrid1Col2CellStyle.TextAlign = iGContentAlignment.MiddleRight;
			this.iGrid1Col2ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
			this.gridBandwidthCol3CellStyle.TextAlign = iGContentAlignment.MiddleRight;
			this.gridBandwidthCol3ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
			this.iGCellStyleUpload.ForeColor = Color.Lime;
			this.iGCellStyleDownload.ForeColor = Color.Red;
			// 
			// gridBandwidth
			// 
			this.gridBandwidth.AutoResizeCols = true;
			colBandwidth.AllowMoving = false;
			colBandwidth.AllowSizing = false;
			colBandwidth.CellStyle = this.iGrid1Col0CellStyle;
			colBandwidth.ColHdrStyle = this.iGrid1Col0ColHdrStyle;
			colBandwidth.Key = "Bandwidth";
			colBandwidth.Text = "Bandwidth";
			colBandwidth.Width = 120;
			colSymbol.AllowSizing = false;
			colSymbol.CellStyle = this.iGrid1Col1CellStyle;
			colSymbol.ColHdrStyle = this.iGrid1Col1ColHdrStyle;
			colSymbol.Key = "Symbol";
			colSymbol.Width = 25;
			colValue.AllowMoving = false;
			colValue.CellStyle = this.iGrid1Col2CellStyle;
			colValue.ColHdrStyle = this.iGrid1Col2ColHdrStyle;
			colValue.Key = "Value";
			colValue.Text = "Size";
			colValue.Width = 112;
			colBps.CellStyle = this.gridBandwidthCol3CellStyle;
			colBps.ColHdrStyle = this.gridBandwidthCol3ColHdrStyle;
			colBps.Key = "Bps";
			colBps.Text = "Bps";
			colBps.Width = 116;
			this.gridBandwidth.Cols.AddRange(new iGColPattern[] { colBandwidth, colSymbol, colValue, colBps });
			this.gridBandwidth.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
			this.gridBandwidth.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
			this.gridBandwidth.Dock = DockStyle.Fill;
			this.gridBandwidth.GridLines.Mode = iGGridLinesMode.Grid;
			this.gridBandwidth.Header.AllowPress = false;
			this.gridBandwidth.Header.Height = 21;
			this.gridBandwidth.HighlightSelCells = false;
			this.gridBandwidth.Location = new Point(0, 0);
			this.gridBandwidth.Name = "gridBandwidth";
			this.gridBandwidth.ReadOnly = true;
			rowPatterns[0].CellStyle = this.iGCellStyleUpload;
			rowPatterns[1].CellStyle = this.iGCellStyleDownload;
			rowPatterns[3].Height = 16;
			rowPatterns[4].CellStyle = this.iGCellStyleUpload;
			rowPatterns[5].CellStyle = this.iGCellStyleDownload;
			rowPatterns[7].Height = 16;
			rowPatterns[8].CellStyle = this.iGCellStyleUpload;
			rowPatterns[9].CellStyle = this.iGCellStyleDownload;
			this.gridBandwidth.Rows.AddRange(rowPatterns, cellPatterns);
			this.gridBandwidth.Size = new Size(377, 258);
			this.gridBandwidth.TabIndex = 0;
			// 
			// timerUpdate
			// 
			this.timerUpdate.Enabled = true;
			this.timerUpdate.Interval = 1000;
			this.timerUpdate.Tick += new EventHandler(this.timerUpdate_Tick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtMarketInfo);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 234);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(377, 24);
			this.panel1.TabIndex = 1;
			this.panel1.Visible = false;
			// 
			// txtMarketInfo
			// 
			this.txtMarketInfo.Dock = DockStyle.Fill;
			this.txtMarketInfo.Enabled = false;
			this.txtMarketInfo.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			this.txtMarketInfo.Location = new Point(0, 0);
			this.txtMarketInfo.Name = "txtMarketInfo";
			this.txtMarketInfo.Size = new Size(377, 22);
			this.txtMarketInfo.TabIndex = 0;
			// 
			// FrmBandwidth
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(377, 258);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.gridBandwidth);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmBandwidth";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Bandwidth Usage";
			this.FormClosed += new FormClosedEventHandler(this.FrmBandwidth_FormClosed);
			this.Load += new EventHandler(this.FrmBandwidth_Load);
			this.LocationChanged += new EventHandler(this.FrmBandwidth_LocationChanged);
			((System.ComponentModel.ISupportInitialize)(this.gridBandwidth)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
