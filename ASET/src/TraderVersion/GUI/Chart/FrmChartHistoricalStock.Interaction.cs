/*
 * Handles the user's work with a historical stock or index chart: adding Bollinger and stochastic
 * indicators, zooming, scrolling, drawing and removing line studies, and showing per-record price
 * text as the mouse moves. Several features share one enumeration pattern: a caller sets
 * panelToUse, calls EnumSeries, and histStockChart_EnumSeriesEvent collects the names of that
 * panel's series into seriesNameInPanel; the caller then copies and clears the list and sets
 * panelToUse back to -1. Live summaries wait in pending fields until stockSummaryTimer_Tick passes
 * them to the UI thread through Invoke wrappers. When a background load finishes and its range
 * reaches today, a live summary request is sent. Resets rebuild the chart by clearing it,
 * reloading the current symbol and refreshing the lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response;
using TraderVersion.Message.Market.Response.Object;
using STOCKCHARTXLib;
using System.Collections;
using EvteRio.Windows.iGridLib;

namespace TraderVersion.GUI.Chart
{
	public partial class FrmChartHistoricalStock : global::DevExpress.XtraEditors.XtraForm, IGeneralSocket
	{
		#region Add Indicator

		/// <summary>
		/// Adds Bollinger bands to panel 0, the panel that listSeriesNameFirstPanel tracks, on the
		/// symbol's close series. It needs at least twice the period in records, so a period of 20
		/// needs 40 bars. A name that already has a panel is skipped, so repeated calls do not
		/// stack duplicates.
		/// </summary>
		private void AddBollingerBands(string name, short period, Color lineColor)
		{
			if (histStockChart.RecordCount >= period * 2)
			{
				if (histStockChart.GetPanelBySeriesName(name) < 0)
				{
					string strSymbol = histStockChart.Symbol;
					int intWhichPanel = 0;
					histStockChart.AddIndicatorSeries(Indicator.stBollingerBands, name, intWhichPanel, false);
					histStockChart.set_IndPropStr(name, 1, strSymbol + ".close");
					histStockChart.set_IndPropInt(name, 2, period);
					histStockChart.set_IndPropDbl(name, 3, 2);
					histStockChart.set_IndPropInt(name, 4, 1);
					listIndicator.Add(name);

					// The indicator makes companion " Bottom" and " Top" series. All three are
					// coloured alike and registered in listSeriesNameFirstPanel so that later code
					// treats them as first-panel series.
					histStockChart.set_SeriesColor(name, lineColor.ToArgb());
					histStockChart.set_SeriesColor(name + " Bottom", lineColor.ToArgb());
					histStockChart.set_SeriesColor(name + " Top", lineColor.ToArgb());
					listSeriesNameFirstPanel.Add(name);
					listSeriesNameFirstPanel.Add(name + " Bottom");
					listSeriesNameFirstPanel.Add(name + " Top");
					histStockChart.Update();
				}
			}
		}

		/// <summary>
		/// The "Stochastic %K" series name comes from the indicator name "Stochastic" passed here,
		/// so the colour call finds the series only after AddStochasticIndicator has created it.
		/// </summary>
		private void AddStochastic()
		{
			AddStochasticIndicator("Stochastic");

			this.histStockChart.set_SeriesColor("Stochastic %K", ColorTranslator.ToOle(Color.Blue));
		}

		/// <summary>
		/// Puts a stochastic oscillator on a newly added panel once there are at least shtMethod *
		/// 2 (10) records, and only if no series of that name exists yet.
		/// </summary>
		private void AddStochasticIndicator(string name)
		{
			string strSymbol = histStockChart.Symbol;
			short shtMethod = 5;
			if (histStockChart.RecordCount >= shtMethod * 2)
			{
				if (histStockChart.GetPanelBySeriesName(name) < 0)
				{
					int intWhichPanel = histStockChart.AddChartPanel();
					histStockChart.AddIndicatorSeries(Indicator.stStochasticOscillator, name, intWhichPanel, false);
					histStockChart.set_IndPropStr(name, 1, strSymbol);
					histStockChart.set_IndPropInt(name, 2, shtMethod);
					histStockChart.set_IndPropInt(name, 3, 3);
					histStockChart.set_IndPropInt(name, 4, 3);
					// The horizontal lines at 80 and 20 span records 1 to RecordCount. Their names
					// "Sell" and "Buy" are what histStockChart_TrendLinePenetration matches on, so
					// renaming them here stops the buy and sell markers from appearing.
					histStockChart.DrawTrendLine(intWhichPanel, 80, 1, 80, histStockChart.RecordCount, "Sell");
					histStockChart.DrawTrendLine(intWhichPanel, 20, 1, 20, histStockChart.RecordCount, "Buy");

					histStockChart.Update();
				}
			}
		}
		#endregion

		/// <summary>
		/// Places a sell marker at the %K value of the given record. A zero or negative value means
		/// there is no reading there, so nothing is drawn.
		/// </summary>
		private void AddSymbolSell(int record)
		{
			string seriesName = "Stochastic %K";
			double theValue = histStockChart.GetValue(seriesName, record);

			if (theValue > 0)
			{
				histStockChart.AddSymbolObject(1, theValue, record, SymbolType.stDownRight, "Sell 1", "Sell MSFT here" + '\n'  + '\r' + "and place stop at");
			}
		}

		/// <summary>
		/// Mirrors AddSymbolSell with an up-right marker, reading the %K value again for the
		/// marker's position.
		/// </summary>
		private void AddSymbolBuy(int record)
		{
			string seriesName = "Stochastic %K";
			double theValue = histStockChart.GetValue(seriesName, record);

			if (theValue > 0)
			{
				histStockChart.AddSymbolObject(1, histStockChart.GetValue(seriesName, record), record, SymbolType.stUpRight, "Buy 1", "Buy MSFT here" + '\n' + '\r'  + "and place stop at");
			}
		}
		#region ChangeViewModel

		/// <summary>
		/// The first visible record comes from a precomputed boundary field and the last is
		/// RecordCount, so the view always ends at the newest bar.
		/// </summary>
		private void ChangeViewTo3Month()
		{
			histStockChart.FirstVisibleRecord = this.lastRecord3MonthAgo;
			histStockChart.LastVisibleRecord = histStockChart.RecordCount;
		}

		private void ChangeViewTo6Month()
		{
			histStockChart.FirstVisibleRecord = this.lastRecord6MonthAgo;
			histStockChart.LastVisibleRecord = histStockChart.RecordCount;
		}

		private void ChangeViewTo1Year()
		{
			histStockChart.FirstVisibleRecord = this.lastRecord1YearAgo;
			histStockChart.LastVisibleRecord = histStockChart.RecordCount;
		}
		#endregion

		#region Zoom

		/// <summary>
		/// The right edge is saved and restored around the zoom, so zooming narrows or widens the
		/// view while keeping the same latest bar in sight.
		/// </summary>
		private void ZoomInChart()
		{
			int lastRecord = histStockChart.LastVisibleRecord;
			histStockChart.ZoomIn(7);
			histStockChart.LastVisibleRecord = lastRecord;
		}

		private void ZoomOutChart()
		{
			int lastRecord = histStockChart.LastVisibleRecord;
			histStockChart.ZoomOut(7);
			histStockChart.LastVisibleRecord = lastRecord;
		}
		#endregion

		/// <summary>
		/// Reacts when price crosses the stochastic guide lines. A "Sell" crossing with direction
		/// zero or below, or a "Buy" crossing with direction zero or above, puts a marker at
		/// RecordCount. Crossings of any other line are ignored.
		/// </summary>
		private void histStockChart_TrendLinePenetration(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_TrendLinePenetrationEvent e)
		{
			if (e.trendLineName == "Sell")
			{
				if (e.direction <= 0)
				{
					AddSymbolSell(histStockChart.RecordCount);
				}
			}
			else if (e.trendLineName == "Buy")
			{
				if (e.direction >= 0)
				{
					AddSymbolBuy(histStockChart.RecordCount);
				}
			}
		}

		#region MoveChart

		private void MoveFirst()
		{
			histStockChart.ScrollLeft(histStockChart.FirstVisibleRecord);
		}

		/// <summary>
		/// Scrolls by the current VisibleRecordCount, so one click moves exactly one screenful
		/// whatever the zoom level.
		/// </summary>
		private void MoveVisibleChartLeft1Page()
		{
			int iVisiable = histStockChart.VisibleRecordCount;
			histStockChart.ScrollLeft(iVisiable);
		}

		private void MoveVisibleChartRight1Page()
		{
			int iVisiable = histStockChart.VisibleRecordCount;
			histStockChart.ScrollRight(iVisiable);
		}

		/// <summary>
		/// Scrolls right by the number of records past the right edge. With 500 records and the
		/// last visible at 450, it scrolls 50.
		/// </summary>
		private void MoveLast()
		{
			histStockChart.ScrollRight(histStockChart.RecordCount - histStockChart.LastVisibleRecord);
		}

		/// <summary>
		/// The current time text becomes the study's key, and its pair with the study type in
		/// listDrawing is what ClearDrawing and UndoDrawing later use to remove it.
		/// </summary>
		private void DrawLineStudy(StudyType studyType)
		{
			string metad = DateTime.Now.ToString();
			histStockChart.DrawLineStudy(studyType, metad);
			listDrawing.Add(new KeyValuePair<string, int>(metad, (int)studyType));

		}
		#endregion

		#region Scale

		/// <summary>
		/// Blank input becomes 0 decimals, while non-numeric or out-of-range input falls back to 2.
		/// For example "7" fails the 0-4 check and gives 2, and "3" is used as is.
		/// </summary>
		private void scaleDecimalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int iPrePrecisionSave = 0;
			string precision = InputBox.ShowInputBox(true, "Scale Decimals", "Y Scale decimals (0 to 4):", "1");
			if (precision == "")
			{
				precision = "0";
			}
			if (!int.TryParse(precision, out iPrePrecisionSave))
			{
				iPrePrecisionSave = 2;
			}
			if (iPrePrecisionSave < 0 || iPrePrecisionSave > 4)
			{
				iPrePrecisionSave = 2;
			}
			histStockChart.ScalePrecision = iPrePrecisionSave;
		}

		/// <summary>
		/// TryParse leaves 0 on failure, so a blank or unreadable max or min resets panel 0's Y
		/// scale to automatic instead of applying a half-valid range.
		/// </summary>
		private void setYScaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			double fTempMax = 0;
			double fTempMin = 0;

			string maxScale = InputBox.ShowInputBox(true, "Scale", "Max price:");
			if (maxScale == "")
			{
				maxScale = "0";
			}
			double.TryParse(maxScale, out fTempMax);

			string minScale = InputBox.ShowInputBox(true, "Scale", "Min price:");
			if (minScale == "")
			{
				minScale = "0";
			}
			double.TryParse(minScale, out fTempMin);

			if ((fTempMax == 0) || (fTempMin == 0))
			{
				histStockChart.ResetYScale(0);
			}
			else
			{
				histStockChart.SetYScale(0, fTempMax, fTempMin);
			}
		}

		/// <summary>
		/// Clears and reloads the given symbol, then refreshes the lists. CleanChart,
		/// CleanIndicator and ChangePriceStyle do the same with the current symbol.
		/// </summary>
		private void ResetView(string symbol)
		{
			ClearChart(true);
			LoadChart(symbol);
			UpdateList();
		}

		#endregion

		private void histStockChart_PaintEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_PaintEvent e)
		{
			Console.WriteLine("histStockChart_PaintEvent");
			// Redraws the last-tick marker on the close series with the closing field on every
			// paint, so it survives redraws.
			this.histStockChart.ShowLastTick(this.histStockChart.Symbol + ".close", closing);
		}

		private void histStockChart_ItemRightClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEvent e)
		{
			this.popupMenu1.HidePopup();
			this.popupMenu2.ShowPopup(Control.MousePosition);
		}

		/// <summary>
		/// Collects every series on the panel under focus through the enumeration pattern and
		/// removes them one by one. The list is cleared and panelToUse reset so that later
		/// enumerations start empty.
		/// </summary>
		private void mniDeletePanel_Click(object sender, EventArgs e)
		{
			panelToUse = histStockChart.CurrentPanel;
			histStockChart.EnumSeries();

			for (int i = 0; i < seriesNameInPanel.Count; i++)
			{
				histStockChart.RemoveSeries(seriesNameInPanel[i]);
			}
			seriesNameInPanel.Clear();
			panelToUse = -1;


		}

		/// <summary>
		/// Adds a series name only while panelToUse is non-negative and matches the event's panel.
		/// A value of -1 means no collection is active, so stray enumeration events are ignored.
		/// </summary>
		private void histStockChart_EnumSeriesEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEvent e)
		{
			if (panelToUse >= 0)
			{
				if (panelToUse == e.panel)
				{
					seriesNameInPanel.Add(e.name);
				}
			}
		}

		/// <summary>
		/// Re-enables the form and stops the timer after a background load. A live request follows
		/// only for a stock, or for the COMPOSITE index, whose fixed-width yyyyMMdd end date sorts
		/// at or after today's.
		/// </summary>
		private void helperBGWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			SetEnable(true);

			if (timer != null)
			{
				timer.Stop();
			}
			if (currentType == CurrentType.Stock)
			{
				if (String.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
				{
					msg = MarketMessageWrapper.GetRequestMsgStockSummary("l", histStock2Requester.Stock, histStock2Requester.Board);
					MarketInfoConnection.Instance.WriteSocketData(msg);
				}
			}
			else if (currentType == CurrentType.Indice)
			{
				if (histStock2Requester.Stock == "COMPOSITE" &&
						String.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
				{
					msg = MarketMessageWrapper.GetRequestMsgIndexUpdate("l", "COMPOSITE");
					MarketInfoConnection.Instance.WriteSocketData(msg);
				}
			}
		}

		/// <summary>
		/// Re-enters itself through Invoke when called off the UI thread, so Enabled is only set on
		/// the thread that owns the form. The four summary methods below use the same pattern.
		/// </summary>
		private void SetEnable(bool enabled)
		{
			if (this.InvokeRequired)
			{
				Action safeAction = delegate { SetEnable(enabled); };
				this.Invoke(safeAction);
			}
			else
			{
				this.Enabled = enabled;
			}
		}

		private void UpdateStockSummary(StockSummaryRespond stocksumres)
		{
			if (this.InvokeRequired)
			{
				Action safeAction = delegate { UpdateStockSummary(stocksumres); };
				this.Invoke(safeAction);
			}
			else
			{
				UpdateData(stocksumres);
			}
		}

		private void InsertStockSummary(StockSummaryRespond stocksumres)
		{
			if (this.InvokeRequired)
			{
				Action safeAction = delegate { InsertStockSummary(stocksumres); };
				this.Invoke(safeAction);
			}
			else
			{
				InsertData(stocksumres);
			}
		}

		private void UpdateIndiceSummary(SectorIndexRespond indicesumres)
		{
			if (this.InvokeRequired)
			{
				Action safeAction = delegate { UpdateIndiceSummary(indicesumres); };
				this.Invoke(safeAction);
			}
			else
			{
				UpdateData(indicesumres);
			}
		}

		private void InsertIndiceSummary(SectorIndexRespond indicesumres)
		{
			if (this.InvokeRequired)
			{
				Action safeAction = delegate { InsertIndiceSummary(indicesumres); };
				this.Invoke(safeAction);
			}
			else
			{
				InsertData(indicesumres);
			}
		}

		#region UpdateInfoControl
		/// <summary>
		/// The tooltip text is only reset when the mouse reaches a different record, which avoids
		/// calling SetToolTip again for every pixel within one bar. With crosshairs off or no data
		/// under the cursor, the tooltip is disabled.
		/// </summary>
		private void histStockChart_MouseMoveEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEvent e)
		{
			string strInfo = GetTextForInfoPanelFromRecord(e.record);
			if (!string.IsNullOrEmpty(strInfo))
			{
				if (histStockChart.CrossHairs)
				{
					if (lastChartRecordMoveEvent == -1 || lastChartRecordMoveEvent != e.record)
					{
						toolTip1.Active = true;
						toolTip1.SetToolTip(histStockChart, strInfo);
						lastChartRecordMoveEvent = e.record;
					}
				}
				else
				{
					toolTip1.Active = false;
				}
			}
			else
			{
				toolTip1.Active = false;
			}
			labelControlInfoStock.Text = GetTextForInfoStockFromRecord(e.record);
			// lastPoint is stored as the chart's position plus the event offset, and the
			// right-button handler later opens the context menu there.
			lastPoint = new Point(e.x + this.histStockChart.Location.X, e.y + this.histStockChart.Location.Y);
		}


		/// <summary>
		/// Builds multi-line tooltip text from the OHLC and volume series, skipping any value that
		/// is zero or below. Values are formatted with no decimals, and volume gets the chart's
		/// postfix letter.
		/// </summary>
		private string GetTextForInfoPanelFromRecord(int record)
		{
			string strFinalText = "";
			string strSymbname = "";
			double dbValue = 0;
			string strymbol = histStockChart.Symbol;

			strSymbname = strymbol + ".open";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += strSymbname + " : " + dbValue.ToString("N0") + "\n";
			}

			strSymbname = strymbol + ".high";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += strSymbname + " : " + dbValue.ToString("N0") + "\n";
			}

			strSymbname = strymbol + ".low";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += strSymbname + " : " + dbValue.ToString("N0") + "\n";
			}

			strSymbname = strymbol + ".close";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += strSymbname + " : " + dbValue.ToString("N0") + "\n";
			}

			strSymbname = strymbol + ".volume";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += strSymbname + " : " + dbValue.ToString("N0") + histStockChart.VolumePostfixLetter + "\n";
			}

			// strSymbname still holds the volume series name at this point, so the bar date is
			// read from the volume series.
			double jdate = histStockChart.GetJDate((strSymbname), record);//get date (julian date) of the bar at specified position
			string strJDate = histStockChart.FromJulianDate(jdate);// Convert julian date to string
			if (jdate > 0)
			{
				strFinalText += strymbol + ".date : " + FormatJulianDate(strJDate);
			}
			return strFinalText;
		}

		/// <summary>
		/// Builds the single-line label "Date: dd-MM-yyyy O:… H:… L:… C: … V: …". The date comes
		/// from the open series, and any part whose value is zero or below is left out.
		/// </summary>
		private string GetTextForInfoStockFromRecord(int record)
		{
			string strFinalText = "";
			double dbValue = 0;
			string strymbol = histStockChart.Symbol;

			string strSymbname = strymbol + ".open";
			double dbDate = histStockChart.GetJDate((strSymbname), record);//get date (julian date) of the bar at specified position
			if (dbDate > 0)
			{
				DateTime date = JulianToDateTime(dbDate);
				string strDate = date.ToString("dd-MM-yyyy");
				if (dbDate > 0)
				{
					strFinalText += "Date: " + strDate + " ";
				}
			}


			strSymbname = strymbol + ".open";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += "O:" + dbValue.ToString("N0") + " ";
			}

			strSymbname = strymbol + ".high";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += "H:" + dbValue.ToString("N0") + " ";
			}

			strSymbname = strymbol + ".low";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += "L:" + dbValue.ToString("N0") + " ";
			}

			strSymbname = strymbol + ".close";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += "C: " + dbValue.ToString("N0") + " ";
			}

			strSymbname = strymbol + ".volume";
			dbValue = histStockChart.GetValue(strSymbname, record);
			if (dbValue > 0)
			{
				strFinalText += "V: " + dbValue.ToString("N0") + histStockChart.VolumePostfixLetter;
			}

			return strFinalText;
		}
		/// <summary>
		/// Rebuilds the panel-0 legend in flpInfo with one label per series, showing that series'
		/// value at the record. Labels are kept in dictSeriesTitle and reordered to match
		/// enumeration order.
		/// </summary>
		private void SetLabelSeriesNameAndValue(int record)
		{
			List<string> names = new List<string>();

			panelToUse = 0;
			histStockChart.EnumSeries();
			names.AddRange(seriesNameInPanel);
			seriesNameInPanel.Clear();
			panelToUse = -1;

			this.flpInfo.BackColor = histStockChart.ChartBackColor;
			System.Windows.Forms.Label label;
			int existingLabelCount = names.Count;
			for (int i = 0; i < existingLabelCount; i++)
			{
				string seriesName = names[i];
				string contentText = GetTextFromSeriesNameAndRecord(seriesName, record);

				// Labels are reused per series name and reordered to match enumeration order; a
				// new label is kept in the dictionary so it is reused on the next move.
				if (dictSeriesTitle.TryGetValue(seriesName, out label))
				{
					label.Text = contentText;
					this.flpInfo.Controls.SetChildIndex(label, i);
				}
				else
				{
					label = new Label();
					label.AutoSize = true;           // THIS SETTING IS IMPORTANT
					this.flpInfo.Controls.Add(label);
					this.flpInfo.Controls.SetChildIndex(label, i);
					dictSeriesTitle[seriesName] = label;
					if (!string.IsNullOrEmpty(contentText))
					{
						label.Text = contentText;
						label.ForeColor = ColorTranslator.FromOle(histStockChart.get_SeriesColor(seriesName));
					}
				}
				// Every label ends up with black or white text chosen against labelPanel's
				// background, replacing the series colour set just above.
				label.ForeColor = ContrastColor(this.labelPanel.BackColor);
			}

			// Labels whose series no longer exist on panel 0 are disposed and removed from the
			// dictionary, so the legend does not keep stale entries.
			List<string> existingLabelsKeyCollection = new System.Collections.Generic.List<string>(dictSeriesTitle.Keys);
			IEnumerable<string> itemsToRemove = existingLabelsKeyCollection.Except(names);
			System.Windows.Forms.Label lb;
			foreach (string name in itemsToRemove)
			{
				if (dictSeriesTitle.TryGetValue(name, out lb))
					lb.Dispose();
				dictSeriesTitle.Remove(name);
			}

			this.flpInfo.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			this.flpInfo.Refresh();
			this.flpInfo.ResumeLayout();
		}

		private void SetLabelDate(int record)
		{
			string symbol = histStockChart.Symbol;
			double jdate = histStockChart.GetJDate((symbol + ".open"), record);//get date (julian date) of the bar at specified position
			string strJDate = histStockChart.FromJulianDate(jdate);// Convert julian date to string
		}

		/// <summary>
		/// Returns "name : value" with two decimals, or an empty string when the value is zero or
		/// below, so that series shows an empty label.
		/// </summary>
		private string GetTextFromSeriesNameAndRecord(string seriesName, int record)
		{
			string itemText = "";
			double itemvalue = histStockChart.GetValue(seriesName, record);
			if (itemvalue > 0)
			{
				itemText = seriesName + " : " + itemvalue.ToString("N2");
			}
			return itemText;
		}

		/// <summary>
		/// Keeps the text before the first space, dropping the time part. A null or blank string
		/// throws inside Split or the indexer, and the catch turns that into an empty result.
		/// </summary>
		private string FormatJulianDate(string strJDate)
		{
			try
			{
				return strJDate.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];

			}
			catch (Exception)
			{

				return "";
			}
		}

		#endregion

		/// <summary>
		/// Turns a maximize into a restore and flips Dock between None and Fill, so the maximize
		/// button toggles filling the parent container.
		/// </summary>
		private void FrmChartHistoricalStock_SizeChanged(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Maximized)
			{
				this.WindowState = FormWindowState.Normal;

				if (this.Dock == System.Windows.Forms.DockStyle.None)
				{
					this.Dock = DockStyle.Fill;
				}
				else if (this.Dock == DockStyle.Fill)
				{
					this.Dock = System.Windows.Forms.DockStyle.None;
				}
			}
		}

		private void CleanChart()
		{
			string symbol = histStockChart.Symbol;
			ClearChart(true);
			LoadChart(symbol);
			UpdateList();
		}

		/// <summary>
		/// Collects panel 0's series, then takes the largest positive max and the smallest positive
		/// min among them. For max 110 and min 90, the margin is (110-90)/10 = 2, so the scale
		/// becomes 112 to 90.
		/// </summary>
		private void SetMaxMinValuePanel0()
		{
			double fmaxValue = 0;
			double fminValue = 0;

			List<string> seriesNameInPanel = new List<string>();
			panelToUse = 0;
			histStockChart.EnumSeries();
			seriesNameInPanel.AddRange(this.seriesNameInPanel);
			this.seriesNameInPanel.Clear();
			panelToUse = -1;

			foreach (string name in seriesNameInPanel)
			{
				double max = histStockChart.GetMaxValue(name);
				if (max > 0)
				{
					if (fmaxValue == 0 || max > fmaxValue)
					{
						fmaxValue = max;
					}
				}

				double min = histStockChart.GetMinValue(name);
				if (min > 0)
				{
					if (fminValue == 0 || min < fminValue)
					{
						fminValue = min;
					}
				}
			}

			// If no series has a positive max and min, both stay 0 and the Y scale is left
			// unchanged.
			if (fmaxValue > 0 && fminValue > 0)
			{
				double prsec = (fmaxValue - fminValue) / 10.0;
				histStockChart.SetYScale(0, fmaxValue + prsec, fminValue);
			}
		}


		private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ZoomInChart();
		}

		private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ZoomOutChart();
		}

		private void crossHairsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.histStockChart.CrossHairs = true;
		}

		private void cleanIndicatorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.CleanIndicator();
		}

		private void tsbClearDrawing_Click(object sender, EventArgs e)
		{
			this.ClearDrawing();
		}

		private void tsbUndoDrawing_Click(object sender, EventArgs e)
		{
			this.UndoDrawing();
		}

		/// <summary>
		/// Removes each drawn study whose key is non-empty and whose type is Line or non-negative,
		/// as a trend-line object. The whole list is then emptied, including entries that were not
		/// removed from the chart.
		/// </summary>
		private void ClearDrawing()
		{
			for (int i = 0; i < listDrawing.Count; i++)
			{
				KeyValuePair<string, int> keypair = listDrawing[i];
				if (!string.IsNullOrEmpty(keypair.Key))
				{
					if (keypair.Value == (int)InputType.Line)
					{
						this.histStockChart.RemoveObject(ObjectType.stTrendLine, keypair.Key);
					}
					else if (keypair.Value >= 0)
					{
						this.histStockChart.RemoveObject(ObjectType.stTrendLine, keypair.Key);
					}
				}
			}
			listDrawing.Clear();
		}

		/// <summary>
		/// Looks only at the newest entry. If its key is empty or its type is negative, neither the
		/// chart nor the list changes.
		/// </summary>
		private void UndoDrawing()
		{
			if (listDrawing.Count > 0)
			{
				KeyValuePair<string, int> keypair = listDrawing[listDrawing.Count - 1];
				if (!string.IsNullOrEmpty(keypair.Key))
				{
					if (keypair.Value == (int)InputType.Line)
					{
						this.histStockChart.RemoveObject(ObjectType.stTrendLine, keypair.Key);
						listDrawing.RemoveAt(listDrawing.Count - 1);
					}
					else if (keypair.Value >= 0)
					{
						this.histStockChart.RemoveObject(ObjectType.stTrendLine, keypair.Key);
						listDrawing.RemoveAt(listDrawing.Count - 1);
					}
				}
			}
		}
		private void menuDeleteSeries_Click(object sender, EventArgs e)
		{
			histStockChart.RemoveSeries(m_name);
			histStockChart.Update();
		}

		private void mniDeleteObject_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Deletion is skipped when nothing is selected or the selection is one of the symbol's
		/// five base price and volume series. Otherwise the indicator and its object are removed,
		/// and errors from the redraw are swallowed.
		/// </summary>
		private void DeleteObject(ObjectType SelectedItemType, string SelectedItemName)
		{
			if (histStockChart.SelectedKey == "" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".close" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".open" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".high" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".low" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".volume")
			{
			}
			else
			{
				RemoveIndicator(SelectedItemName);
				histStockChart.RemoveObject(SelectedItemType, SelectedItemName);
				try
				{
					histStockChart.Update();
				}
				catch
				{
				}
				SelectedItemName = "";
				return;
			}
		}

		/// <summary>
		/// Remembers the last clicked trend line, fib fan or fib arc for keyboard deletion. The
		/// selected name and type are only kept when the selection is not a base series.
		/// </summary>
		private void histStockChart_ItemLeftClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemLeftClickEvent e)
		{
			Console.WriteLine("histStockChart_ItemLeftClick");
			if (e.objectType == ObjectType.stTrendLine ||
					e.objectType == ObjectType.stTrendLine ||
					e.objectType == ObjectType.stFibFan ||
					e.objectType == ObjectType.stFibArcs)
			{
				currentObject = new KeyValuePair<string, ObjectType>(e.name, e.objectType);
			}

			Point po = new Point();
			Point site = Cursor.Position;
			po.X = site.X + this.Left;
			po.Y = Cursor.Position.Y + this.Top;

			if (histStockChart.SelectedKey == "" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".close" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".open" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".high" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".low" ||
					histStockChart.SelectedKey == histStockChart.Symbol + ".volume")
			{

			}
			else
			{
				SelectedItemName = e.name;
				SelectedItemType = e.objectType;
			}

		}

		/// <summary>
		/// On key code 46, a focused series (set by SelectSeries and cleared by a plain click) is
		/// removed first. Otherwise the remembered drawing object is removed and forgotten.
		/// </summary>
		private void histStockChart_OnKeyUp(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEvent e)
		{
			if (e.nChar == 46)
			{
				if (!string.IsNullOrEmpty(focusedSeries))
				{
					histStockChart.RemoveSeries(focusedSeries);
					histStockChart.Update();
				}
				else if (currentObject != null)
				{
					KeyValuePair<string, ObjectType> pair = currentObject.Value;

					if (
						pair.Value == ObjectType.stTrendLine ||
					 pair.Value == ObjectType.stTrendLine ||
					 pair.Value == ObjectType.stFibFan ||
					 pair.Value == ObjectType.stFibArcs)
					{
						histStockChart.RemoveObject(pair.Value, pair.Key);
						histStockChart.Update();
						currentObject = null;
					}
				}
			}
		}

		private void cleanChartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CleanChart();
		}

		private void advanceChartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CleanChart();
		}

		private void tsbUpColor_Click(object sender, EventArgs e)
		{
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				this.histStockChart.UpColor = colorDialog1.Color;
			}
		}

		private void tsbDownColor_Click(object sender, EventArgs e)
		{
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				this.histStockChart.DownColor = colorDialog1.Color;
			}
		}

		private void CleanIndicator()
		{
			string symbol = histStockChart.Symbol;
			ClearChart(true);
			LoadChart(symbol);
			UpdateList();
		}

		private void advanceIndicatorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddDefaultIndicator();
		}

		private void resetIndicatorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CleanChart();
		}

		private void histStockChart_OnRButtonUp(object sender, EventArgs e)
		{
			// lastPoint stays empty until the first mouse move, so no menu appears before then.
			if (!lastPoint.IsEmpty)
			{
				ctxHistStockChart.Show(lastPoint);
			}
		}

		private void histStockChart_SelectSeries(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_SelectSeriesEvent e)
		{
			focusedSeries = e.name;
		}

		private void histStockChart_ClickEvent(object sender, System.EventArgs e)
		{
			focusedSeries = "";
		}

		/// <summary>
		/// Perceived luminance weights green most. White gives a = 0 and a black font, black gives
		/// a = 1 and white. Mid grey 128 gives a ≈ 0.498, which is below 0.5, so black.
		/// </summary>
		private Color ContrastColor(Color color)
		{
			int d = 0;

			// Counting the perceptive luminance - human eye favors green color... 
			double a = 1 - (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;

			if (a < 0.5)
				d = 0; // bright colors - black font
			else
				d = 255; // dark colors - white font

			return Color.FromArgb(d, d, d);
		}

		/// <summary>
		/// Both pairs go through AppUtil.CastNullToEmptyString and are then compared exactly and
		/// case-sensitively. Both stock and board must match.
		/// </summary>
		private bool CheckFilter(string stock, string board, string filterStock, string filterBoard)
		{
			stock = AppUtil.CastNullToEmptyString(stock);
			board = AppUtil.CastNullToEmptyString(board);
			filterStock = AppUtil.CastNullToEmptyString(filterStock);
			filterBoard = AppUtil.CastNullToEmptyString(filterBoard);


			if (stock == filterStock && board == filterBoard)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Passes on the latest pending summaries of the current type: the new-record insert runs
		/// before the update, and each field is nulled so it is handled once. Responses that arrive
		/// between ticks overwrite one another, and only the last one is applied.
		/// </summary>
		private void stockSummaryTimer_Tick(object sender, EventArgs e)
		{
			if (currentType == CurrentType.Stock)
			{
				if (newStockSummaryRespond != null)
				{
					InsertStockSummary(newStockSummaryRespond);
					newStockSummaryRespond = null;
				}
				if (currentStockSummaryRespond != null)
				{
					UpdateStockSummary(currentStockSummaryRespond);
					currentStockSummaryRespond = null;
				}
			}
			else if (currentType == CurrentType.Indice)
			{
				if (newIndiceSummaryRespond != null)
				{
					InsertIndiceSummary(newIndiceSummaryRespond);
					newIndiceSummaryRespond = null;
				}
				if (currentIndiceSummaryRespond != null)
				{
					UpdateIndiceSummary(currentIndiceSummaryRespond);
					currentIndiceSummaryRespond = null;
				}
			}
		}
		/// <summary>
		/// Adds a row per index to dtStock with its code and name. Display and value both use Code,
		/// and ItemIndex -1 leaves nothing selected. Errors are only written to the console.
		/// </summary>
		private void RefreshComboStockList()
		{
			try
			{
				cboStock.Properties.DisplayMember = "Code";
				cboStock.Properties.ValueMember = "Code";
				for (int i = 0; i < listIndices.Count; i++)
				{
					string index = listIndices[i];
					DataRow dr = dtStock.NewRow();
					dr["Code"] = index;
					dr["Name"] = getPropertyName(index);
					dtStock.Rows.Add(dr);
				}
				cboStock.Properties.DataSource = dtStock;
				cboStock.ItemIndex = -1;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// A code found in listIndices is treated as an index ("I") and any other code as a stock
		/// ("S") before the request goes out. dtStock is then reloaded from StockTable and keyed by
		/// Code.
		/// </summary>
		private void cboStock_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			if (cboStock.EditValue != null)
			{
				string value = cboStock.EditValue.ToString();
				if (this.listIndices.Contains(value))
				{
					currentType = CurrentType.Indice;
					histStock2Requester.SetDataType("I");
				}
				else
				{
					currentType = CurrentType.Stock;
					histStock2Requester.SetDataType("S");
				}

				RequestDataByStock(value);
				dtStock = StockTable.Instance.GetStockDataTable2();
				dtStock.PrimaryKey = new DataColumn[] { dtStock.Columns["Code"] };
			}
		}

		private void ChangePriceStyle()
		{
			string symbol = histStockChart.Symbol;
			ClearChart(true);
			LoadChart(symbol);
			UpdateList();
		}

		private void cbePriceStyle_Properties_EditValueChanged(object sender, EventArgs e)
		{
			ChangePriceStyle();
		}

		private void comboBoxEdit1_Click(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ComboBoxEdit ct = sender as DevExpress.XtraEditors.ComboBoxEdit;
			ct.ShowPopup();
		}

		/// <summary>
		/// Checks IsPopupOpen so that entering an already open combo does not reopen its list. The
		/// mouse-enter handler below does the same.
		/// </summary>
		private void comboBoxEdit1_Enter(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ComboBoxEdit ct = sender as DevExpress.XtraEditors.ComboBoxEdit;
			if (!ct.IsPopupOpen)
			{
				ct.ShowPopup();
			}
		}

		private void cbeOverlay1_Properties_MouseEnter(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ComboBoxEdit ct = sender as DevExpress.XtraEditors.ComboBoxEdit;
			if (!ct.IsPopupOpen)
			{
				ct.ShowPopup();
			}
		}

		private void buttonZoomOut_Click(object sender, EventArgs e)
		{
			ZoomOutChart();
		}

		private void buttonZoomIn_Click(object sender, EventArgs e)
		{
			ZoomInChart();
		}

		private void buttonZoom_Click(object sender, EventArgs e)
		{
			histStockChart.ZoomUserDefined();
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			CleanChart();
		}

		/// <summary>
		/// Scrolls by a single record, unlike the page-sized moves above.
		/// </summary>
		private void buttonMoveLeft_Click(object sender, EventArgs e)
		{
			histStockChart.ScrollLeft(1);
		}
		}
}
