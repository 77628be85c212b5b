/*
 * Prepares the historical chart window and answers its menus and side bar. Load fills the style
 * and interval boxes, the default dates and two indicator tables with the same columns:
 * dtIndicatorDefault holds each indicator kind with its default parameters and colours,
 * dtIndicator holds the ones chosen in the overlay and indicator boxes. Changing the stock, dates
 * or interval goes through RequestDataByStock, which stops the live summaries of the earlier
 * stock, clears the chart but keeps dtIndicator, and asks for the history. Each box's "..." button
 * copies a row into dtIndicator, lets the indicator form edit it, then removes the box's earlier
 * indicator and draws the new one with CreateIndicator. Menu and side bar items mostly set a box
 * value or call one shared drawing, zoom or export method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyreFen.GUI.Chart;
using STOCKCHARTXLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Connectivity.Socket.Management.Event;

namespace TraderVersion.GUI.Chart
{
    /// <summary>
    /// The chart's start, the history request for the chosen stock or index, the handlers its designer wires
    /// (intervals, price styles, line studies, zoom, scrolling, export) and the indicators the side bar adds
    /// through the indicator form.
    /// </summary>
    public partial class FrmChartHistoricalStock
    {
        /// <summary>
        /// The window message another window sends the chart (WM_USER + 1).
        /// </summary>
        public const int WM_CUSTOM_MESSAGE = 0x0401;

        /// <summary>
        /// The intervals the time group box and the Interval menu offer, with the time group in minutes that the
        /// history request sends.
        /// </summary>
        private Dictionary<string, string> dictTimeGroup = new Dictionary<string, string>{
            { "1 Minute", "1" },
            { "5 Minute", "5" },
            { "15 Minute", "15" },
            { "30 Minute", "30" },
            { "1 Hour", "60" },
            { "1 Day", "1440" },
            { "1 Week", "10080" },
            { "1 Month", "43200" },
        };

        private void FrmChartHistoricalStock_Load(object sender, EventArgs e)
        {
            // The chart socket listener is added first, before any history can be requested.
            SocketEvent.Instance.AddEventListener(SocketConnType.Chart, this);

            // Typing is disabled, so the boxes only ever hold listed keys; dictTimeGroup lookups
            // in RequestDataByStock rely on that.
            cbePriceStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The style list is the series types followed by the price styles.
            cbePriceStyle.Properties.Items.AddRange(dictSeriesType.Keys.Concat(dictPriceStyle.Keys).ToArray());
            cbeTimeGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbeTimeGroup.Properties.Items.AddRange(dictTimeGroup.Keys.ToArray());
            // The first style is shown without drawing: no stock is chosen yet.
            cbePriceStyle.Properties.EditValueChanged -= cbePriceStyle_Properties_EditValueChanged;
            cbePriceStyle.EditValue = "Candle Chart";
            cbePriceStyle.Properties.EditValueChanged += cbePriceStyle_Properties_EditValueChanged;
            // Setting the interval raises cbeTimeGroup_EditValueChanged, and the date changes
            // below raise their handlers too; ReloadChart does nothing while no stock is chosen.
            cbeTimeGroup.EditValue = "1 Day";
            // The requester's from date must be in yyyyMMdd form, or ParseExact throws.
            fromDateEdit.DateTime = DateTime.ParseExact(histStock2Requester.FromDate, "yyyyMMdd", CultureInfo.InvariantCulture);
            ToDateEdit.DateTime = DateTime.Today;

            // The indicators the side bar offers, with their parameters and colours as the indicator form edits
            // them: the overlays are drawn on the price panel, the others each in a panel of their own.
            foreach (DataTable table in new[] { dtIndicatorDefault, dtIndicator })
            {
                // Both tables get the same columns in the same order, so a row's ItemArray can be
                // copied from one to the other in the "..." handler.
                table.Columns.Add("ID", typeof(int));
                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("Name2", typeof(string));
                for (int i = 1; i <= 7; i++)
                {
                    // Parameters are held as text because they mix the symbol, whole numbers and
                    // decimals; CreateIndicator parses them when drawing.
                    table.Columns.Add("Value" + i, typeof(string));
                }
                for (int i = 1; i <= 3; i++)
                {
                    // Colours are held as OLE colour numbers, the form the chart's series colour
                    // takes.
                    table.Columns.Add("Color" + i, typeof(int));
                }
                table.Columns.Add("Tag", typeof(string));
            }
            // For example Moving Average gets Value1 "<Symbol>.close", Value2 "20" and Color1
            // yellow; its other values and colours stay DBNull.
            AddIndicatorDefault(Indicator.scMovingAverage, "Moving Average", new[] { "<Symbol>.close", "20" }, Color.Yellow);
            AddIndicatorDefault(Indicator.stParabolicSAR, "Parabolic SAR", new[] { "<Symbol>", "0.02", "0.2" }, Color.Magenta);
            AddIndicatorDefault(Indicator.stBollingerBands, "Bollinger Bands", new[] { "<Symbol>.close", "20", "2", "0" }, Color.DeepSkyBlue, Color.DeepSkyBlue, Color.DeepSkyBlue);
            AddIndicatorDefault(Indicator.stMovingAverageEnvelope, "Moving Average Envelope", new[] { "<Symbol>.close", "20", "0", "5" }, Color.Orange, Color.Orange);
            AddIndicatorDefault(Indicator.stMACD, "MACD", new[] { "<Symbol>", "26", "12", "9", "1" }, Color.DeepSkyBlue, Color.Red, Color.Gray);
            AddIndicatorDefault(Indicator.stStochasticOscillator, "Stochastic Oscillator", new[] { "<Symbol>", "9", "3", "3", "0" }, Color.Red, Color.DeepSkyBlue);
            // The same filter text selects the price-panel kinds for the overlay boxes and, with
            // NOT in front, all other kinds for the indicator boxes.
            string overlays = "ID IN (" + string.Join(", ", listIndicatorInMainPanel) + ")";
            foreach (LookUpEdit lookUp in new[] { lueOverlay1, lueOverlay2, lueOverlay3, lueIndicator1, lueIndicator2, lueIndicator3 })
            {
                // Each box lists and shows Name2 and returns the kind's ID as its value.
                lookUp.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name2", "Name"));
                lookUp.Properties.DisplayMember = "Name2";
                lookUp.Properties.ValueMember = "ID";
                // A DataView over dtIndicatorDefault keeps each box limited to its kinds without
                // copying rows.
                lookUp.Properties.DataSource = new DataView(dtIndicatorDefault, lookUp.Name.StartsWith("lueOverlay") ? overlays : "NOT " + overlays, "", DataViewRowState.CurrentRows);
            }
        }

        private void AddIndicatorDefault(Indicator indicator, string name, string[] values, params Color[] colors)
        {
            DataRow row = dtIndicatorDefault.NewRow();
            // The ID is the chart's Indicator value, so CreateIndicator can cast it back.
            row["ID"] = (int)indicator;
            row["Name"] = name;
            // Name and Name2 start equal; later only Name gets a box number suffix, while Name2
            // keeps the kind's name.
            row["Name2"] = name;
            for (int i = 0; i < values.Length; i++)
            {
                // Values are stored from Value1 on; parameters not given stay DBNull.
                row["Value" + (i + 1)] = values[i];
            }
            for (int i = 0; i < colors.Length; i++)
            {
                row["Color" + (i + 1)] = ColorTranslator.ToOle(colors[i]);
            }
            dtIndicatorDefault.Rows.Add(row);
        }

        /// <summary>
        /// Shows the stock or index from scratch: the live bar of the one shown before is no longer asked for,
        /// the chart is cleared (its indicators are kept and drawn again on the new data) and its history asked
        /// for the dates and time group chosen. The window waits for the whole history.
        /// </summary>
        private void RequestDataByStock(string stock)
        {
            if (isStockSummarySubscribed)
            {
                // The earlier stock's summary is unsubscribed while the requester still holds its
                // stock and board; after Request below those are replaced.
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockSummary("u", histStock2Requester.Stock, histStock2Requester.Board));
                isStockSummarySubscribed = false;
            }
            if (isIndiceSummarySubscribed)
            {
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexUpdate("u", "COMPOSITE"));
                isIndiceSummarySubscribed = false;
            }
            // The list is locked while it and the today flag are reset together.
            lock (lstHistStockForChart)
            {
                lstHistStockForChart.Clear();
                bTodayDataExist = false;
            }
            // Summaries of the earlier stock are dropped so none are applied to the new one.
            newStockSummaryRespond = currentStockSummaryRespond = null;
            newIndiceSummaryRespond = currentIndiceSummaryRespond = null;
            // false keeps dtIndicator, so the chosen indicators are drawn again on the new data.
            ClearChart(false);
            LoadChart(stock);

            // The window is disabled while the history is awaited.
            SetEnable(false);
            // An unchanged request is sent again as it is.
            if (!histStock2Requester.Request(stock, fromDateEdit.DateTime.ToString("yyyyMMdd"), ToDateEdit.DateTime.ToString("yyyyMMdd"), dictTimeGroup[cbeTimeGroup.EditValue.ToString()])
                && !histStock2Requester.RequestHistoricalStock())
            {
                // Re-enabled here only when both calls return false.
                SetEnable(true);
            }
        }

        /// <summary>
        /// Takes the series, indicators, drawings and panels off the chart. With clearAll the chosen indicators
        /// go too; else UpdateList draws them again.
        /// </summary>
        private void ClearChart(bool clearAll)
        {
            histStockChart.RemoveAllSeries();
            listSeriesName.Clear();
            listSeriesNameFirstPanel.Clear();
            listIndicator.Clear();
            listDrawing.Clear();
            currentObject = null;
            focusedSeries = "";
            SelectedItemName = "";
            SelectedItemType = ObjectType.oNone;
            // The 3-month, 6-month and 1-year marks go back to record 1, the first record, until
            // new data sets them.
            lastRecord3MonthAgo = 1;
            lastRecord6MonthAgo = 1;
            lastRecord1YearAgo = 1;
            if (clearAll)
            {
                // Only with clearAll are the chosen indicators forgotten.
                dtIndicator.Rows.Clear();
            }
        }

        /// <summary>
        /// Draws one indicator row: the price panel holds the overlays, any other indicator gets a new panel. Its
        /// values ("&lt;Symbol&gt;" standing for the chart's symbol) are the indicator's numbered parameters and
        /// its colours go to its series in the order the chart adds them.
        /// </summary>
        private void CreateIndicator(DataRow indicator)
        {
            string name = indicator["Name"].ToString();
            int id = Convert.ToInt32(indicator["ID"]);
            // Panel 0 is the price panel; any other kind gets a newly added panel.
            int panel = listIndicatorInMainPanel.Contains(id) ? 0 : histStockChart.AddChartPanel();
            // The panel's series are taken before the indicator is added, so the difference
            // afterwards gives exactly the series it added.
            List<string> before = SeriesOfPanel(panel);
            histStockChart.AddIndicatorSeries((Indicator)id, name, panel, false);
            for (short i = 1; i <= 7; i++)
            {
                // DBNull values give empty text, which is skipped below.
                string value = indicator["Value" + i].ToString().Replace("<Symbol>", histStockChart.Symbol);
                int number;
                double real;
                // Whole numbers are tried first, then decimals, then text, all with the invariant
                // culture so "0.02" parses the same in any locale: "20" is set as an int, "0.02"
                // as a double, "<Symbol>.close" becomes the chart symbol followed by ".close" and
                // is set as text.
                if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    histStockChart.set_IndPropInt(name, i, number);
                }
                else if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
                {
                    histStockChart.set_IndPropDbl(name, i, real);
                }
                else if (value.Length > 0)
                {
                    histStockChart.set_IndPropStr(name, i, value);
                }
            }
            List<string> series = SeriesOfPanel(panel).Except(before).ToList();
            // Up to three colours go to the new series in the order the chart added them; a DBNull
            // colour leaves that series its own colour.
            for (int i = 0; i < series.Count && i < 3; i++)
            {
                if (indicator["Color" + (i + 1)] != DBNull.Value)
                {
                    histStockChart.set_SeriesColor(series[i], Convert.ToInt32(indicator["Color" + (i + 1)]));
                }
            }
            listIndicator.Add(name);
            if (panel == 0)
            {
                // Series added to the price panel are tracked with it; RemoveIndicator prunes them
                // again.
                listSeriesNameFirstPanel.AddRange(series);
            }
            // Update redraws the chart with the new series.
            histStockChart.Update();
        }

        /// <summary>
        /// Takes an indicator off the chart, and off the chosen indicators; a line or band of an indicator stands
        /// for the whole indicator.
        /// </summary>
        private void RemoveIndicator(string name)
        {
            histStockChart.RemoveSeries(name);
            // Rows whose name equals the series name, or is followed by a space in it, are the
            // indicator's rows; each is taken off the chart and the table.
            foreach (DataRow row in dtIndicator.Select().Where(r => name == r["Name"].ToString() || name.StartsWith(r["Name"] + " ")))
            {
                histStockChart.RemoveSeries(row["Name"].ToString());
                listIndicator.Remove(row["Name"].ToString());
                row.Delete();
            }
            // AcceptChanges removes the deleted rows from the table, so later Select calls no
            // longer see them.
            dtIndicator.AcceptChanges();
            listIndicator.Remove(name);
            // Series whose panel the chart no longer finds are dropped from the price panel list.
            listSeriesNameFirstPanel.RemoveAll(s => histStockChart.GetPanelBySeriesName(s) < 0);
            histStockChart.Update();
        }

        /// <summary>
        /// The series of one panel, in the order the chart holds them.
        /// </summary>
        private List<string> SeriesOfPanel(int panel)
        {
            // panelToUse and seriesNameInPanel are shared with the chart's series enumeration: the
            // panel is set before EnumSeries, the names are copied, then the shared list is
            // cleared and panelToUse set back to -1.
            panelToUse = panel;
            histStockChart.EnumSeries();
            List<string> names = new List<string>(seriesNameInPanel);
            seriesNameInPanel.Clear();
            panelToUse = -1;
            return names;
        }

        /// <summary>
        /// The "..." of an overlay or indicator box: the indicator form edits the parameters of the indicator
        /// chosen in the box (those it has in this box when it is drawn there already), and OK draws it in place
        /// of the one the box drew before. It takes its kind's name, followed by the box's number when another
        /// box's indicator has that name.
        /// </summary>
        private void lookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            LookUpEdit lookUp = (LookUpEdit)sender;
            // Without a chosen kind or without loaded records nothing happens.
            if (lookUp.EditValue == null || histStockChart.RecordCount == 0)
            {
                return;
            }
            // The box's Tag holds its number as text; it ties a dtIndicator row to the box that
            // drew it.
            string tag = lookUp.Tag.ToString();
            // The row this box drew before, if any.
            DataRow previous = dtIndicator.Select().FirstOrDefault(r => r["Tag"].ToString() == tag);
            DataRow chosen = dtIndicatorDefault.Select().First(r => r["ID"].ToString() == lookUp.EditValue.ToString());
            DataRow row = dtIndicator.NewRow();
            // The previous parameters are kept only when the same kind is chosen again; otherwise
            // the kind's defaults are copied.
            row.ItemArray = (previous != null && previous["ID"].ToString() == chosen["ID"].ToString() ? previous : chosen).ItemArray;
            string name = chosen["Name2"].ToString();
            // For example when box "1" chooses MACD while another box already drew "MACD", the new
            // row is named "MACD 2".
            row["Name"] = dtIndicator.Select().Any(r => r["Tag"].ToString() != tag && r["Name"].ToString() == name) ? name + " " + (int.Parse(tag) + 1) : name;
            row["Tag"] = tag;
            // The row is added before the form opens, so the form edits it in place.
            dtIndicator.Rows.Add(row);

            bool cancel = false;
            using (frmIndicator form = new frmIndicator(histStockChart.Symbol, row, ref cancel))
            {
                form.ShowDialog(this);
            }
            // Cancel rejects the new row, which takes it off the table.
            if (row.RowState == DataRowState.Detached)
            {
                return;
            }
            // The earlier indicator of this box is taken off before the new one is drawn.
            if (previous != null)
            {
                RemoveIndicator(previous["Name"].ToString());
            }
            CreateIndicator(row);
        }

        /// <summary>
        /// Every change of interval, from date or to date asks the history again through
        /// ReloadChart.
        /// </summary>
        private void cbeTimeGroup_EditValueChanged(object sender, EventArgs e)
        {
            ReloadChart();
        }

        private void fromDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
            ReloadChart();
        }

        private void ToDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
            ReloadChart();
        }

        /// <summary>
        /// Asks the history of the stock shown again, once one is chosen, after its dates or interval changed.
        /// </summary>
        private void ReloadChart()
        {
            if (!string.IsNullOrEmpty(histStock2Requester.Stock))
            {
                RequestDataByStock(histStock2Requester.Stock);
            }
        }

        #region Interval

        /// <summary>
        /// The interval items only set the box; its EditValueChanged handler then reloads, so menu
        /// and box share one path.
        /// </summary>
        private void barSubItem1Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "1 Minute";
        }

        private void barSubItem5Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "5 Minute";
        }

        private void barSubItem15Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "15 Minute";
        }

        private void barSubItem30Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "30 Minute";
        }

        private void barSubItem1Hour_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "1 Hour";
        }

        private void barSubItem1Day_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "1 Day";
        }

        private void barSubItem1Week_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "1 Week";
        }

        private void barSubItem1Month_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbeTimeGroup.EditValue = "1 Month";
        }

        #endregion

        #region Style

        /// <summary>
        /// The style items only set the style box, whose EditValueChanged handler redraws.
        /// </summary>
        private void barSubItemStyleLineChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Line Chart";
        }

        private void barSubItemStyleCandleChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Candle Chart";
        }

        private void barSubItemStyleBarChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Bar Chart";
        }

        private void barSubItemStylePointFigure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Point & Figure";
        }

        private void barSubItemStyleRenko_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Renko";
        }

        private void barSubItemStyleKagi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Kagi";
        }

        private void barSubItemStyleThreeLineBreak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Three Line Break";
        }

        private void barSubItemStyleEquiVolume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "EquiVolume";
        }

        private void barSubItemStyleEquiVolumeShadow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "EquiVolume Shadow";
        }

        private void barSubItemStyleCandleVolume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Candle Volume";
        }

        private void barSubItemStyleHeikinAshi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            cbePriceStyle.EditValue = "Heikin Ashi";
        }

        #endregion

        #region Line Study

        /// <summary>
        /// The menu items and the side bar links both draw through DrawLineStudy with the same
        /// study type.
        /// </summary>
        private void barSubItemDrawTrendLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.TrendLine);
        }

        private void barSubItemDrawEllipse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.Ellipse);
        }

        private void barSubItemDrawRectangle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.Rectangle);
        }

        private void barSubItemDrawSpeedLines_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.SpeedLine);
        }

        private void barSubItemDrawGannFan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.GannFan);
        }

        private void barSubItemDrawFiboArcs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciArcs);
        }

        private void barSubItemDrawFiboFan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciFan);
        }

        private void barSubItemDrawFiboRetrace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciRetracements);
        }

        private void barSubItemDrawFiboTime_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciTimeZone);
        }

        private void barSubItemDrawTirone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.TironeLevels);
        }

        private void barSubItemDrawQuad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.QuadrantLines);
        }

        private void barSubItemDrawRaff_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.RaffRegression);
        }

        private void barSubItemDrawErrorChnl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLineStudy(StudyType.ErrorChannel);
        }

        private void navBarItemTrendLine_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.TrendLine);
        }

        private void navBarItemEcllipse_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.Ellipse);
        }

        private void navBarItemRectangle_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.Rectangle);
        }

        private void navBarItemSpeedLine_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.SpeedLine);
        }

        private void navBarItemGannFan_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.GannFan);
        }

        private void navBarItemFibonacciArcs_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciArcs);
        }

        private void navBarItemFibonacciFan_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciFan);
        }

        private void navBarItemFibonacciRetracements_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciRetracements);
        }

        private void navBarItemFibonacciTimeZone_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.FibonacciTimeZone);
        }

        private void navBarItemTironeLevels_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.TironeLevels);
        }

        private void navBarItemQuadrantLines_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.QuadrantLines);
        }

        private void navBarItemRaffRegression_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.RaffRegression);
        }

        private void navBarItemErrorChannel_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DrawLineStudy(StudyType.ErrorChannel);
        }

        #endregion

        #region Zoom and move

        private void barSubItemZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZoomInChart();
        }

        private void barSubItemZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZoomOutChart();
        }

        private void barSubItemCustomZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            histStockChart.ZoomUserDefined();
        }

        private void barSubItemResetZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Records are numbered from 1 to RecordCount, so this shows them all.
            histStockChart.FirstVisibleRecord = 1;
            histStockChart.LastVisibleRecord = histStockChart.RecordCount;
        }

        private void button3Month_Click(object sender, EventArgs e)
        {
            ChangeViewTo3Month();
        }

        private void button6Month_Click(object sender, EventArgs e)
        {
            ChangeViewTo6Month();
        }

        private void button1Year_Click(object sender, EventArgs e)
        {
            ChangeViewTo1Year();
        }

        private void buttonFirst_Click(object sender, EventArgs e)
        {
            MoveFirst();
        }

        private void buttonLast_Click(object sender, EventArgs e)
        {
            MoveLast();
        }

        private void buttonMoveRight_Click(object sender, EventArgs e)
        {
            // Scrolls the view by one record.
            histStockChart.ScrollRight(1);
        }

        #endregion

        #region Feature

        private void barSubItemShowCrosshairs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The menu item and the side bar link both toggle the same crosshair setting.
            histStockChart.CrossHairs = !histStockChart.CrossHairs;
        }

        private void navBarItemShowCrosshair_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            histStockChart.CrossHairs = !histStockChart.CrossHairs;
        }

        private void navBarItemClearDrawing_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ClearDrawing();
        }

        private void barSubItemSaveImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportToImage();
        }

        private void navBarItemExportImage_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ExportToImage();
        }

        /// <summary>
        /// Saves the chart as drawn to a bitmap, JPEG or PNG file, the type picked in the dialog's filter.
        /// </summary>
        private void ExportToImage()
        {
            // The filter order must match PictureType's order: FilterIndex counts from 1, so PNG,
            // the third entry, becomes PictureType 2.
            saveFileDialog1.Filter = "Bitmap files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg|PNG files (*.png)|*.png";
            // The file name starts as the chart's symbol.
            saveFileDialog1.FileName = histStockChart.Symbol;
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                histStockChart.ExportImage(saveFileDialog1.FileName, (PictureType)(saveFileDialog1.FilterIndex - 1));
            }
        }

        #endregion

        /// <summary>
        /// A right click on the chart offers the chart menu; on a drawn item the item's menu replaces it.
        /// </summary>
        private void histStockChart_OnRButtonDown(object sender, EventArgs e)
        {
            popupMenu1.ShowPopup(Control.MousePosition);
        }

        private void barSubItem46_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deletes the drawn item last selected; ClearChart resets the selection to none.
            DeleteObject(SelectedItemType, SelectedItemName);
        }

        /// <summary>
        /// No window of the program sends the chart this message.
        /// </summary>
        private void DgChart_Receive(System.Windows.Forms.Message m)
        {
        }

        private DateTime JulianToDateTime(double julianDate)
        {
            // The chart returns the date as text, which is parsed with the current culture.
            return DateTime.Parse(this.histStockChart.FromJulianDate(julianDate), CultureInfo.CurrentCulture);
        }
    }
}
