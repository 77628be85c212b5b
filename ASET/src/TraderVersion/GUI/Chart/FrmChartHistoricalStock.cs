/*
 * Defines the fields and constructors of a form that charts historical prices for a stock or an
 * index inside an MDI parent window. Both constructors do the same setup: they link the form to
 * its parent, fill the list of index symbols, refresh the symbol combo, create the history
 * requester with a type code, create empty indicator tables and load the toolbar image list from a
 * serialized resource. The fields hold chart state shared with the rest of the partial class,
 * including series names, cached history responses, quick date ranges, summary subscriptions and
 * drawing selection. Two dictionaries turn menu captions into chart price styles and series types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using System.IO;
using Form = System.Windows.Forms.Form;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Utility.QUALEFENComboBox;
using System.Threading;
using DevExpress.Utils;
using Timer = System.Windows.Forms.Timer;
using DevExpress.XtraEditors.Controls;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Code.Message.History.Wrapper;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Message.History.Response;
using TraderVersion.Message.Market.Request.Object;
using TraderVersion.Message.Market.Response.Object;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System.Linq.Expressions;
using System.Data;

using DevExpress.XtraNavBar;


namespace TraderVersion.GUI.Chart
{
    public partial class FrmChartHistoricalStock : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Holds the same parent that is assigned to base.MdiParent, so the rest of the class can
        /// reach it directly.
        /// </summary>
        Form mdiParent = null;

        private HistoricalStockRequester histStockRequester;
        private HistoricalIndicesRequester histIndiceRequester;
        private HistoricalStock2Requester histStock2Requester;

        String m_name = "";
        int panelToUse = -1;
        /// <summary>
        /// A fixed set of four integer codes; readonly stops the reference from being replaced, but
        /// the list contents can still be changed.
        /// </summary>
        private readonly List<int> listIndicatorInMainPanel = new List<int> { 0, 17, 42, 45 };

        private readonly List<string> seriesNameInPanel = new List<string>();
        private readonly List<string> listSeriesName = new List<string>();
        private readonly List<string> listSeriesNameFirstPanel = new List<string>();
        private readonly List<string> listIndicator = new List<string>();

        /// <summary>
        /// Cached history responses for stocks; the next list does the same for indices.
        /// </summary>
        private readonly List<HistStockForChart2Respond> lstHistStockForChart = new List<HistStockForChart2Respond>();
        private readonly List<HistIndiceForChartRespond> lstHistIndiceForChart = new List<HistIndiceForChartRespond>();

        #region Quick Buttons to reset to First Data Displayed
        /// <summary>
        /// Recomputed on every read, at midnight of a date fixed when the form is built, so
        /// histStockChart must already exist. Example: a form built on 31 May gives 28 or 29
        /// February, because AddMonths clamps the day to the end of the shorter month.
        /// </summary>
        private double JDate3MonthAgoD { get { return histStockChart.ToJulianDate(JDate3MonthAgo.Year, JDate3MonthAgo.Month, JDate3MonthAgo.Day, 0, 0, 0); } }
        private DateTime JDate3MonthAgo = DateTime.Now.AddMonths(-3);
        /// <summary>
        /// Starts at 1 and is meant to be set once data is loaded; the same holds for the 6-month
        /// and 1-year counters.
        /// </summary>
        private int lastRecord3MonthAgo = 1;

        private double JDate6MonthAgoD { get { return histStockChart.ToJulianDate(JDate6MonthAgo.Year, JDate6MonthAgo.Month, JDate6MonthAgo.Day, 0, 0, 0); } }
        private DateTime JDate6MonthAgo = DateTime.Now.AddMonths(-6);
        private int lastRecord6MonthAgo = 1;

        private double JDate1YearAgoD { get { return histStockChart.ToJulianDate(JDate1YearAgo.Year, JDate1YearAgo.Month, JDate1YearAgo.Day, 0, 0, 0); } }
        /// <summary>
        /// AddYears(-1) from 29 February gives 28 February of the year before.
        /// </summary>
        private DateTime JDate1YearAgo = DateTime.Now.AddYears(-1);
        private int lastRecord1YearAgo = 1;               
        #endregion

        /// <summary>
        /// One label per series name, so adding the same name twice to the dictionary would throw.
        /// </summary>
        private Dictionary<string, System.Windows.Forms.Label> dictSeriesTitle = new Dictionary<string, System.Windows.Forms.Label>();

        /// <summary>
        /// -1 means no chart record has been handled yet.
        /// </summary>
        private int lastChartRecordMoveEvent = -1;

        private List<KeyValuePair<string, int>> listDrawing = new List<KeyValuePair<string, int>>();
        /// <summary>
        /// Null until a drawing object is chosen; otherwise it pairs the object's name with its
        /// chart object type.
        /// </summary>
        private KeyValuePair<string, STOCKCHARTXLib.ObjectType>? currentObject = null;
        private string focusedSeries = "";

        private List<string> listIndices = new List<string>();
        /// <summary>
        /// Loaded during field initialization, so it is filled before either constructor body runs.
        /// </summary>
        private DataTable dtStock = StockTable.Instance.GetStockDataTable2();

        /// <summary>
        /// A call that passes only the parent form binds here and not to the overload below,
        /// because C# prefers the overload that needs no omitted optional parameter; the type is
        /// always Stock.
        /// </summary>
        public FrmChartHistoricalStock(Form mdiParent)
        {
            this.InitializeComponent();

            this.Icon = SyreFen.Properties.Resources.Icon;
            // Double buffering reduces flicker when the chart area is repainted.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.mdiParent = mdiParent;
            // Setting base.MdiParent makes the form an MDI child of the given window.
            base.MdiParent = mdiParent;

            currentType = CurrentType.Stock;

            // Each constructor fills this list once; it is never cleared first, so filling it a
            // second time would duplicate every entry.
            listIndices.Add("AGRI");
            listIndices.Add("BASIC-IND");
            listIndices.Add("BISNIS-27");
            listIndices.Add("COMPOSITE");
            listIndices.Add("CONSUMER");
            listIndices.Add("DBX");
            listIndices.Add("FINANCE");
            listIndices.Add("ISSI");
            listIndices.Add("INFRASTRUC");
            listIndices.Add("JII");
            listIndices.Add("KOMPAS100");
            listIndices.Add("LQ45");
            listIndices.Add("MBX");
            listIndices.Add("MANUFACTUR");
            listIndices.Add("MINING");
            listIndices.Add("MISC-IND");
            listIndices.Add("PEFINDO25");
            listIndices.Add("PROPERTY");
            listIndices.Add("SRI-KEHATI");
            listIndices.Add("TRADE");

            // Runs only after listIndices and currentType are set.
            RefreshComboStockList();
            // Passes "S" when the type is Stock and "I" for any other type; in this constructor it
            // is always "S".
            histStock2Requester = new HistoricalStock2Requester(currentType == CurrentType.Stock ? "S" : "I");
            // Both tables start empty, with no columns, under the same table name.
            dtIndicatorDefault = new DataTable("Indicator");
            dtIndicator = new DataTable("Indicator");
            SelectedItemName = "";
            SelectedItemType = ObjectType.oNone;
            // Passing components adds the list to the form's container, so it is disposed with the
            // form.
            m_ImgList3 = new ImageList(components);
            // The resource is read as text and base64-decoded; if the resource is missing, the
            // ToString call on null throws.
            byte[] imageBytes = Convert.FromBase64String(SyreFen.Properties.Resources.ResourceManager.GetObject("ImageStream_imageList3").ToString());
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            System.IO.Stream stream = new System.IO.MemoryStream(imageBytes);
            // The using block disposes the memory stream once the streamer has been handed to the
            // image list.
            using (stream)
            {
                ImageListStreamer str = (ImageListStreamer)(bf.Deserialize(stream));
                m_ImgList3.ImageStream = str;
                m_ImgList3.TransparentColor = Color.Transparent;

                // Names are assigned by position from 0 to 10, so the serialized stream is
                // expected to hold at least eleven images in this order.
                m_ImgList3.Images.SetKeyName(0, "Candles.bmp");
                m_ImgList3.Images.SetKeyName(1, "Bars.bmp");
                m_ImgList3.Images.SetKeyName(2, "PointAndFigure.bmp");
                m_ImgList3.Images.SetKeyName(3, "Renko.bmp");
                m_ImgList3.Images.SetKeyName(4, "Kagi.bmp");
                m_ImgList3.Images.SetKeyName(5, "ThreeLineBreak.bmp");
                m_ImgList3.Images.SetKeyName(6, "EquiVolume.bmp");
                m_ImgList3.Images.SetKeyName(7, "EquiVolumeShadow.bmp");
                m_ImgList3.Images.SetKeyName(8, "CandleVolume.bmp");
                m_ImgList3.Images.SetKeyName(9, "Indicator.bmp");
                m_ImgList3.Images.SetKeyName(10, "Bands.bmp");

                // Toolbar items pick their icons from this list by index or key.
                barManager1.Images = m_ImgList3;
            }
        }

        /// <summary>
        /// Same setup as the first constructor, but the caller picks the type, so the requester can
        /// get "I" here.
        /// </summary>
        public FrmChartHistoricalStock(Form mdiParent, CurrentType ct = CurrentType.Stock)
        {
            this.InitializeComponent();

            this.Icon = SyreFen.Properties.Resources.Icon;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.mdiParent = mdiParent;
            base.MdiParent = mdiParent;

            currentType = ct;

            listIndices.Add("AGRI");
            listIndices.Add("BASIC-IND");
            listIndices.Add("BISNIS-27");
            listIndices.Add("COMPOSITE");
            listIndices.Add("CONSUMER");
            listIndices.Add("DBX");
            listIndices.Add("FINANCE");
            listIndices.Add("ISSI");
            listIndices.Add("INFRASTRUC");
            listIndices.Add("JII");
            listIndices.Add("KOMPAS100");
            listIndices.Add("LQ45");
            listIndices.Add("MBX");
            listIndices.Add("MANUFACTUR");
            listIndices.Add("MINING");
            listIndices.Add("MISC-IND");
            listIndices.Add("PEFINDO25");
            listIndices.Add("PROPERTY");
            listIndices.Add("SRI-KEHATI");
            listIndices.Add("TRADE");

            RefreshComboStockList();
            histStock2Requester = new HistoricalStock2Requester(currentType == CurrentType.Stock ? "S" : "I");
            dtIndicatorDefault = new DataTable("Indicator");
            dtIndicator = new DataTable("Indicator");
            SelectedItemName = "";
            SelectedItemType = ObjectType.oNone;
            m_ImgList3 = new ImageList(components);
            byte[] imageBytes = Convert.FromBase64String(SyreFen.Properties.Resources.ResourceManager.GetObject("ImageStream_imageList3").ToString());
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            System.IO.Stream stream = new System.IO.MemoryStream(imageBytes);
            using (stream)
            {
                ImageListStreamer str = (ImageListStreamer)(bf.Deserialize(stream));
                m_ImgList3.ImageStream = str;
                m_ImgList3.TransparentColor = Color.Transparent;

                m_ImgList3.Images.SetKeyName(0, "Candles.bmp");
                m_ImgList3.Images.SetKeyName(1, "Bars.bmp");
                m_ImgList3.Images.SetKeyName(2, "PointAndFigure.bmp");
                m_ImgList3.Images.SetKeyName(3, "Renko.bmp");
                m_ImgList3.Images.SetKeyName(4, "Kagi.bmp");
                m_ImgList3.Images.SetKeyName(5, "ThreeLineBreak.bmp");
                m_ImgList3.Images.SetKeyName(6, "EquiVolume.bmp");
                m_ImgList3.Images.SetKeyName(7, "EquiVolumeShadow.bmp");
                m_ImgList3.Images.SetKeyName(8, "CandleVolume.bmp");
                m_ImgList3.Images.SetKeyName(9, "Indicator.bmp");
                m_ImgList3.Images.SetKeyName(10, "Bands.bmp");

                barManager1.Images = m_ImgList3;
            }
        }

        /// <summary>
        /// Each flag pairs with a current response and a newer one, one set for stocks and one for
        /// indices.
        /// </summary>
        private bool isStockSummarySubscribed = false;
        private StockSummaryRespond currentStockSummaryRespond;
        private StockSummaryRespond newStockSummaryRespond;
        private bool isIndiceSummarySubscribed = false;
        private SectorIndexRespond currentIndiceSummaryRespond;
        private SectorIndexRespond newIndiceSummaryRespond;
        /// <summary>
        /// Fully qualified because the file aliases Timer to the Windows Forms timer; this timer
        /// raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// After construction the name is empty and the type is oNone, meaning nothing is selected.
        /// </summary>
        private String SelectedItemName;
        private ObjectType SelectedItemType;
        private CurrentType currentType;

        private System.Drawing.Point lastPoint;
        private bool bTodayDataExist = false;

        private DataTable dtIndicatorDefault;
        private DataTable dtIndicator;
        private ImageList m_ImgList3;

        private double closing;

        /// <summary>
        /// Lookups use the default string comparer, so a caption must match one of the eight keys
        /// exactly, including case.
        /// </summary>
        private Dictionary<string, STOCKCHARTXLib.PriceStyle> dictPriceStyle = new Dictionary<string, STOCKCHARTXLib.PriceStyle>{
            {"Point & Figure", STOCKCHARTXLib.PriceStyle.psPointNFigure},
            {"Renko", STOCKCHARTXLib.PriceStyle.psRenko},
            {"Kagi", STOCKCHARTXLib.PriceStyle.psKagi},
            {"Three Line Break", STOCKCHARTXLib.PriceStyle.psThreeLineBreak},
            {"EquiVolume",STOCKCHARTXLib.PriceStyle.psEquiVolume},
            {"EquiVolume Shadow",STOCKCHARTXLib.PriceStyle.psEquiVolumeShadow},
            {"Candle Volume",STOCKCHARTXLib.PriceStyle.psColorVolume},
            {"Heikin Ashi",STOCKCHARTXLib.PriceStyle.psHeikinAshi},
        };

        /// <summary>
        /// Holds three captions; any other text is not a key here.
        /// </summary>
        private Dictionary<string, SeriesType> dictSeriesType = new Dictionary<string, SeriesType>{
            { "Line Chart", SeriesType.stLine },
            { "Candle Chart", SeriesType.stCandle },
            { "Bar Chart", SeriesType.stBar }, 
        };

        String msg = "";

    }
}
