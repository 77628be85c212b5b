/*
 * Builds a historical price chart for one stock or index and keeps today's bar in step with live
 * market summaries. OnMessage buffers history records under a lock in lstHistStockForChart. When a
 * list-status message with status "1" and the current message reference arrives, it starts
 * helperBGWorker, which hands UpdateList back to the UI thread. UpdateList sorts the buffer,
 * appends every bar through UpdateDataAll and then rebuilds the indicators. Live summaries either
 * append today's bar (InsertData) or overwrite it (UpdateData). Every method addresses chart
 * series by the names LoadChart creates, the symbol plus ".open", ".high", ".low", ".close" or
 * ".volume", so the prefix each method uses must match the symbol passed to LoadChart.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.History.Response;
using TraderVersion.Code.Message.History.Wrapper;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;
using STOCKCHARTXLib;

namespace TraderVersion.GUI.Chart
{
    public partial class FrmChartHistoricalStock : DevExpress.XtraEditors.XtraForm, Connectivity.Socket.Management.Interface.IGeneralSocket
    {

        /// <summary>
        /// Creates two chart panels: one for four price series that share the series type chosen in
        /// cbePriceStyle, and one for a volume histogram. Both name lists are cleared first, so
        /// after the call they hold only this symbol's series.
        /// </summary>
        private void LoadChart(string Symbol)
        {
            Console.WriteLine("Load Chart Start :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
            listSeriesName.Clear();
            listSeriesNameFirstPanel.Clear();

            int panelIndexAdded = 0;

            histStockChart.Symbol = Symbol;
            panelIndexAdded = histStockChart.AddChartPanel();
            string selectedPriceStyle = cbePriceStyle.EditValue.ToString();
            // This raw type is the fallback used when the selected price-style text is not a key
            // in dictSeriesType; priceStyle likewise keeps its default when dictPriceStyle has no
            // such key.
            SeriesType priceChartSeriesType = (SeriesType)501;
            PriceStyle priceStyle = default(PriceStyle);
            if (dictSeriesType.ContainsKey(selectedPriceStyle))
            {
                priceChartSeriesType = dictSeriesType[selectedPriceStyle];
            }
            if (dictPriceStyle.ContainsKey(selectedPriceStyle))
            {
                priceStyle = dictPriceStyle[selectedPriceStyle];
            }
            histStockChart.AddSeries(Symbol + ".open", priceChartSeriesType, panelIndexAdded);
            histStockChart.AddSeries(Symbol + ".high", priceChartSeriesType, panelIndexAdded);
            histStockChart.AddSeries(Symbol + ".low", priceChartSeriesType, panelIndexAdded);
            histStockChart.AddSeries(Symbol + ".close", priceChartSeriesType, panelIndexAdded);
            histStockChart.PriceStyle = priceStyle;
            
            // Open and close get a color that contrasts with the background in place at this
            // point, which is before the background is set to black further down. Close is colored
            // again, to lime, after that change, so this contrast color lasts only for open.
            histStockChart.set_SeriesColor(Symbol + ".open", ColorTranslator.ToOle(ContrastColor(histStockChart.ChartBackColor)));
            histStockChart.set_SeriesColor(Symbol + ".high", ColorTranslator.ToOle(Color.Lime));
            histStockChart.set_SeriesColor(Symbol + ".close", ColorTranslator.ToOle(ContrastColor(histStockChart.ChartBackColor)));
            histStockChart.set_SeriesColor(Symbol + ".low", ColorTranslator.ToOle(Color.Red));
            // With series type 502, only the close series stays visible and the panel shows one
            // close line. The other three series still exist and still receive values from the
            // append and edit methods.
            if ((int)priceChartSeriesType == 502)
            {
                histStockChart.set_SeriesVisible(Symbol + ".open", false);
                histStockChart.set_SeriesVisible(Symbol + ".high", false);
                histStockChart.set_SeriesVisible(Symbol + ".low", false);
            }


            // The second panel holds only volume. AddMovingAverage(string, Color) finds this panel
            // again by looking up the ".volume" series name.
            panelIndexAdded = histStockChart.AddChartPanel();
            histStockChart.AddSeries(Symbol + ".volume", STOCKCHARTXLib.SeriesType.scHistogram, panelIndexAdded);
            // The volume color is a hex or HTML color string from configuration, parsed by
            // FromHtml.
            Color seriesColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralVolume);
            histStockChart.set_SeriesWeight(Symbol + ".volume", 4);
            histStockChart.set_SeriesColor(Symbol + ".volume", ColorTranslator.ToOle(seriesColor));

            // listSeriesName ends up with all five series. listSeriesNameFirstPanel copies only
            // the four price series, because the AddRange runs before volume is added; moving the
            // volume Add above it would put volume into the first-panel list.
            listSeriesName.Add(Symbol + ".open");
            listSeriesName.Add(Symbol + ".high");
            listSeriesName.Add(Symbol + ".low");
            listSeriesName.Add(Symbol + ".close");
            listSeriesNameFirstPanel.AddRange(listSeriesName);

            listSeriesName.Add(Symbol + ".volume");

            histStockChart.RightDrawingSpacePixels = 1;
            histStockChart.ThreeDStyle = true;
            histStockChart.DisplayTitles = true;
            histStockChart.DisplayTitleBorder = true;
            histStockChart.ChartForeColor = Color.White;
            histStockChart.ChartBackColor = Color.Black;
            histStockChart.Gridcolor = Color.LightGray;
            // Runs after ChartBackColor is set to black, so close is drawn in lime whatever
            // contrast color was chosen for it above.
            histStockChart.set_SeriesColor(histStockChart.Symbol + ".close", ColorTranslator.ToOle(Color.Lime));

            if (currentType == CurrentType.Stock)
            {
                Text = "Chart Historical Stock - " + Symbol;
            }
            else if (currentType == CurrentType.Indice)
            {
                Text = "Chart Historical Indice - " + Symbol;
            }

            // Any exception from the redraw is swallowed, so LoadChart always reaches its finish
            // log line.
            try { histStockChart.Update(); } catch (Exception) { }
            Console.WriteLine("Load Chart Finish :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
        }

        /// <summary>
        /// Runs on the UI thread through DelUpdateList. It copies the buffer under the same lock
        /// OnMessage uses for adding, so incoming records cannot change the list while it is read.
        /// The chart appends then run outside the lock. Any exception is swallowed by the outer
        /// catch.
        /// </summary>
        private void UpdateList()
        {
            try
            {
                Console.WriteLine("Update Chart Start :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                var stock = histStockChart.Symbol;

                List<HistStockForChart2Respond> list = new List<HistStockForChart2Respond>();
                lock (lstHistStockForChart)
                {
                    // GetDate text starts with the year, so ordering by that text puts bars in
                    // chronological order. UpdateDataAll and its cutoff counters rely on this
                    // ascending order.
                    List<HistStockForChart2Respond> mydata = lstHistStockForChart.OrderBy(x => x.GetDate()).ToList();
                    list = new List<HistStockForChart2Respond>(mydata);
                }

                UpdateDataAll(list);
                // The "K" suffix matches the division of every volume by 1000 before it is stored.
                // For example, 2,500,000 shares is stored as 2500 and shown with K.
                histStockChart.VolumePostfixLetter = "K";

                // Indicators are rebuilt from each row of dtIndicator after the data is in place,
                // so their input series already hold values. A failing row is reported in a
                // message box and the loop moves on to the next row.
                for (int i = 0; i < dtIndicator.Rows.Count; i++)
                {
                    try
                    {
                        CreateIndicator(dtIndicator.Rows[i]);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                histStockChart.Update();
                Console.WriteLine("Update Chart Finish :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds a fixed set of indicators: Bollinger bands, stochastic, four moving averages on
        /// close and one on volume. Each moving average is skipped if the chart has too few records
        /// or already has a series with that name, so calling this before the data loads adds none
        /// of them.
        /// </summary>
        private void AddDefaultIndicator()
        {
            AddBollingerBands("BB", 7, Color.Gray);
            AddMovingAverage("MA1", (short)7, Color.Red);
            AddMovingAverage("MA2", (short)25, Color.Blue);
            AddStochastic();
            AddMovingAverage("MA3", (short)100, Color.Lime);
            AddMovingAverage("MA4", (short)200, Color.Gold);
            AddMovingAverage("MA", Color.Gold);
        }

        /// <summary>
        /// Adds a moving average of the close series in panel 0. It runs only when the chart has at
        /// least twice the period in records and no series with this name exists. For example, with
        /// 300 records, period 100 (needs 200) is added but period 200 (needs 400) is skipped. The
        /// name check makes repeated calls add nothing.
        /// </summary>
        private void AddMovingAverage(string name, short period, Color lineColor)
        {
            if (histStockChart.RecordCount >= period * 2 && histStockChart.GetPanelBySeriesName(name) < 0)
            {
                string stock = histStockChart.Symbol;

                histStockChart.AddIndicatorSeries(STOCKCHARTXLib.Indicator.scMovingAverage, name, 0, false);

                histStockChart.set_IndPropStr(name, (short)STOCKCHARTXLib.ParamMovingAverage.scMaInputSeries, stock + ".close");
                histStockChart.set_IndPropInt(name, (short)STOCKCHARTXLib.ParamMovingAverage.scMaPeriods, period);

                // The chart is redrawn once after the indicator properties are set and again after
                // the color is applied.
                histStockChart.Update();
                listIndicator.Add(name);
                histStockChart.set_SeriesColor(name, ColorTranslator.ToOle(lineColor));
                histStockChart.Update();
            }
        }

        /// <summary>
        /// Adds a 15-period moving average of volume, which needs at least 30 records. It is placed
        /// in whatever panel holds the ".volume" series and is skipped if that series is absent.
        /// Its name also goes into listSeriesNameFirstPanel, although it is drawn in the volume
        /// panel.
        /// </summary>
        private void AddMovingAverage(string name, Color lineColor)
        {
            if (histStockChart.RecordCount >= 30 && histStockChart.GetPanelBySeriesName(name) < 0)
            {
                string stock = histStockChart.Symbol;
                string seriesName = stock + ".volume";
                int panelIndex = histStockChart.GetPanelBySeriesName(seriesName);
                if (panelIndex >= 0)
                {
                    histStockChart.AddIndicatorSeries(STOCKCHARTXLib.Indicator.scMovingAverage, name, panelIndex, false);

                    histStockChart.set_IndPropStr(name, (short)STOCKCHARTXLib.ParamMovingAverage.scMaInputSeries, stock + ".volume");
                    histStockChart.set_IndPropInt(name, (short)STOCKCHARTXLib.ParamMovingAverage.scMaPeriods, 15);
                    listIndicator.Add(name);
                    histStockChart.set_SeriesColor(name, ColorTranslator.ToOle(lineColor));
                    listSeriesNameFirstPanel.Add(name);
                    histStockChart.Update();
                }


            }
        }

        /// <summary>
        /// Appends a new bar for today from a live stock summary. It does nothing on a local
        /// Saturday or Sunday. It also does nothing when bTodayDataExist is set, which OnMessage
        /// sets when the history already holds today's bar, so today's bar is never appended twice.
        /// It also skips other symbols, index mode and requests whose ToDate is before today.
        /// </summary>
        private void InsertData(StockSummaryRespond data)
        {
            try
            {
                var dayOfWeek = DateTime.Now.DayOfWeek;
                if (dayOfWeek == DayOfWeek.Saturday || dayOfWeek == DayOfWeek.Sunday)
                    return;

                if (bTodayDataExist)
                    return;

                if (data != null)
                {
                    if (data.GetStock() == histStock2Requester.Stock)
                    {
                        if (currentType == CurrentType.Stock)
                        {
                            string stock = data.GetStock();
                            NumberFormatInfo nn = CultureInfo.InvariantCulture.NumberFormat;
                            DateTime dtm = DateTime.Today.Date;
                            
                            // ToDate is compared as text with today in yyyyMMdd form. This orders
                            // dates correctly only while ToDate uses the same fixed-width digit
                            // format, so a request that ended in the past never gets a live bar.
                            if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                            {
                                // Uses today at midnight, so every live update for the day lands
                                // on the same chart date, the one UpdateData later edits.
                                double chartDate = histStockChart.ToJulianDate(dtm.Year, dtm.Month, dtm.Day, dtm.Hour, dtm.Minute, dtm.Second);
                                // A zero field falls back to the previous close. For example,
                                // before the first trade, with open, high, low and last all 0 and
                                // prev 1500, the bar is drawn flat at 1500.
                                var open = data.GetOpen() != 0 ? data.GetOpen() : data.GetPrev();
                                var high = data.GetHigh() != 0 ? data.GetHigh() : data.GetPrev();
                                var low = data.GetLow() != 0 ? data.GetLow() : data.GetPrev();
                                var last = data.GetLast() != 0 ? data.GetLast() : data.GetPrev();

                                histStockChart.AppendValue(stock + ".open", chartDate, open);
                                histStockChart.AppendValue(stock + ".high", chartDate, high);
                                histStockChart.AppendValue(stock + ".low", chartDate, low);
                                histStockChart.AppendValue(stock + ".close", chartDate, last);
                                histStockChart.AppendValue(stock + ".volume", chartDate, data.GetVol() / 1000d);

                                // closing keeps the latest price shown, and ShowLastTick marks
                                // that price on the close series.
                                closing = last;
                                histStockChart.ShowLastTick(stock + ".close", last);

                                // Indicators are recalculated so that moving averages and the
                                // other indicators include the new bar.
                                histStockChart.RecalculateIndicators();
                                histStockChart.Update();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Overwrites today's bar from a live stock summary with EditValue rather than appending.
        /// It uses the same symbol, mode and ToDate checks as InsertData but has no weekend or
        /// bTodayDataExist check. It acts on the bar at today's midnight date, whether that bar
        /// came from InsertData or from the history.
        /// </summary>
        private void UpdateData(StockSummaryRespond data)
        {
            try
            {
                if (data != null)
                {
                    if (data.GetStock() == histStock2Requester.Stock)
                    {
                        if (currentType == CurrentType.Stock)
                        {
                            string stock = data.GetStock();
                            NumberFormatInfo nn = CultureInfo.InvariantCulture.NumberFormat;
                            DateTime dtm = DateTime.Today.Date;
                            
                            if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                            {
                                double chartDate = histStockChart.ToJulianDate(dtm.Year, dtm.Month, dtm.Day, dtm.Hour, dtm.Minute, dtm.Second);
                                var open = data.GetOpen() != 0 ? data.GetOpen() : data.GetPrev();
                                var high = data.GetHigh() != 0 ? data.GetHigh() : data.GetPrev();
                                var low = data.GetLow() != 0 ? data.GetLow() : data.GetPrev();
                                var last = data.GetLast() != 0 ? data.GetLast() : data.GetPrev();

                                histStockChart.EditValue(stock + ".open", chartDate, open);
                                histStockChart.EditValue(stock + ".high", chartDate, high);
                                histStockChart.EditValue(stock + ".low", chartDate, low);
                                histStockChart.EditValue(stock + ".close", chartDate, last);
                                histStockChart.EditValue(stock + ".volume", chartDate, data.GetVol() / 1000d);

                                closing = last;
                                histStockChart.ShowLastTick(stock + ".close", last);

                                histStockChart.RecalculateIndicators();
                                histStockChart.Update();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The index version of the stock InsertData: the symbol comes from GetIndex, volume from
        /// GetVolume, and it runs only in Indice mode. It has the same weekend, bTodayDataExist and
        /// ToDate checks.
        /// </summary>
        private void InsertData(SectorIndexRespond data)
        {
            try
            {
                var dayOfWeek = DateTime.Now.DayOfWeek;
                if (dayOfWeek == DayOfWeek.Saturday || dayOfWeek == DayOfWeek.Sunday)
                    return;

                if (bTodayDataExist)
                    return;

                if (data != null)
                {
                    if (data.GetIndex() == histStock2Requester.Stock)
                    {
                        if (currentType == CurrentType.Indice)
                        {
                            string stock = data.GetIndex();
                            NumberFormatInfo nn = CultureInfo.InvariantCulture.NumberFormat;
                            DateTime dtm = DateTime.Today.Date;
                            if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                            {
                                double chartDate = histStockChart.ToJulianDate(dtm.Year, dtm.Month, dtm.Day, dtm.Hour, dtm.Minute, dtm.Second);
                                var open = data.GetOpen() != 0 ? data.GetOpen() : data.GetPrev();
                                var high = data.GetHigh() != 0 ? data.GetHigh() : data.GetPrev();
                                var low = data.GetLow() != 0 ? data.GetLow() : data.GetPrev();
                                var last = data.GetLast() != 0 ? data.GetLast() : data.GetPrev();

                                histStockChart.AppendValue(stock + ".open", chartDate, open);
                                histStockChart.AppendValue(stock + ".high", chartDate, high);
                                histStockChart.AppendValue(stock + ".low", chartDate, low);
                                histStockChart.AppendValue(stock + ".close", chartDate, last);
                                histStockChart.AppendValue(stock + ".volume", chartDate, data.GetVolume() / 1000d);

                                closing = last;
                                histStockChart.ShowLastTick(stock + ".close", last);

                                histStockChart.RecalculateIndicators();
                                histStockChart.Update();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The index version of UpdateData: it edits today's bar in place from an index summary,
        /// using the same prev-close fallback for zero fields.
        /// </summary>
        private void UpdateData(SectorIndexRespond data)
        {
            try
            {
                if (data != null)
                {
                    if (data.GetIndex() == histStock2Requester.Stock)
                    {
                        if (currentType == CurrentType.Indice)
                        {
                            string stock = data.GetIndex();
                            NumberFormatInfo nn = CultureInfo.InvariantCulture.NumberFormat;
                            DateTime dtm = DateTime.Today.Date;

                            if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                            {
                                double chartDate = histStockChart.ToJulianDate(dtm.Year, dtm.Month, dtm.Day, dtm.Hour, dtm.Minute, dtm.Second);
                                var open = data.GetOpen() != 0 ? data.GetOpen() : data.GetPrev();
                                var high = data.GetHigh() != 0 ? data.GetHigh() : data.GetPrev();
                                var low = data.GetLow() != 0 ? data.GetLow() : data.GetPrev();
                                var last = data.GetLast() != 0 ? data.GetLast() : data.GetPrev();

                                histStockChart.EditValue(stock + ".open", chartDate, open);
                                histStockChart.EditValue(stock + ".high", chartDate, high);
                                histStockChart.EditValue(stock + ".low", chartDate, low);
                                histStockChart.EditValue(stock + ".close", chartDate, last);
                                histStockChart.EditValue(stock + ".volume", chartDate, data.GetVolume() / 1000d);

                                closing = last;
                                histStockChart.ShowLastTick(stock + ".close", last);

                                histStockChart.RecalculateIndicators();
                                histStockChart.Update();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Appends one history record with the prev-close fallback. It parses the date with the
        /// date-only pattern, so a record whose date text carries a time part throws; the error is
        /// only logged, and the chart is still redrawn below. Its ToDate check compares against
        /// today rather than against the record's own date.
        /// </summary>
        private void UpdateData(HistStockForChart2Respond data)
        {
            try
            {
                string stock = histStock2Requester.Stock;
                var cultureProvider = CultureInfo.InvariantCulture;
                DateTime date = DateTime.ParseExact(data.GetDate(), "yyyy-MM-dd", cultureProvider);

                if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                {
                    double chartDate = histStockChart.ToJulianDate(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

                    var open = data.GetOpen() != 0 ? data.GetOpen() : data.GetPrev();
                    var high = data.GetHigh() != 0 ? data.GetHigh() : data.GetPrev();
                    var low = data.GetLow() != 0 ? data.GetLow() : data.GetPrev();
                    var last = data.GetLast() != 0 ? data.GetLast() : data.GetPrev();

                    histStockChart.AppendValue(stock + ".open", chartDate, open);
                    histStockChart.AppendValue(stock + ".high", chartDate, high);
                    histStockChart.AppendValue(stock + ".low", chartDate, low);
                    histStockChart.AppendValue(stock + ".close", chartDate, last);
                    histStockChart.AppendValue(stock + ".volume", chartDate, data.GetVolume() / 1000d);

                    // Each counter counts appended bars dated before its cutoff. The counters are
                    // never reset in this method, so repeated calls keep adding to them.
                    if (chartDate < JDate3MonthAgoD)
                    {
                        lastRecord3MonthAgo = lastRecord3MonthAgo + 1;
                    }
                    if (chartDate < JDate6MonthAgoD)
                    {
                        lastRecord6MonthAgo = lastRecord6MonthAgo + 1;
                    }
                    if (chartDate < JDate1YearAgoD)
                    {
                        lastRecord1YearAgo = lastRecord1YearAgo + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            histStockChart.Update();
        }

        /// <summary>
        /// Appends every sorted history record as is, with no prev-close fallback. Records dated
        /// after ToDate are skipped, because ToDate is compared with each record's own yyyyMMdd
        /// text. A date that does not match the pattern with time and one fractional digit ends the
        /// whole loop, and also skips the last-tick step, leaving only a log line.
        /// </summary>
        private void UpdateDataAll(List<HistStockForChart2Respond> list)
        {
            try
            {
                Console.WriteLine("For Chart Start :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                var cultureProvider = CultureInfo.InvariantCulture;
                var stock = histStock2Requester.Stock;
                for (int i = 0; i < list.Count; i++)
                {
                    HistStockForChart2Respond data = list[i];
                    DateTime date = DateTime.ParseExact(data.GetDate(), "yyyy-MM-dd HH:mm:ss.f", cultureProvider);
                    if (string.Compare(histStock2Requester.ToDate, date.ToString("yyyyMMdd")) >= 0)
                    {
                        double chartDate = histStockChart.ToJulianDate(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

                        histStockChart.AppendValue(stock + ".open", chartDate, data.GetOpen());
                        histStockChart.AppendValue(stock + ".high", chartDate, data.GetHigh());
                        histStockChart.AppendValue(stock + ".low", chartDate, data.GetLow());
                        histStockChart.AppendValue(stock + ".close", chartDate, data.GetLast());
                        histStockChart.AppendValue(stock + ".volume", chartDate, data.GetVolume() / 1000d);

                        // The input is in ascending date order, so each counter ends up as the
                        // index of the first bar on or after its cutoff. For example, with 250
                        // bars of which 190 are older than three months, lastRecord3MonthAgo grows
                        // by 190.
                        if (chartDate < JDate3MonthAgoD)
                        {
                            lastRecord3MonthAgo = lastRecord3MonthAgo + 1;
                        }
                        if (chartDate < JDate6MonthAgoD)
                        {
                            lastRecord6MonthAgo = lastRecord6MonthAgo + 1;
                        }
                        if (chartDate < JDate1YearAgoD)
                        {
                            lastRecord1YearAgo = lastRecord1YearAgo + 1;
                        }

                    }
                }
                // Takes the closing price from the last record in the sorted list, whether or not
                // that record passed the ToDate filter. An empty list leaves closing and the last
                // tick unchanged.
                if (list.Count > 0)
                {
                    HistStockForChart2Respond data = (HistStockForChart2Respond)list[(list.Count - 1)];
                    DateTime date = DateTime.ParseExact(data.GetDate(), "yyyy-MM-dd HH:mm:ss.f", cultureProvider);
                    double chartDate = histStockChart.ToJulianDate(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

                    closing = data.GetLast();
                    histStockChart.ShowLastTick(stock + ".close", data.GetLast());
                }
                Console.WriteLine("For Chart Finish :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Appends one index record with the prev-close fallback, under the name taken from
        /// histIndiceRequester.Indice. There is no ToDate check. The cutoff counters grow the same
        /// way as for stock records, and the chart is redrawn even when parsing fails.
        /// </summary>
        private void UpdateDataIndice(HistIndiceForChartRespond data)
        {
            try
            {
                string stock = histIndiceRequester.Indice;
                var cultureProvider = CultureInfo.InvariantCulture;
                DateTime date = DateTime.ParseExact(data.GetDate(), "yyyy-MM-dd", cultureProvider);
                double chartDate = histStockChart.ToJulianDate(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

                var open = data.GetOpen() != 0 ? data.GetOpen() : data.GetPrev();
                var high = data.GetHigh() != 0 ? data.GetHigh() : data.GetPrev();
                var low = data.GetLow() != 0 ? data.GetLow() : data.GetPrev();
                var last = data.GetLast() != 0 ? data.GetLast() : data.GetPrev();

                histStockChart.AppendValue(stock + ".open", chartDate, open);
                histStockChart.AppendValue(stock + ".high", chartDate, high);
                histStockChart.AppendValue(stock + ".low", chartDate, low);
                histStockChart.AppendValue(stock + ".close", chartDate, last);
                histStockChart.AppendValue(stock + ".volume", chartDate, data.GetVolume() / 1000d);

                if (chartDate < JDate3MonthAgoD)
                {
                    lastRecord3MonthAgo = lastRecord3MonthAgo + 1;
                }
                if (chartDate < JDate6MonthAgoD)
                {
                    lastRecord6MonthAgo = lastRecord6MonthAgo + 1;
                }
                if (chartDate < JDate1YearAgoD)
                {
                    lastRecord1YearAgo = lastRecord1YearAgo + 1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            histStockChart.Update();
        }

        /// <summary>
        /// Appends every index record as is. Unlike the stock version, it has no ToDate filter, no
        /// prev-close fallback and no cutoff counters. Values go to series named from
        /// histIndiceRequester.Indice, but the last tick uses histStockChart.Symbol, so the two
        /// names must match for the tick to land on the close series.
        /// </summary>
        private void UpdateDataIndiceAll(List<HistIndiceForChartRespond> list)
        {
            try
            {
                Console.WriteLine("For Chart Start :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                var cultureProvider = CultureInfo.InvariantCulture;
                string stock = histIndiceRequester.Indice;
                for (int i = 0; i < list.Count; i++)
                {
                    HistIndiceForChartRespond data = list[i];
                    DateTime date = DateTime.ParseExact(data.GetDate(), "yyyy-MM-dd", cultureProvider);
                    double chartDate = histStockChart.ToJulianDate(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

                    histStockChart.AppendValue(stock + ".open", chartDate, data.GetOpen());
                    histStockChart.AppendValue(stock + ".high", chartDate, data.GetHigh());
                    histStockChart.AppendValue(stock + ".low", chartDate, data.GetLow());
                    histStockChart.AppendValue(stock + ".close", chartDate, data.GetLast());
                    histStockChart.AppendValue(stock + ".volume", chartDate, data.GetVolume() / 1000d);
                }
                if (list.Count > 0)
                {
                    HistIndiceForChartRespond data = (HistIndiceForChartRespond)list[(list.Count - 1)];
                    DateTime date = DateTime.ParseExact(data.GetDate(), "yyyy-MM-dd", cultureProvider);
                    double chartDate = histStockChart.ToJulianDate(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

                    closing = data.GetLast();
                    histStockChart.ShowLastTick(histStockChart.Symbol + ".close", data.GetLast());
                }
                Console.WriteLine("For Chart Finish :" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Connection events need no action here; OnDisconnected and OnError below are empty as
        /// well.
        /// </summary>
        public void OnConnected(object data, Connectivity.Socket.Management.Event.SocketConnType sockType)
        {

        }

        /// <summary>
        /// Dispatches on the exact runtime type, since GetType is compared with ==, so subclasses
        /// of these response types fall through every branch.
        /// </summary>
        public void OnMessage(object data, Connectivity.Socket.Management.Event.SocketConnType sockType)
        {
            if (data == null) return;

            if (data.GetType() == typeof(HistStockForChart2Respond))
            {
                HistStockForChart2Respond res = (HistStockForChart2Respond)data;

                // Only responses whose reference equals the last request's reference are buffered,
                // so replies to earlier requests are dropped.
                if (res.GetMsgRef().Equals(histStock2Requester.LastMessageRef))
                {
                    lock (lstHistStockForChart)
                    {
                        // The first ten characters hold the date part, for example "yyyy-MM-dd"
                        // out of "yyyy-MM-dd HH:mm:ss.f". A match with the local date sets
                        // bTodayDataExist, which stops InsertData from adding a second bar for
                        // today.
                        string todayDateStr = res.GetDate();
                        if (todayDateStr.Length > 0)
                        {
                            todayDateStr = todayDateStr.Substring(0, 10);
                        }
                        DateTime today = DateTime.Now;
                        string todayDateStr2 = today.ToString("yyyy-MM-dd");
                        if (!string.IsNullOrEmpty(todayDateStr) && todayDateStr == todayDateStr2)
                        {
                            bTodayDataExist = true;
                        }

                        lstHistStockForChart.Add((HistStockForChart2Respond)data);
                    }
                }
            }
            else if (data.GetType() == typeof(HistListIdentityRespond))
            {
                HistListIdentityRespond res = (HistListIdentityRespond)data;

                // Status "1" with the current reference starts the load. BackgroundWorker throws
                // InvalidOperationException if RunWorkerAsync is called while it is still busy, so
                // a second such message during a load raises that exception.
                if (res.GetStatus_list() == "1" && res.GetMsgRef().Equals(histStock2Requester.LastMessageRef))
                {
                    helperBGWorker.RunWorkerAsync();
                    return;
                }
            }
            else if (data.GetType() == typeof(StockSummaryRespond))
            {
                StockSummaryRespond rec = (StockSummaryRespond)data;

                // The first matching summary sends a subscribe request ("s") and is kept in
                // newStockSummaryRespond. Later ones are kept in currentStockSummaryRespond. Both
                // are kept only while ToDate reaches today, so charts of past ranges never store a
                // live summary.
                if (CheckFilter(rec.GetStock(), rec.Getboard(), histStock2Requester.Stock, histStock2Requester.Board))
                {
                    if (!isStockSummarySubscribed)
                    {
                        isStockSummarySubscribed = true;
                        msg = MarketMessageWrapper.GetRequestMsgStockSummary("s", histStock2Requester.Stock, histStock2Requester.Board);
                        MarketInfoConnection.Instance.WriteSocketData(msg);

                        if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                        {
                            newStockSummaryRespond = rec;
                        }
                    }
                    else
                    {
                        if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                        {
                            currentStockSummaryRespond = rec;
                        }
                    }
                }
            }
            else if (data.GetType() == typeof(SectorIndexRespond))
            {
                SectorIndexRespond rec = (SectorIndexRespond)data;

                // Only the COMPOSITE index passes this branch, and the subscription is for
                // COMPOSITE. The new and current fields follow the same first-versus-later rule as
                // for stocks.
                if (CheckFilter(rec.GetIndex(), "", histStock2Requester.Stock, "") && rec.GetIndex() == "COMPOSITE")
                {
                    if (!isIndiceSummarySubscribed)
                    {
                        isIndiceSummarySubscribed = true;
                        msg = MarketMessageWrapper.GetRequestMsgIndexUpdate("s", "COMPOSITE");
                        MarketInfoConnection.Instance.WriteSocketData(msg);

                        if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                        {
                            newIndiceSummaryRespond = rec;
                        }
                    }
                    else
                    {
                        if (string.Compare(histStock2Requester.ToDate, DateTime.Today.Date.ToString("yyyyMMdd")) >= 0)
                        {
                            currentIndiceSummaryRespond = rec;
                        }
                    }
                }
            }
        }

        public void OnDisconnected(object data, Connectivity.Socket.Management.Event.SocketConnType sockType)
        {

        }

        public void OnError(object data, Connectivity.Socket.Management.Event.SocketConnType sockType)
        {

        }

        /// <summary>
        /// DoWork runs on a pool thread, but DelUpdateList sends the work back to the UI thread.
        /// The worker thread waits on Invoke until UpdateList finishes, so the worker stays busy
        /// for the whole load.
        /// </summary>
        private void helperBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DelUpdateList();
        }

        delegate void SetDataSourceDataGridCallback();
        /// <summary>
        /// Invoke is needed because the chart control must be touched from the thread that created
        /// the form. When already on that thread, UpdateList runs directly.
        /// </summary>
        private void DelUpdateList()
        {
            if (this.InvokeRequired)
            {
                SetDataSourceDataGridCallback d = new SetDataSourceDataGridCallback(() =>
                {
                    UpdateList();
                });
                this.Invoke(d);
            }
            else
            {
                UpdateList();
            }
        }

        /// <summary>
        /// Stops the timer, sends an unsubscribe request ("u") matching the current mode, and
        /// removes this form as a Chart socket event listener. The unsubscribe is sent whether or
        /// not a subscription was made earlier.
        /// </summary>
        private void FrmChartHistoricalStock_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Close();
            }
            if (currentType == CurrentType.Stock)
            {
                msg = MarketMessageWrapper.GetRequestMsgStockSummary("u", histStock2Requester.Stock, histStock2Requester.Board);
                MarketInfoConnection.Instance.WriteSocketData(msg);
            }
            else if (currentType == CurrentType.Indice)
            {
                msg = MarketMessageWrapper.GetRequestMsgIndexUpdate("u", "COMPOSITE");
                MarketInfoConnection.Instance.WriteSocketData(msg);
            }
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Chart, this);
        }
    }
}
