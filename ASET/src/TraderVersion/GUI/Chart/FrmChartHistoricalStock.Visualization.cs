/*
 * Builds and restyles a historical stock chart on an AxStockChartX control, handles its date
 * range, and handles image export and key presses. ConfigureChartElements removes every chart
 * element and series, adds a fixed element list back and splits the height between a price area
 * and a volume area. UpdateVisualizationBelow then applies a style routine, restyles the volume
 * series and calls FillSeriesChart, which adds all keyed series from the first price record.
 * FillSeriesChart also stores the indicator result in cls_Counter_All_Indicator_Series, so the
 * overlay and indicator dispatchers only have data after it has run. The series keys are all built
 * from histStockChart.Key plus a suffix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Text;
using SnapFormExtender;
using System.Globalization;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI;

#region additional library
using EvteRio.Windows.iGridLib;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using JalsaNor.Code.Setting;
using JalsaNor.Code.Data;
#endregion

namespace TraderVersion.GUI.Chart
{
    /// <summary>
    /// Value type holding a date string, two prices and an integer header id. All four fields use
    /// the default private access, and the struct declares no constructor or members of its own.
    /// </summary>
    public struct UData
    {
        string Date;
        double Price;
        double PriceHeader;
        int HeaderID;
    }
    public partial class FrmChartHistoricalStock : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        JalsaNor.Code.Utility.HotKey.Runner Hotkey = new JalsaNor.Code.Utility.HotKey.Runner();

        #region VARIABLE DELAKASI

        /// <summary>
        /// Two-entry title arrays, one string per grid column. Grids that use them expect exactly
        /// two columns in this order.
        /// </summary>
        private string[] _StrGrdIndicesColTitle = { "Commands", "Delete" };
        private string[] _StrGrdDefaultColTitle = { "Name", "Value" };
        private string[] _StrGrdDefaultColTitle2 = { "Name", "Value" };
        private string[] _StrGrdDefaultColTitle1 = { "Commands", ""};

        private System.Windows.Forms.Cursor originalCursor = null;
        private int width = -1;
        private string _lastTrend;
        private SeriesTypes lastSeriesInfo;
        private ChartStyle lastChartStyle;
        private ChartStyle lastChartStyleBelow;
        private int lastRightClickX;
        private int lastRightClickY;      
        private int lastSelectedLabelPanel;

        /// <summary>
        /// Starts as null and is not created here, so any code that reads it must check for null
        /// first.
        /// </summary>
        private List<STOCKCHARTXLib.PriceIndicatorsTypes> lPriceIndicatorType = null;

        private TraderVersion.GUI.Chart.ChartFormATSLibrary objChartFormATSLibrary;
        /// <summary>
        /// Set only by the two-argument constructor and stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private DataRow _datarowChartHistory = null;
        /// <summary>
        /// Set_DateWithKnownSymbol returns straight away while this list is null.
        /// </summary>
        private List<ChartOptions> chartOptions;

        private ZoomCalculation zcCalculation = null;
        /// <summary>
        /// Starts false, so no series counts as selected by a left click until the flag is set.
        /// </summary>
        private bool bLastClickSelectSeries = false;
        /// <summary>
        /// Starts true, so the first check of this flag sees the indicator as changed.
        /// </summary>
        private bool bIndicatorCleanChanged = true;
        #endregion

        #region Bench Marker

        /// <summary>
        /// Casts the shared StockHistoricalData to HistoricalChartStockObject and stores the
        /// benchmark range in lRangeNegoBenchMarker, using iMaxChartPange and _iBenchMarkerMode as
        /// inputs. The cast throws InvalidCastException if StockHistoricalData holds a different
        /// type. The chart-filling methods cast the same field to StockHistoricalChart instead.
        /// </summary>
        private void GetRangeNegoBenchMarker()
        {
            lRangeNegoBenchMarker = ((HistoricalChartStockObject)StockHistoricalData).GetRangeNegoBenchMarkerData(iMaxChartPange, _iBenchMarkerMode);
        }

        #endregion Bench Marker

        //ADDED MOVING AVERAGE
        #region Moving Average
        private void ConfigureChartElements(int topHeightInPercent)
        {
            // Edit() is called before the element list changes, and the same call is made in every
            // method here that alters elements or series.
            histStockChart.Edit();
            // Removes elements from the last index down to 0, so each RemoveAt leaves the indices
            // still to be visited unchanged. Removing upward would skip every other element.
            for (int i = histStockChart.Elements.Count - 1; i >= 0; i--)
            {
                histStockChart.Elements.RemoveAt(i);
            }

            // The date, price and volume axes share this one attributes container, so the three
            // axes are set up from the same container object.
            ChartAttributesContainer objChartAttributesContainer = new ChartAttributesContainer();

            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_DATE_AXIS, objChartAttributesContainer);

            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_INDICATORS);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_AXIS, objChartAttributesContainer);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_CHART);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_GRID);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_PLOT);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_AXIS, objChartAttributesContainer);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_GRID);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_LABEL);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_PLOT);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_XRULER);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_XRULER_LABELS);

            // Every series is dropped here along with the elements, so FillSeriesChart or another
            // method that adds series must run afterwards before anything is drawn.
            histStockChart.Series.Clear();
            // The split line comes from ConvertPercentageToLeftOrTop. For a 455-pixel chart at 80
            // percent, 455 * 0.8 - 10 gives 354, so the x ruler and the volume chart start at 354
            // and the price chart fills 0 to 354.
            int intTop = ConvertPercentageToLeftOrTop(topHeightInPercent);
            ChartAttributes objYRulerAttributes = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_XRULER].Attributes;
            objYRulerAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TOP, intTop);
            objYRulerAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_LEFT, 0);

            ChartAttributes objChartAttributes = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_CHART].Attributes;
            objChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TOP, 0);
            objChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_HEIGHT, intTop);

            ChartAttributes objVolumeChartAttributes = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART].Attributes;
            objVolumeChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TOP, intTop);
            // The volume height is the space left under the split plus 15. For a 455-pixel chart
            // split at 354, the height is 455 - 354 + 15 = 116.
            objVolumeChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_HEIGHT, histStockChart.Height - intTop + 15);
        }

        /// <summary>
        /// Runs the style-specific "_Below" routine for chartStyle and then restyles the volume
        /// series. Styles outside the five cases skip the routine but still get the volume, title,
        /// fill and crosshair steps. Ends with FillSeriesChart and SetCrosshairRightAxis, so it
        /// depends on the elements that ConfigureChartElements created.
        /// </summary>
        private void UpdateVisualizationBelow(ChartStyle chartStyle, SeriesTypes typeAttr)
        {
            switch (chartStyle)
            {
                case ChartStyle.Style_HLC:
                    HLCChart_Below(typeAttr);
                    break;
                case ChartStyle.Style_HLC_Mv_Ave:
                    HLCChartMvAve_Below(typeAttr);
                    break;
                case ChartStyle.Style_Line:
                    LineChart_Below(typeAttr);
                    break;
                case ChartStyle.Style_OHLC:
                    OHLCChart_Below(typeAttr);
                    break;
                case ChartStyle.Style_OHLC_Mv_Ave:
                    OHLCChartMvAve_Below(typeAttr);
                    break;
                default:
                    break;
            }

            // The volume series is looked up by the key histStockChart.Key + "Volume" before
            // FillSeriesChart runs. The colour set at the end of this method goes to this same
            // reference.
            histStockChart.Edit();
            //Untuk titile dan volume
            ChartSeries objVolumeSeries = histStockChart.Series[this.histStockChart.Key + "Volume"];
            // Non-line styles reuse the volume series and only change its border. For the line
            // style, the volume series is taken out of the price-indicators element and added
            // again as a fresh bar series under the same key.
            if (chartStyle != ChartStyle.Style_Line)
            {
                // For each attribute, the flag object is read, unhidden, unlocked and marked
                // persistable, and written back before the value itself is set. The same read,
                // change and write-back steps are used for every attribute change in this partial
                // class.
                ChartAttributeAttributes oAttr = (ChartAttributeAttributes)objVolumeSeries.Attributes.get_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH);
                oAttr.Hidden = 0;
                oAttr.Locked = 0;
                oAttr.Persistable = 1;
                objVolumeSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, oAttr);
                objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

                oAttr = (ChartAttributeAttributes)objVolumeSeries.Attributes.get_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_COLOR);
                oAttr.Hidden = 0;
                oAttr.Locked = 0;
                oAttr.Persistable = 1;
                objVolumeSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_COLOR, oAttr);
                objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_COLOR, COLOR_DARK_ORANGE1);

            }
            else
            {
                STOCKCHARTXLib.Chart objPriceIndicators = null;
                ChartSeries objNewChartSeries = null;
                objPriceIndicators = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_INDICATORS];
                // The line style removes the volume key from the price-indicators element. The
                // next lines then add a new bar series under that key with line colour
                // COLOR_DARK_ORANGE and border width 2, instead of width 1 and COLOR_DARK_ORANGE1.
                objPriceIndicators.Remove(this.histStockChart.Key + "Volume");
                objNewChartSeries = this.histStockChart.Series.Add(STOCKCHARTXLib.ChartSeriesTypes.CHART_SERIES_TYPE_BAR_DEPRECATED);
                objNewChartSeries.Overlay = false;
                objNewChartSeries.Key = this.histStockChart.Key + "Volume";
                objNewChartSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_LINE, COLOR_DARK_ORANGE);
                objNewChartSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 2);
                
            }

            // Clears the title text of the volume chart only when that element exists.
            if (this.histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART] != null)
            {
                ChartAttributes oRightAxisAttr = this.histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART].Attributes;
                oRightAxisAttr.SetString(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TITLE_TEXT, "", (int)Hidden.show, (int)Locked.unlock, (int)Persistable.persistable);
            }

            // FillSeriesChart adds the price, volume, moving-average and indicator series. It also
            // sets cls_Counter_All_Indicator_Series, which the overlay and indicator dispatchers
            // read later.
            FillSeriesChart();

            // The colour goes to objVolumeSeries, the reference captured before FillSeriesChart
            // ran, not to any series added by FillSeriesChart.
            ChartAttributeAttributes oAttr1 = (ChartAttributeAttributes)objVolumeSeries.Attributes.get_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_COLOR);
            oAttr1.Hidden = 0;
            oAttr1.Locked = 0;
            oAttr1.Persistable = 1;
            objVolumeSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_COLOR, oAttr1);
            objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_COLOR, COLOR_DARK_ORANGE);

            // This overload alone ends by resetting the volume axis through SetCrosshairRightAxis.
            // The DataRow overload does not call it.
            SetCrosshairRightAxis();
        }

        /// <summary>
        /// Draws the price style chosen in cbePriceStyle over the price area. For any text other
        /// than "Line Chart", it first blanks the first bar of the price series and of the first
        /// two moving-average series.
        /// </summary>
        private void UpdateVisualizationOverlay1(SeriesTypes typeAttr)
        {
            // An empty price-style combo means there is no style to apply, so nothing is changed.
            if (string.IsNullOrEmpty(cbePriceStyle.Text))
                return;
            if (cbePriceStyle.Text != "Line Chart")
            {
                // The price series is found by histStockChart.Symbol, while FillSeriesChart keys
                // its series by histStockChart.Key.
                ChartSeries objPriceSeries = histStockChart.Series[this.histStockChart.Symbol];

                // For open, low and high at index 0, the item colour attribute is hidden, locked
                // and made non-persistable, and the data value is set to 0. Only the first bar is
                // changed.
                ItemSeriesAttributes oAttr = (ItemSeriesAttributes)objPriceSeries.Attributes.get_ItemAttributes(GROUP_ID_PRICE_OPEN, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR);
                oAttr.Hidden = 1;
                oAttr.Locked = 1;
                oAttr.Persistable = 0;
                objPriceSeries.Attributes.set_ItemAttributes(GROUP_ID_PRICE_OPEN, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR, oAttr);
                objPriceSeries.set_DataItemAt(GROUP_ID_PRICE_OPEN, 0, 0);

                oAttr = (ItemSeriesAttributes)objPriceSeries.Attributes.get_ItemAttributes(GROUP_ID_PRICE_LOW, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR);
                oAttr.Hidden = 1;
                oAttr.Locked = 1;
                oAttr.Persistable = 0;
                objPriceSeries.Attributes.set_ItemAttributes(GROUP_ID_PRICE_LOW, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR, oAttr);
                objPriceSeries.set_DataItemAt(GROUP_ID_PRICE_LOW, 0, 0);

                oAttr = (ItemSeriesAttributes)objPriceSeries.Attributes.get_ItemAttributes(GROUP_ID_PRICE_HIGH, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR);
                oAttr.Hidden = 1;
                oAttr.Locked = 1;
                oAttr.Persistable = 0;
                objPriceSeries.Attributes.set_ItemAttributes(GROUP_ID_PRICE_HIGH, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR, oAttr);
                objPriceSeries.set_DataItemAt(GROUP_ID_PRICE_HIGH, 0, 0);

                // Applies the same hide-and-zero step to index 0 of the first and second
                // moving-average series, keyed by Symbol plus the enum name trimmed. The third and
                // fourth averages are not touched.
                ChartSeries objStopLimitSeries = histStockChart.Series[this.histStockChart.Symbol + Additional.MovingAverage_First.ToString().Trim()];

                oAttr = (ItemSeriesAttributes)objStopLimitSeries.Attributes.get_ItemAttributes(GROUP_ID_PRICE_VALUE, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR);
                oAttr.Hidden = 1;
                oAttr.Locked = 1;
                oAttr.Persistable = 0;
                objStopLimitSeries.Attributes.set_ItemAttributes(GROUP_ID_PRICE_VALUE, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR, oAttr);
                objStopLimitSeries.set_DataItemAt(GROUP_ID_PRICE_VALUE, 0, 0);

                objStopLimitSeries = histStockChart.Series[this.histStockChart.Symbol + Additional.MovingAverage_Second.ToString().Trim()];

                oAttr = (ItemSeriesAttributes)objStopLimitSeries.Attributes.get_ItemAttributes(GROUP_ID_PRICE_VALUE, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR);
                oAttr.Hidden = 1;
                oAttr.Locked = 1;
                oAttr.Persistable = 0;
                objStopLimitSeries.Attributes.set_ItemAttributes(GROUP_ID_PRICE_VALUE, 0, ItemSeriesAttributeTypes.CHART_SERIES_ATTR_ITEM_COLOR, oAttr);
                objStopLimitSeries.set_DataItemAt(GROUP_ID_PRICE_VALUE, 0, 0);        


            }

            // Compares against exact, case-sensitive captions. Any other combo text falls to the
            // default branch and changes nothing further.
            switch (cbePriceStyle.Text)
            {
                case "HLC Chart":
                    HLCChart(typeAttr);
                    break;
                case "HLC + Moving Average":
                    HLCChartMvAve(typeAttr);
                    break;
                case "Line Chart":
                    LineChart(typeAttr);
                    break;
                case "OHLC Chart":
                    OHLCChart(typeAttr);
                    break;
                case "OHLC + Moving Average":
                    OHLCChartMvAve(typeAttr);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws the indicator named in sIndicator into the slot named by sOverlay2. sIndicator
        /// must be non-null because ToUpper is called on it. Matching ignores case, so "Adx" and
        /// "ADX" both reach the ADX case.
        /// </summary>
        private void UpdateVisualizationOverlay2()
        {

            switch (sIndicator.ToUpper())
            {
                case "ADX":
                    // Each case splits the matching comma-separated value string from
                    // cls_Counter_All_Indicator_Series. FillSeriesChart must therefore have run
                    // first, or that object will not hold the current strings.
                    string[] arrFill = cls_Counter_All_Indicator_Series._strADX_Value.Split(',');
                    //To check ADX
                    double valueADX_Plus = Double.Parse(((StockHistoricalChart)StockHistoricalData).ADX_Plus);
                    // ADX_Plus and ADX_Minus are parsed with Double.Parse under the current
                    // culture. A non-numeric value or a wrong decimal separator throws
                    // FormatException, which is not caught in this method.
                    double valueADX_Minus = Double.Parse(((StockHistoricalChart)StockHistoricalData).ADX_Minus);
                    UpdateVisualizationADX(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFill, sOverlay2, "ADX", valueADX_Plus, valueADX_Minus);
                    break;
                case "BOLLINGER BANDS":
                    string[] arrFillBollinger = cls_Counter_All_Indicator_Series._strBollinger_Value.Split(',');
                    UpdateVisualizationBollinger(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillBollinger, sOverlay2);
                    break;
                // The "PARABOLIC" case passes the MFI value string to
                // UpdateVisualizationParabolic.
                case "PARABOLIC":
                    string[] arrFillMFI = cls_Counter_All_Indicator_Series._strMFI_Value.Split(',');
                    UpdateVisualizationParabolic(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillMFI, sOverlay2);
                    break;
                case "VSTOP":
                    string[] arrVStop = cls_Counter_All_Indicator_Series._strVSTOP_Value.Split(',');
                    UpdateVisualizationVStop(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrVStop, sOverlay2);
                    break;
                default:
                    break;
            }
         
        }

        /// <summary>
        /// Works like UpdateVisualizationOverlay2 but uses sIndicator1 as both the selector and the
        /// slot name. It returns first when the price-style combo is empty.
        /// </summary>
        private void UpdateVisualizationIndicator1()
        {
            if (string.IsNullOrEmpty(cbePriceStyle.Text))
                return;
            switch (sIndicator1.ToUpper())
            {
                case "ADX":
                    string[] arrFill = cls_Counter_All_Indicator_Series._strADX_Value.Split(',');
                    //To check ADX
                    double valueADX_Plus = Double.Parse(((StockHistoricalChart)StockHistoricalData).ADX_Plus);
                    double valueADX_Minus = Double.Parse(((StockHistoricalChart)StockHistoricalData).ADX_Minus);
                    // This call passes an extra true argument that the overlay version leaves out.
                    // The Bollinger call below does the same.
                    UpdateVisualizationADX(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFill, sIndicator1, "ADX", valueADX_Plus, valueADX_Minus, true);
                    break;
                case "BOLLINGER BANDS":
                    string[] arrFillBollinger = cls_Counter_All_Indicator_Series._strBollinger_Value.Split(',');
                    UpdateVisualizationBollinger(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillBollinger, sIndicator1, true);
                    break;
                case "PARABOLIC":
                    string[] arrFillMFI = cls_Counter_All_Indicator_Series._strMFI_Value.Split(',');
                    UpdateVisualizationParabolic(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillMFI, sIndicator1);
                    break;
                case "VSTOP":
                    string[] arrVStop = cls_Counter_All_Indicator_Series._strVSTOP_Value.Split(',');
                    UpdateVisualizationVStop(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrVStop, sIndicator1);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Dispatches sIndicator2 to the Schaff, RVI or Trix routines, matching case-insensitively.
        /// Names outside those three do nothing.
        /// </summary>
        private void UpdateVisualizationIndicator2()
        {
            switch (sIndicator2.ToUpper())
            {
                // Each case splits the value string stored by the last FillSeriesChart run and
                // passes sIndicator2 as the slot name.
                case "SCHAFF":
                    string[] arrFill = cls_Counter_All_Indicator_Series._strSchaff_Value.Split(',');

                    UpdateVisualizationSchaff(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFill, sIndicator2);
                    break;
                case "RVI":
                    string[] arrFillRVI = cls_Counter_All_Indicator_Series._strRVI_Value.Split(',');
                    UpdateVisualizationRVI(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillRVI, sIndicator2);
                    break;
                case "TRIX":
                    string[] arrFillTrix = cls_Counter_All_Indicator_Series._strTrix_Value.Split(',');
                    UpdateVisualizationTrix(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillTrix, sIndicator2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same dispatch as UpdateVisualizationIndicator2, but driven by and drawn into
        /// sIndicator3.
        /// </summary>
        private void UpdateVisualizationIndicator3()
        {
            switch (sIndicator3.ToUpper())
            {
                case "SCHAFF":
                    string[] arrFill = cls_Counter_All_Indicator_Series._strSchaff_Value.Split(',');

                    UpdateVisualizationSchaff(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFill, sIndicator3);
                    break;
                case "RVI":
                    string[] arrFillRVI = cls_Counter_All_Indicator_Series._strRVI_Value.Split(',');
                    UpdateVisualizationRVI(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillRVI, sIndicator3);
                    break;
                case "TRIX":
                    string[] arrFillTrix = cls_Counter_All_Indicator_Series._strTrix_Value.Split(',');
                    UpdateVisualizationTrix(WorkType.HistoricalChart, ChartStyle.Style_OHLC_Mv_Ave, SeriesTypes.Chart_Y1, arrFillTrix, sIndicator3);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Computes the indicator strings and adds every series the other methods look up by key.
        /// Each series gets only the date of the first price record. Besides the OHLC seed for the
        /// price series, no values are written here. The series must already be cleared by
        /// ConfigureChartElements, or keys will be added a second time.
        /// </summary>
        private void FillSeriesChart()
        {
            // Passes four empty lists, so the indicator result depends only on the data already
            // held by StockHistoricalData.
            cls_Counter_All_Indicator_Series = ((StockHistoricalChart)StockHistoricalData).ProccessDataIndicator_Series(
                new List<string>(),
                new List<string>(),
                new List<string>(),
                new List<string>());

            // A value string is copied to its form field only when it is non-empty. An empty
            // result therefore leaves the previous string in place instead of blanking it.
            if (!string.IsNullOrEmpty(cls_Counter_All_Indicator_Series._strADX_Value))
            _strADX_Value = cls_Counter_All_Indicator_Series._strADX_Value;
            if (!string.IsNullOrEmpty(cls_Counter_All_Indicator_Series._strBollinger_Value))
            _strBollinger_Value = cls_Counter_All_Indicator_Series._strBollinger_Value;
            if (!string.IsNullOrEmpty(cls_Counter_All_Indicator_Series._strMFI_Value))
            _strMFI_Value = cls_Counter_All_Indicator_Series._strMFI_Value;
            if (!string.IsNullOrEmpty(cls_Counter_All_Indicator_Series._strRVI_Value))
            _strRVI_Value = cls_Counter_All_Indicator_Series._strRVI_Value;
            if (!string.IsNullOrEmpty(cls_Counter_All_Indicator_Series._strSchaff_Value))
            _strSchaff_Value = cls_Counter_All_Indicator_Series._strSchaff_Value;
            if (!string.IsNullOrEmpty(cls_Counter_All_Indicator_Series._strVSTOP_Value))
            _strVSTOP_Value = cls_Counter_All_Indicator_Series._strVSTOP_Value;
            if (!string.IsNullOrEmpty(cls_Counter_All_Indicator_Series._strTrix_Value))
                _strTrix_Value = cls_Counter_All_Indicator_Series._strTrix_Value;

            string[] arrPriceData;
            DateTime dt;
            // Caches the data's own "today" date on the form.
            this.dTodayDate = ((StockHistoricalChart)StockHistoricalData).TodayHistoricalDate;

            // A non-empty _strPriceDataTest replaces the live candle data. Either way, records are
            // split on '|' and fields on ','.
            if (string.IsNullOrEmpty(_strPriceDataTest))
                arrPriceData = ((StockHistoricalChart)StockHistoricalData).CandleChartDataSet.Split('|');
            else arrPriceData = _strPriceDataTest.Split('|');

            // Builds the timestamp from field 1 (yyyyMMdd) and field 0 (HHmm) of the first record,
            // joined by a space. A first record with field 0 "0930" parses to that day at 09:30.
            // Empty data leaves a single empty record, so the [1] index throws
            // IndexOutOfRangeException. A field of the wrong width throws FormatException.
            dt = DateTime.ParseExact(arrPriceData[0].Split(',')[1] + " " + arrPriceData[0].Split(',')[0], "yyyyMMdd HHmm", DateTimeFormatInfo.InvariantInfo);

            string[] arrPrice = arrPriceData[0].Split(',');
            //-- PUT THE FIRST DATA TO SERIES ON EACH CHART
            if (histStockChart.Key.Equals("chartHisto"))
            {
                // Only a chart whose Key is "chartHisto" gets an OHLC price series. For other
                // keys, the price lookups in the other methods find no series added here.
                ChartSeries objPriceSeries = histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_OHLC);
                objPriceSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
                objPriceSeries.Key = this.histStockChart.Key;
                objPriceSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_COLOR, COLOR_BLUE);
                // Record layout is time, date, high, low, open, last: open comes from field 4 and
                // last from field 5, while high and low come from fields 2 and 3.
                objPriceSeries.set_DataItemAt(GROUP_ID_PRICE_OPEN, 0, double.Parse(arrPrice[4]));
                objPriceSeries.set_DataItemAt(GROUP_ID_PRICE_LAST, 0, double.Parse(arrPrice[5]));
                objPriceSeries.set_DataItemAt(GROUP_ID_PRICE_HIGH, 0, double.Parse(arrPrice[2]));
                objPriceSeries.set_DataItemAt(GROUP_ID_PRICE_LOW, 0, double.Parse(arrPrice[3]));
            }

            //Create Volume Series
            ChartSeries objVolumeSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_BAR_DEPRECATED);
            // The volume series is not an overlay, so it draws in its own panel instead of over
            // the prices. Every series below calls ToLocalTime on an Unspecified DateTime, which
            // .NET treats as UTC. At a UTC+7 offset, 09:30 is therefore stored as 16:30.
            objVolumeSeries.Overlay = false;
            objVolumeSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objVolumeSeries.Key = this.histStockChart.Key + "Volume";

            objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);
            objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_COLOR, COLOR_DARK_ORANGE1);

            // The first three moving-average lines are overlays on the price panel. Each is keyed
            // by Key plus the trimmed enum name, and UpdateVisualizationOverlay1 rebuilds the same
            // key from Symbol.
            ChartSeries objMVAFirstSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objMVAFirstSeries.Overlay = true;
            objMVAFirstSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objMVAFirstSeries.Key = this.histStockChart.Key + Additional.MovingAverage_First.ToString().Trim();
            objMVAFirstSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objMVASecondSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objMVASecondSeries.Overlay = true;
            objMVASecondSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objMVASecondSeries.Key = this.histStockChart.Key + Additional.MovingAverage_Second.ToString().Trim();
            objMVASecondSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objMVAThirdSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objMVAThirdSeries.Overlay = true;
            objMVAThirdSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objMVAThirdSeries.Key = this.histStockChart.Key + Additional.MovingAverage_Third.ToString().Trim();
            objMVAThirdSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            // The fourth moving average is added only for non-daily charts. Looking up that key on
            // a daily chart finds no series from this method.
            if (!((StockHistoricalChart)StockHistoricalData).IsDailyChart)
            {
                ChartSeries objMVAFourthSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
                objMVAFourthSeries.Overlay = true;
                objMVAFourthSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
                objMVAFourthSeries.Key = this.histStockChart.Key + Additional.MovingAverage_Fourth.ToString().Trim();
                objMVAFourthSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);
            }

            // The indicator series that follow are all non-overlay lines. Their key suffixes (ADX,
            // ADX+, ADX-, Bollinger_Bull, Bollinger_Bear, MFI, RVI, VSTOP, Schaff_Trigger,
            // Schaff_Col, Schaff_Histo, RVI_Deluxe, RVI_Signal, RVI_TRIX, RVI_barTRIX) must match
            // the keys the drawing routines use.
            ChartSeries objADXSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objADXSeries.Overlay = false;
            objADXSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objADXSeries.Key = this.histStockChart.Key + "ADX";
            objADXSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objADX_PlusSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objADX_PlusSeries.Overlay = false;
            objADX_PlusSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objADX_PlusSeries.Key = this.histStockChart.Key + "ADX+";
            objADX_PlusSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objADX_MinusSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objADX_MinusSeries.Overlay = false;
            objADX_MinusSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objADX_MinusSeries.Key = this.histStockChart.Key + "ADX-";
            objADX_MinusSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objBullSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objBullSeries.Overlay = false;
            objBullSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objBullSeries.Key = this.histStockChart.Key + "Bollinger_Bull";
            objBullSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objBearSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objBearSeries.Overlay = false;
            objBearSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objBearSeries.Key = this.histStockChart.Key + "Bollinger_Bear";
            objBearSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objMFISeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objMFISeries.Overlay = false;
            objMFISeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objMFISeries.Key = this.histStockChart.Key + "MFI";
            objMFISeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objRVISeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objRVISeries.Overlay = false;
            objRVISeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objRVISeries.Key = this.histStockChart.Key + "RVI";
            objRVISeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objVSTOPSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objVSTOPSeries.Overlay = false;
            objVSTOPSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objVSTOPSeries.Key = this.histStockChart.Key + "VSTOP";
            objVSTOPSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objTriggerSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objTriggerSeries.Overlay = false;
            objTriggerSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objTriggerSeries.Key = this.histStockChart.Key + "Schaff_Trigger";
            objTriggerSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objColSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objColSeries.Overlay = false;
            objColSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objColSeries.Key = this.histStockChart.Key + "Schaff_Col";
            objColSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objHistoSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objHistoSeries.Overlay = false;
            objHistoSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objHistoSeries.Key = this.histStockChart.Key + "Schaff_Histo";
            objHistoSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objDeluxeSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objDeluxeSeries.Overlay = false;
            objDeluxeSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objDeluxeSeries.Key = this.histStockChart.Key + "RVI_Deluxe";
            objDeluxeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objSignalSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objSignalSeries.Overlay = false;
            objSignalSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objSignalSeries.Key = this.histStockChart.Key + "RVI_Signal";
            objSignalSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objTrixSeries= this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objTrixSeries.Overlay = false;
            objTrixSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objTrixSeries.Key = this.histStockChart.Key + "RVI_TRIX";
            objTrixSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

            ChartSeries objBarTrixSeries = this.histStockChart.Series.Add(ChartSeriesTypes.CHART_SERIES_TYPE_LINE);
            objBarTrixSeries.Overlay = false;
            objBarTrixSeries.set_DataItem(GROUP_ID_DATE, dt.ToLocalTime());
            objBarTrixSeries.Key = this.histStockChart.Key + "RVI_barTRIX";
            objBarTrixSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);
        }

        /// <summary>
        /// Same flow as the two-argument UpdateVisualizationBelow, with three differences. It also
        /// sets the volume axis title and height, it does not call SetCrosshairRightAxis, and
        /// datarowCurrent is not read in the body.
        /// </summary>
        private void UpdateVisualizationBelow(ChartStyle chartStyle, SeriesTypes typeAttr, DataRow datarowCurrent)
        {
            switch (chartStyle)
            {
                case ChartStyle.Style_HLC:
                    HLCChart_Below(typeAttr);
                    break;
                case ChartStyle.Style_HLC_Mv_Ave:
                    HLCChartMvAve_Below(typeAttr);
                    break;
                case ChartStyle.Style_Line:
                    LineChart_Below(typeAttr);
                    break;
                case ChartStyle.Style_OHLC:
                    OHLCChart_Below(typeAttr);
                    break;
                case ChartStyle.Style_OHLC_Mv_Ave:
                    OHLCChartMvAve_Below(typeAttr);
                    break;
                default:
                    break;
            }

            // As in the other overload, the volume series reference is taken before
            // FillSeriesChart, and the closing colour change goes to that reference.
            histStockChart.Edit();
            //Untuk titile dan volume
            ChartSeries objVolumeSeries = histStockChart.Series[this.histStockChart.Key + "Volume"];
            if (chartStyle != ChartStyle.Style_Line)
            {
                ChartAttributeAttributes oAttr = (ChartAttributeAttributes)objVolumeSeries.Attributes.get_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH);
                oAttr.Hidden = 0;
                oAttr.Locked = 0;
                oAttr.Persistable = 1;
                objVolumeSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, oAttr);
                objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 1);

                oAttr = (ChartAttributeAttributes)objVolumeSeries.Attributes.get_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_COLOR);
                oAttr.Hidden = 0;
                oAttr.Locked = 0;
                oAttr.Persistable = 1;
                objVolumeSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_COLOR, oAttr);
                objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_COLOR, COLOR_DARK_ORANGE1);

            }
            else
            {
                STOCKCHARTXLib.Chart objPriceIndicators = null;
                ChartSeries objNewChartSeries = null;
                objPriceIndicators = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_INDICATORS];
                objPriceIndicators.Remove(this.histStockChart.Key + "Volume");
                objNewChartSeries = this.histStockChart.Series.Add(STOCKCHARTXLib.ChartSeriesTypes.CHART_SERIES_TYPE_BAR_DEPRECATED);
                objNewChartSeries.Overlay = false;
                objNewChartSeries.Key = this.histStockChart.Key + "Volume";
                objNewChartSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_LINE, COLOR_DARK_ORANGE);
                objNewChartSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_BAR_BORDER_WIDTH, 2);
                
            }

            // Clears the volume chart title text only when that element exists.
            if (this.histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART] != null)
            {
                ChartAttributes oRightAxisAttr = this.histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART].Attributes;
                oRightAxisAttr.SetString(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TITLE_TEXT, "", (int)Hidden.show, (int)Locked.unlock, (int)Persistable.persistable);
            }

            //TOTAL A DAY
            if (this.histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_AXIS] != null)
            {
                // The title is first set to empty and the height to 150, then the title is set to
                // Key + "Volume", so the last value written is the keyed title.
                ChartAttributes oAxisAttr = this.histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_AXIS].Attributes;
                oAxisAttr.SetString(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TITLE_TEXT, "", (int)Hidden.show, (int)Locked.unlock, (int)Persistable.persistable);
                oAxisAttr.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_HEIGHT, 150);
                oAxisAttr.SetString(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TITLE_TEXT, this.histStockChart.Key + "Volume", (int)Hidden.show, (int)Locked.unlock, (int)Persistable.persistable);
            }
  
            // Create price series

            FillSeriesChart();

            // Unhides and unlocks the colour attribute of the captured volume series, then sets it
            // to COLOR_DARK_ORANGE. This is the same closing step as the other overload.
            ChartAttributeAttributes oAttr1 = (ChartAttributeAttributes)objVolumeSeries.Attributes.get_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_COLOR);
            oAttr1.Hidden = 0;
            oAttr1.Locked = 0;
            oAttr1.Persistable = 1;
            objVolumeSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_COLOR, oAttr1);
            objVolumeSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_COLOR, COLOR_DARK_ORANGE);
        }

        /// <summary>
        /// Rebuilds the same element list as the one-argument version, but places the split at a
        /// fixed 83 percent of the chart height. rowsCount, dataCount, sPeriod and histIndexDate
        /// are not used in the body.
        /// </summary>
        private void ConfigureChartElements(int rowsCount, int dataCount, string sPeriod, int histIndexDate)
        {
            histStockChart.Edit();
            for (int i = histStockChart.Elements.Count - 1; i >= 0; i--)
            {
                histStockChart.Elements.RemoveAt(i);
            }

            ChartAttributesContainer objChartAttributesContainer = new ChartAttributesContainer();

            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_DATE_AXIS, objChartAttributesContainer);

            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_INDICATORS);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_AXIS, objChartAttributesContainer);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_CHART);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_GRID);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_PLOT);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_AXIS, objChartAttributesContainer);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_GRID);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_LABEL);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_PLOT);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_XRULER);
            histStockChart.Elements.Add(ChartElementTypes.CHART_ELEMENT_TYPE_XRULER_LABELS);

            // All series are removed here too, so series must be added again afterwards.
            histStockChart.Series.Clear();

            //Tampilkan yang diinginkan saja atau sesuai settingan old = 17 percent	

            int intTop = (int)(histStockChart.Height * 0.83);

            // The split is height * 0.83 truncated by the int cast. A 455-pixel chart gives
            // 377.65, which becomes 377, so the x ruler sits at 377.
            ChartAttributes objYRulerAttributes = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_XRULER].Attributes;
            objYRulerAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TOP, intTop);
            objYRulerAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_LEFT, 0);

            ChartAttributes objChartAttributes = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_CHART].Attributes;
            objChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TOP, 0);
            objChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_HEIGHT, intTop); 

            ChartAttributes objVolumeChartAttributes = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_CHART].Attributes;
            objVolumeChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TOP, intTop);
            // The volume height is height - (top - 40) + 15. At 455 and 377 that is 455 - 337 + 15
            // = 133, which reaches 40 pixels above the split and past the bottom edge.
            objVolumeChartAttributes.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_HEIGHT, histStockChart.Height - (intTop - 40) + 15);
        }
        #endregion

        #region Constructor
            /// <summary>
            /// 
            /// </summary>
            public FrmChartHistoricalStock()
            {
                // InitializeComponent must run first so the controls and handlers exist. The fixed
                // 905x605 size is set before FormManager fits the form below its MDI parent.
                InitializeComponent();
                this.WindowState = FormWindowState.Normal;
                this.Size = new Size(905, 605);
                Obvetor.Client.UI.Common.FormManager objFormManager = new Obvetor.Client.UI.Common.FormManager();
                objFormManager.MaximizeFormBelowMdiParent(this);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="strFormID"></param>
            public FrmChartHistoricalStock(string strFormID, DataRow dataRowChartHistory) : base()
            {
                // Same set-up as the parameterless constructor. It also stores the form id and the
                // history row that the parameterless path leaves null.
                InitializeComponent();
                this.WindowState = FormWindowState.Normal;
                this.Size = new Size(905, 605);
                Obvetor.Client.UI.Common.FormManager objFormManager = new Obvetor.Client.UI.Common.FormManager();
                objFormManager.MaximizeFormBelowMdiParent(this);

                this.FormID = strFormID;
                this._datarowChartHistory = dataRowChartHistory;
            }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        private void SetDate(int intDays)
        {
            // The DateTimeChanged handlers are detached while the dates are set in code, so these
            // assignments do not trigger a reload. They are attached again at the end.
            this.fromDateEdit.DateTimeChanged -= new System.EventHandler(this.fromDateEdit_DateTimeChanged);
            this.ToDateEdit.DateTimeChanged -= new System.EventHandler(this.ToDateEdit_DateTimeChanged);

            // intDays is added to today's date, so a negative value such as -90 sets the start
            // ninety days back.
            this.ToDateEdit.DateTime = DateTime.Today;
            this.fromDateEdit.DateTime = DateTime.Today.AddDays(intDays);

            // Moves the start date forward one day at a time until isValidDay accepts it, so the
            // start never lands on a day that check rejects. isValidDay must accept some day, or
            // the loop does not end.
            while (!isValidDay(this.fromDateEdit.DateTime))
            {
                this.fromDateEdit.DateTime = this.fromDateEdit.DateTime.AddDays(1);
            }

            // Reattaching after a matching detach leaves one subscription of each handler, the
            // same as before the call.
            this.fromDateEdit.DateTimeChanged += new System.EventHandler(this.fromDateEdit_DateTimeChanged);
            this.ToDateEdit.DateTimeChanged += new System.EventHandler(this.ToDateEdit_DateTimeChanged);
        }

        /// <summary>
        /// Fetches up to 1000 rows for the selected stock and period, and from them derives
        /// iStatus_BasedDataDay and dDateNego20Days. It returns the table, or null if the fetch
        /// fails. An exception after the table is assigned still returns the table, because the
        /// catch only reports the error.
        /// </summary>
        private DataTable StockDetail()
        {
            DataTable additionalData = null;
            try
            {
                string sPeriod = Convert.ToString(cbeTimeGroup.EditValue);

                // The stock code is the display text for the code taken out of the combo's edit
                // value. A null EditValue throws at ToString and is handled by the catch below.
                string StockCode = this.cboStock.Properties.GetDisplayText(Obvetor.Client.UI.Common.CommonUtilityHelper.getStringSubstrOfComboBoxValue(cboStock.EditValue.ToString()));
                string fromDate = fromDateEdit.DateTime.ToString("yyyyMMdd");
                string toDate = ToDateEdit.DateTime.ToString("yyyyMMdd");
                //dsData daripada dsChart, karena data terhapus dan connector hilang.
                ArrayList dsData = new ArrayList();

                // The request uses the dFromDate and dToDate fields, not the fromDate and toDate
                // strings built just above. The first element of the returned list must be a
                // DataSet.
                dsData = ((ITMConnector.ITMCommandController)(this.objITMConnector.getControllerByName("HistStockController"))).GetData(1000, sPeriod, StockCode, dFromDate, dToDate, true, false);
                additionalData = ((DataSet)dsData[0]).Tables[0];

                if (additionalData != null)
                {
                    cbeTimeGroup.Text = sPeriod;
                    DateTime dateLast = Convert.ToDateTime(additionalData.Rows[additionalData.Rows.Count - 1]["Date_"]);
                    DateTime dateStart = Convert.ToDateTime(additionalData.Rows[0]["Date_"]);

                    // Reads the tenth row, so fewer than ten rows throw IndexOutOfRangeException
                    // and end in the catch.
                    DateTime date10_FrstDate = Convert.ToDateTime(additionalData.Rows[9]["Date_"]);
                    TimeSpan ts = date10_FrstDate - dateStart;

                    // The nine gaps between rows 0 and 9 give the average days per row. Rows 13
                    // days apart give 13 / 9 ≈ 1.44 days per row.
                    double averageNegoDays = (double)ts.TotalDays / 9.0;

                    TimeSpan tsSetDate = ToDateEdit.DateTime - fromDateEdit.DateTime;

                    //Perhitungan Starus Ui Terhadap Data
                    TimeSpan tsDataSet = dateLast - dateStart;
                    // Both spans are turned into row counts in units of 150 rows. A 260-day data
                    // span is 260 / 1.44 ≈ 180 rows, which gives 1.2. A 130-day UI span is about
                    // 90 rows, which gives 0.6.
                    double vDataDays = ((double)tsDataSet.TotalDays / averageNegoDays) / 150.0f;
                    double vUiDays = ((double)tsSetDate.TotalDays / averageNegoDays) / 150.0f;

                    // Status 0 when the UI range is the shorter one and above 0.3, status 2 when
                    // the data span is the shorter one and above 0.3, and 1 otherwise. The values
                    // 0.6 and 1.2 give status 0.
                    if (vUiDays < vDataDays && vUiDays > 0.3)
                        iStatus_BasedDataDay = 0;
                    else if (vDataDays < vUiDays && vDataDays > 0.3)
                        iStatus_BasedDataDay = 2;
                    else iStatus_BasedDataDay = 1;

                   // Without braces, the first else belongs to the vDataDays test and the second
                   // to the outer test. When the date was set from code, or the period is "1D",
                   // dDateNego20Days is always dFromDate.
                   if(!bToDateSetFromCode && sPeriod != "1D")
                    if (vDataDays <  1)
                    {
                        // When the data covers less than 150 rows, the start is set 30 days before
                        // the last row and the dates are reset from code.
                        dDateNego20Days = dateLast.AddDays(-30);
                        SetDateFromCode(false
                        );                    
                    }
                    else dDateNego20Days = dFromDate;
                    else dDateNego20Days = dFromDate;
                
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text in a message box and writes it to the
                // market-index chart's trace module. It is not rethrown.
                Obvetor.Client.UI.Common.UIUtilityHelper.ShowMessageBox(((Form)(this.TopLevelControl)), "Error", "Stock Detail is failed." + Environment.NewLine + ex.ToString());
                TraderVersion.GUI.Chart.MarketIndexChart.FrmMarketIndexChart.objTraceModule.write(" Exception when showMessageBox form - " + _MOD_NAME + ": ", ex);
            }

            return additionalData;
        }

        #region Setup Toolbar
        /// <summary>
        /// 
        /// </summary>
        private void ToolBarButton()
        {
            try
            {
                // Attaches the default bar-menu behaviour to both popup menus. A failure is
                // reported in the same way as in StockDetail.
                this.behaviorManager1.Attach(popupMenu1, BarMenuBehavior.DefaultTraits);
                this.behaviorManager1.Attach(popupMenu2, BarMenuBehavior.DefaultTraits);
            }
            catch (Exception ex)
            {
                Obvetor.Client.UI.Common.UIUtilityHelper.ShowMessageBox(((Form)(this.TopLevelControl)), "Error", "Tool Bar Button is failed." + Environment.NewLine + ex.ToString());
                TraderVersion.GUI.Chart.MarketIndexChart.FrmMarketIndexChart.objTraceModule.write(" Exception when showMessageBox form - " + _MOD_NAME + ": ", ex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void UpdateInfoLabel()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Obvetor.Client.UI.Common.UIUtilityHelper.ShowMessageBox(((Form)(this.TopLevelControl)), "Error", "Update Info Label is failed." + Environment.NewLine + ex.ToString());
                TraderVersion.GUI.Chart.MarketIndexChart.FrmMarketIndexChart.objTraceModule.write(" Exception when showMessageBox form - " + _MOD_NAME + ": ", ex);
            }
        }
        #endregion

        #region Chart Format

        private void Set_DateWithKnownSymbol()
        {
            if (this.chartOptions == null)
                return;
        }

        /// <summary>
        /// Fixes the price axis at 60 pixels with labels shown. When the price series keyed "IHSG"
        /// is found, it also turns on frame lines and sets a focus line and a fixed scale band
        /// around a previous value. bIsTotal is not read in the body.
        /// </summary>
        private void SetChartPriceRight(bool bIsTotal, double dPrevious)
        {
            histStockChart.Edit();
            // Axis settings apply only when the price axis element exists. The series block below
            // runs whether or not it does.
            if (histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_AXIS] != null)
            {
                //Add Axes Attributes for Price Axis
                ChartAttributes oAxisAttr = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_AXIS].Attributes;
                oAxisAttr.SetString(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TITLE_TEXT, "", (int)Hidden.show, (int)Locked.unlock, (int)Persistable.persistable);
                oAxisAttr.SetLong(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_WIDTH, 60);
                oAxisAttr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_USE_FIXED_WIDTH, true);
                oAxisAttr.Set(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_DISPLAY_OPTIONS,
                        ChartElementAttributeDisplayOptionsValues.CHART_ELEMENT_ATTR_ENUM_VALUE_SHOW_LABELS);
            }

            STOCKCHARTXLib.Chart objPriceIndicators = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_INDICATORS];
            // The series key is the literal "IHSG", not Key or Symbol, so charts without that
            // series get only the axis changes.
            ChartSeries objPriceSeries = histStockChart.Series["IHSG"];
            
            if (objPriceSeries != null)
            {
                //Enable Focus Line for Price Plot Chart
                double dBottom;
                double dTop;
                    // The band uses the _dPrevious and _dPercent fields and works out to
                    // _dPrevious ± _dPrevious * _dPercent / 100. With 1000 and 5 it spans 950 to
                    // 1050.
                    dBottom = _dPrevious - ((double)_dPrevious * ((100 * _dPercent) / 100) / 100);
                    dTop = _dPrevious + ((double)_dPrevious * ((100 * _dPercent) / 100) / 100);

                // Frame lines are switched on for the price-indicators element, not for the price
                // series.
                ChartAttributeAttributes oFLAttr = (ChartAttributeAttributes)objPriceIndicators.Attributes.get_AttributeAttributes(
                    ChartElementAttributeTypes.CHART_ELEMENT_ATTR_BAR_CHART_FRAME_LINES);

                oFLAttr.Hidden = 0;
                oFLAttr.Locked = 0;
                oFLAttr.Persistable = 1;
                objPriceIndicators.Attributes.set_AttributeAttributes(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_BAR_CHART_FRAME_LINES, oFLAttr);
                objPriceIndicators.Attributes.Set(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_BAR_CHART_FRAME_LINES, true);

                oFLAttr = (ChartAttributeAttributes)objPriceSeries.Attributes.get_AttributeAttributes(
                    ChartSeriesAttributeTypes.CHART_SERIES_ATTR_FOCUSLINE);

                oFLAttr.Hidden = 0;
                oFLAttr.Locked = 0;
                oFLAttr.Persistable = 1;
                objPriceSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_FOCUSLINE, oFLAttr);
                // The focus line uses the dPrevious parameter, while the scale band uses the
                // _dPrevious field. The two can differ.
                objPriceSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_FOCUSLINE, dPrevious);

                oFLAttr = (ChartAttributeAttributes)objPriceSeries.Attributes.get_AttributeAttributes(
                    ChartSeriesAttributeTypes.CHART_SERIES_ATTR_MAX_SCALE_VALUE);

                oFLAttr.Hidden = 0;
                oFLAttr.Locked = 0;
                oFLAttr.Persistable = 1;
                objPriceSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_MAX_SCALE_VALUE, oFLAttr);
                // The maximum scale is set before the minimum, and both use the same
                // unhide-then-set steps.
                objPriceSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_MAX_SCALE_VALUE, dTop);

                oFLAttr = (ChartAttributeAttributes)objPriceSeries.Attributes.get_AttributeAttributes(
                    ChartSeriesAttributeTypes.CHART_SERIES_ATTR_MIN_SCALE_VALUE);

                oFLAttr.Hidden = 0;
                oFLAttr.Locked = 0;
                oFLAttr.Persistable = 1;
                objPriceSeries.Attributes.set_AttributeAttributes(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_MIN_SCALE_VALUE, oFLAttr);
                objPriceSeries.Attributes.Set(ChartSeriesAttributeTypes.CHART_SERIES_ATTR_MIN_SCALE_VALUE,
                    dBottom
                    );
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetCrosshairRightAxis()
        {
            // Clears the volume axis title, sets its display options to a one-character "+" value,
            // and fixes its width at 60 pixels, the same width SetChartPriceRight gives the price
            // axis.
            ChartAttributes oRightAttr = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_AXIS].Attributes;
            oRightAttr.SetString(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_TITLE_TEXT, "", (int)Hidden.show, (int)Locked.unlock, (int)Persistable.persistable);

            oRightAttr.Set(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_DISPLAY_OPTIONS,
                new StringBuilder("+", 1)
                );
            oRightAttr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_USE_FIXED_WIDTH, true);
            oRightAttr.Set(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_WIDTH, 60);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="time"></param>
        private void SetSpacingVolume(string time)
        {
            // Hides the volume axis labels, then sets the tick spacing from the interval caption.
            // "1 Hour" gives 60 and "5 Minute" gives 5. A caption not listed keeps the current
            // spacing, and "1 Month" and "30 Minute" both give 30.
            ChartAttributes attr = histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_VOLUME_AXIS].Attributes;
            attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_DISPLAY_OPTIONS, 
                (int)ChartElementAttributeDisplayOptionsValues.CHART_ELEMENT_ATTR_ENUM_VALUE_HIDE_LABELS);

            switch (time)
            {
                case "1 Day":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 1);
                    break;
                case "1 Month":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 30);
                    break;
                case "1 Week":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 7);
                    break;
                case "15 Minute":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 15);
                    break;
                case "1 Hour":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 60);
                    break;
                case "1 Minute":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 1);
                    break;
                case "30 Minute":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 30);
                    break;
                case "5 Minute":
                    attr.Set(ChartElementAttributeTypes.CHART_ELEMENT_AXIS_ATTR_TICK_SPACING, 5);
                    break;
            }
        }

        #endregion

        #region Helper
        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private Color Get_ColorSeries(ChartSeries item)
        {
            // Returns green when the first bar closes above its open, and red when it closes
            // below. It returns yellow when they are equal or when dimension 1 of data buffer 3 is
            // empty.
            if (item.GetDataItemBuffer(3).GetLength(1) > 0)
            {
                double dDataOpen = Convert.ToDouble(item.GetDataItemAt(GROUP_ID_PRICE_OPEN, 0));
                double dDataLast = Convert.ToDouble(item.GetDataItemAt(GROUP_ID_PRICE_LAST, 0));
                if (dDataLast > dDataOpen) return Color.Green;
                else if (dDataLast < dDataOpen) return Color.Red;
            }

            return Color.Yellow;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool IsSeriesHasAlert(ChartSeries item)
        {
            // A series counts as having an alert when the first dimension of its data buffer 0
            // holds at least one entry.
            return item.GetDataItemBuffer(0).GetLength(0) > 0;
        }

        /// <summary>
        /// Convert Percetage To Left Or Top
        /// </summary>
        /// <param name="percentage"></param>
        /// <returns></returns>
        private int ConvertPercentageToLeftOrTop(int percentage)
        {
            // Dividing by 100.0 keeps the ratio fractional, since 80 / 100 as integers would give
            // 0. Convert.ToInt32 rounds to the nearest integer, with ties to even, after
            // subtracting 10. For a height of 457 at 80 percent, 365.6 - 10 = 355.6 becomes 356.
            int intLeftOrTop = Convert.ToInt32(histStockChart.Height * (percentage / 100.0) - 10);
            return intLeftOrTop;
        }

        #endregion

        #region Features
        #region Export Image
        /// <summary>
        /// Export image.
        /// </summary>
        /// <param name="strFilename"></param>
        private void ExportToImage(string strFilename)
        {
            // Chooses an image format from the save dialog and writes the chart to the chosen
            // file. strFilename is not read. Any exception ends the export silently through the
            // empty catch.
            try
            {
                // The filter holds five description and pattern pairs, so splitting it on '|'
                // gives ten entries, with each pattern at an odd index.
                saveFileDialog1.Filter = "Bitmap files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg|PNG files (*.png)|*.png|Emf Files (*.emf)|*.emf|Wmf Files (*.wmf)|*.wmf";
                string exportTitle = saveFileDialog1.FileName;

                saveFileDialog1.FileName = " ";

                // The current file name is split on '.', and the piece after the first dot becomes
                // the extension compared below.
                string[] splitStk = exportTitle.Split('.');
                string[] splitExt = saveFileDialog1.Filter.Split('|');

                if (splitStk != null)
                    if (splitStk.Length > 1)
                        for (int i = 0; i < splitExt.Length; i++)
                        {
                            int extHit = 0;

                            // The comparison is an exact string match with each filter entry. On a
                            // hit, i - 1 picks a clipboard copy in BMP, JPEG or PNG, and the loop
                            // stops.
                            string ext = "." + splitStk[1];
                            if (splitExt[i] == ext) extHit = 1;

                            if (extHit == 1)
                            {
                                switch (i - 1)
                                {
                                    case -1:
                                        break;

                                    case 0:
                                        histStockChart.ExportImageToClipboard(PictureType.CHART_PICTURE_TYPE_BMP);
                                        break;

                                    case 1:
                                        histStockChart.ExportImageToClipboard(PictureType.CHART_PICTURE_TYPE_JPEG);
                                        break;

                                    case 2:
                                        histStockChart.ExportImageToClipboard(PictureType.CHART_PICTURE_TYPE_PNG);
                                        break;
                                }

                                break;
                            }
                        }

                // The file is written only when the dialog returns OK.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    histStockChart.Edit();

                    // Applies a scale inset of -30, -35, -30, -30 to the price chart before the
                    // image is written, so the export uses that inset.
                    histStockChart.Elements[ChartElementTypes.CHART_ELEMENT_TYPE_PRICE_CHART].Attributes.
                            SetRECT(ChartElementAttributeTypes.CHART_ELEMENT_ATTR_SCALE_INSET, -30, -35, -30, -30);

                    // FilterIndex is 1-based, so subtracting 1 gives BMP, JPEG, PNG, EMF+ and WMF
                    // in filter order. The file written is the name the user chose in the dialog.
                    switch (saveFileDialog1.FilterIndex - 1)
                    {
                        case -1:
                            break;

                        case 0:
                            histStockChart.ExportImage(saveFileDialog1.FileName, PictureType.CHART_PICTURE_TYPE_BMP);
                            break;

                        case 1:
                            histStockChart.ExportImage(saveFileDialog1.FileName, PictureType.CHART_PICTURE_TYPE_JPEG);
                            break;

                        case 2:
                            histStockChart.ExportImage(saveFileDialog1.FileName, PictureType.CHART_PICTURE_TYPE_PNG);
                            break;

                        case 3:
                            histStockChart.ExportImage(saveFileDialog1.FileName, PictureType.CHART_PICTURE_TYPE_EMFPLUS);
                            break;

                        case 4:
                            histStockChart.ExportImage(saveFileDialog1.FileName, PictureType.CHART_PICTURE_TYPE_WMF);
                            break;
                    }

                    // After writing, the file name is reset to a single space and the dialog is
                    // shown again. Its result is not read.
                    saveFileDialog1.FileName = " ";
                    saveFileDialog1.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }
        #endregion

        #region Chart Event
        /// <summary>
        /// Handles keys released on the chart. One numeric key code opens the crosshair. The
        /// letters X and Z and the combination ZD reset the dates or reload data. Afterwards, any
        /// pending mouse-wheel flag is cleared, and the view range is reset if the flag was set.
        /// </summary>
        private void histStockChart_OnKeyUp(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_OnKeyUpEvent e)
        {
            // Index 3 selects the attribute set of the Symbol-keyed series that is read below. It
            // is used only as a non-null check before resetting the view range.
            int intTraceBar = 3;

            ChartSeries objChartSeries;
            ChartAttributes objAttributes;

                objChartSeries = histStockChart.Series[this.histStockChart.Symbol];

                objAttributes = objChartSeries.Attributes[intTraceBar];

            // Both switch statements are evaluated, so one key code can trigger the crosshair and
            // also match a letter case.
            switch (e.keyCode)
            {
                case 93: ShowCrosshair();
                    break;
            }

            // Key_Alphabetic turns the key code into a string. X resets the dates from code, Z
            // does the same with a second true argument, and ZD writes a trace line and then calls
            // RetrieveHistStockChart with -1.
            switch (JalsaNor.Code.Utility.KeyUp.Key_Alphabetic(e.keyCode))
            {
                case "X": SetDateFromCode(false);
                    break;

                case "Z": SetDateFromCode(false, true);
                    break;

                case "ZD": this.objITMConnector.Trace.write(this.GetType().Name + ".writeLog", "Get-New-Data");
                    RetrieveHistStockChart(-1);
                    break;
            }

            // The view range is reset only when a mouse-wheel change is pending and the attribute
            // lookup returned a value. The cast requires StockHistoricalData to be a
            // StockHistoricalChart.
            if (bIsByMouseWheel && objAttributes != null) ((StockHistoricalChart)StockHistoricalData).ResetDataViewRange(true);
            // The flag is cleared on every key-up, so a pending wheel change leads to at most one
            // reset.
            bIsByMouseWheel = false;
        }
        #endregion
        #endregion
    }
}
