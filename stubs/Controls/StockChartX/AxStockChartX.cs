// Stand-in for the StockChartX ActiveX chart control (AxSTOCKCHARTXLib.AxStockChartX) and its event arguments.
// A plain control that keeps its series by name (values per record with Julian dates), computes the indicators
// the chart form offers (moving averages, Parabolic SAR, MACD, Bollinger bands, envelope, stochastic), keeps
// trend lines, line studies and symbols, draws the visible records in stacked panels (prices in the chosen price
// style, lines, histograms) and raises the mouse, key, item, series and trend-line events the chart form handles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public delegate void _DStockChartXEvents_EnumSeriesEventHandler(object sender, _DStockChartXEvents_EnumSeriesEvent e);
    public delegate void _DStockChartXEvents_ItemLeftClickEventHandler(object sender, _DStockChartXEvents_ItemLeftClickEvent e);
    public delegate void _DStockChartXEvents_ItemRightClickEventHandler(object sender, _DStockChartXEvents_ItemRightClickEvent e);
    public delegate void _DStockChartXEvents_MouseMoveEventHandler(object sender, _DStockChartXEvents_MouseMoveEvent e);
    public delegate void _DStockChartXEvents_OnKeyUpEventHandler(object sender, _DStockChartXEvents_OnKeyUpEvent e);
    public delegate void _DStockChartXEvents_PaintEventHandler(object sender, _DStockChartXEvents_PaintEvent e);
    public delegate void _DStockChartXEvents_TrendLinePenetrationEventHandler(object sender, _DStockChartXEvents_TrendLinePenetrationEvent e);

    public class _DStockChartXEvents_EnumSeriesEvent
    {
        public string name;
        public int panel;
    }

    public class _DStockChartXEvents_ItemLeftClickEvent
    {
        public string name;
        public ObjectType objectType;
    }

    public class _DStockChartXEvents_ItemRightClickEvent
    {
    }

    public class _DStockChartXEvents_MouseMoveEvent
    {
        public int x;
        public int y;
        public int record;
    }

    public class _DStockChartXEvents_OnKeyUpEvent
    {
        public int keyCode;
        public int nChar;
    }

    public class _DStockChartXEvents_PaintEvent
    {
    }

    public class _DStockChartXEvents_SelectSeriesEvent
    {
        public string name;
    }

    public class _DStockChartXEvents_TrendLinePenetrationEvent
    {
        public string trendLineName;
        public int direction;
    }

    /// <summary>A stock chart. Records are numbered from 1; a missing value reads as 0.</summary>
    public class AxStockChartX : Control, ISupportInitialize
    {
        private const int AxisWidth = 60;
        private const int DateAxisHeight = 20;
        private const double JulianOffset = 2415018.5;

        private readonly List<ValueSeries> series = new List<ValueSeries>();
        private readonly List<Study> indicators = new List<Study>();
        private readonly List<ChartObject> drawings = new List<ChartObject>();
        private readonly Dictionary<string, double> lastTicks = new Dictionary<string, double>();
        private readonly Dictionary<int, double[]> fixedScales = new Dictionary<int, double[]>();
        private int panelCount;
        private int firstVisible = 1;
        private int lastVisible;
        private Point mouse = new Point(-1, -1);
        private Point dragStart = new Point(-1, -1);
        private StudyType? pendingStudy;
        private string pendingKey;
        private bool pendingZoom;

        public AxStockChartX()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            this.ChartBackColor = Color.Black;
            this.ChartForeColor = Color.White;
            this.Gridcolor = Color.DimGray;
            this.UpColor = Color.Lime;
            this.DownColor = Color.Red;
            this.ScalePrecision = 2;
            this.Symbol = "";
            this.SelectedKey = "";
            this.VolumePostfixLetter = "";
            this.KeyUp += this.RaiseKeyUp;
        }

        public event _DStockChartXEvents_EnumSeriesEventHandler EnumSeriesEvent;
        public event _DStockChartXEvents_ItemLeftClickEventHandler ItemLeftClick;
        public event _DStockChartXEvents_ItemRightClickEventHandler ItemRightClick;
        public event _DStockChartXEvents_MouseMoveEventHandler MouseMoveEvent;
        public event _DStockChartXEvents_OnKeyUpEventHandler OnKeyUp;
        public event EventHandler OnRButtonDown;
        public event _DStockChartXEvents_PaintEventHandler PaintEvent;
        public event _DStockChartXEvents_TrendLinePenetrationEventHandler TrendLinePenetration;

        #region Properties

        public Color ChartBackColor { get; set; }
        public Color ChartForeColor { get; set; }
        public Color Gridcolor { get; set; }
        public Color UpColor { get; set; }
        public Color DownColor { get; set; }
        public bool CrossHairs { get; set; }
        public bool DisplayTitles { get; set; }
        public bool DisplayTitleBorder { get; set; }
        public bool ThreeDStyle { get; set; }
        public int RightDrawingSpacePixels { get; set; }
        public int ScalePrecision { get; set; }
        public PriceStyle PriceStyle { get; set; }
        public string Symbol { get; set; }
        public string SelectedKey { get; private set; }
        public string VolumePostfixLetter { get; set; }
        public int CurrentPanel { get; private set; }
        /// <summary>
        /// In this stub OcxState is only stored and never read. On an AxHost, the persisted state
        /// set here is loaded into the ActiveX control when that control is created.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public int RecordCount
        {
            get
            {
                int count = 0;
                foreach (ValueSeries s in this.series)
                    count = Math.Max(count, s.Values.Count);
                return count;
            }
        }

        public int FirstVisibleRecord
        {
            get { return Math.Min(this.firstVisible, Math.Max(1, this.LastVisibleRecord)); }
            set { this.firstVisible = Math.Max(1, value); this.Invalidate(); }
        }

        /// <summary>Zero (the start) follows the newest record.</summary>
        public int LastVisibleRecord
        {
            get { return this.lastVisible <= 0 || this.lastVisible > this.RecordCount ? this.RecordCount : this.lastVisible; }
            set { this.lastVisible = value >= this.RecordCount ? 0 : Math.Max(1, value); this.Invalidate(); }
        }

        public int VisibleRecordCount
        {
            get { return Math.Max(0, this.LastVisibleRecord - this.FirstVisibleRecord + 1); }
        }

        #endregion

        #region Series and values

        public int AddChartPanel()
        {
            return this.panelCount++;
        }

        public void AddSeries(string name, SeriesType type, int panel)
        {
            if (this.Find(name) == null)
                this.series.Add(new ValueSeries(name, type, panel, this.ChartForeColor));
        }

        /// <summary>Takes every series, indicator, drawn object and panel off the chart; the next panel is 0 again.</summary>
        public void RemoveAllSeries()
        {
            this.series.Clear();
            this.indicators.Clear();
            this.drawings.Clear();
            this.lastTicks.Clear();
            this.fixedScales.Clear();
            this.panelCount = 0;
            this.firstVisible = 1;
            this.lastVisible = 0;
            this.SelectedKey = "";
            this.Invalidate();
        }

        public void RemoveSeries(string name)
        {
            Study study = this.indicators.Find(i => i.Name == name || i.Outputs.Contains(name));
            if (study != null)
            {
                this.indicators.Remove(study);
                this.series.RemoveAll(s => study.Outputs.Contains(s.Name));
            }
            this.series.RemoveAll(s => s.Name == name);
            if (this.SelectedKey == name)
                this.SelectedKey = "";
            this.Invalidate();
        }

        public int GetPanelBySeriesName(string name)
        {
            ValueSeries found = this.Find(name);
            if (found != null)
                return found.Panel;
            Study study = this.indicators.Find(i => i.Name == name);
            return study != null ? study.Panel : -1;
        }

        public void EnumSeries()
        {
            foreach (ValueSeries s in this.series.ToArray())
            {
                if (this.EnumSeriesEvent != null)
                    this.EnumSeriesEvent(this, new _DStockChartXEvents_EnumSeriesEvent { name = s.Name, panel = s.Panel });
            }
        }

        public void AppendValue(string name, double julianDate, double value)
        {
            ValueSeries s = this.Find(name);
            if (s == null)
                return;
            s.Dates.Add(julianDate);
            s.Values.Add(value);
        }

        /// <summary>Changes the value of the record with this date; a date the series lacks changes nothing.</summary>
        public void EditValue(string name, double julianDate, double value)
        {
            ValueSeries s = this.Find(name);
            int index = s == null ? -1 : s.Dates.LastIndexOf(julianDate);
            if (index >= 0)
                s.Values[index] = value;
        }

        public double GetValue(string name, int record)
        {
            ValueSeries s = this.Find(name);
            return s != null ? s.ValueAt(record) : 0;
        }

        public double GetJDate(string name, int record)
        {
            ValueSeries s = this.Find(name);
            return s != null && record >= 1 && record <= s.Dates.Count ? s.Dates[record - 1] : 0;
        }

        public double GetMaxValue(string name)
        {
            return this.Extreme(name, true);
        }

        public double GetMinValue(string name)
        {
            return this.Extreme(name, false);
        }

        public int get_SeriesColor(string name)
        {
            ValueSeries s = this.Find(name);
            return s != null ? ColorTranslator.ToOle(s.Color) : 0;
        }

        /// <summary>The colour comes as an OLE (BGR) value.</summary>
        public void set_SeriesColor(string name, int oleColor)
        {
            ValueSeries s = this.Find(name);
            if (s != null)
                s.Color = ColorTranslator.FromOle(oleColor & 0xFFFFFF);
        }

        public void set_SeriesVisible(string name, bool visible)
        {
            ValueSeries s = this.Find(name);
            if (s != null)
                s.Visible = visible;
        }

        public void set_SeriesWeight(string name, int weight)
        {
            ValueSeries s = this.Find(name);
            if (s != null)
                s.Weight = Math.Max(1, weight);
        }

        public void ShowLastTick(string name, double value)
        {
            double shown;
            if (this.lastTicks.TryGetValue(name, out shown) && shown == value)
                return;
            this.lastTicks[name] = value;
            this.Invalidate();
        }

        public double ToJulianDate(int year, int month, int day, int hour, int minute, int second)
        {
            return new DateTime(year, month, day, hour, minute, second).ToOADate() + JulianOffset;
        }

        public string FromJulianDate(double julianDate)
        {
            // GetJDate answers 0 for a record without a date; it comes back as the plain number.
            if (julianDate == 0)
                return julianDate.ToString(CultureInfo.CurrentCulture);
            return DateTime.FromOADate(julianDate - JulianOffset).ToString(CultureInfo.CurrentCulture);
        }

        #endregion

        #region Indicators

        public void AddIndicatorSeries(Indicator type, string name, int panel, bool userParams)
        {
            if (this.indicators.Exists(i => i.Name == name))
                return;
            Study study = new Study(type, name, panel);
            this.indicators.Add(study);
            foreach (string output in study.Outputs)
                this.AddSeries(output, output.EndsWith(" Histogram") ? SeriesType.scHistogram : SeriesType.stLine, panel);
        }

        public void set_IndPropStr(string name, short param, string value)
        {
            this.SetParam(name, param, value);
        }

        public void set_IndPropInt(string name, short param, int value)
        {
            this.SetParam(name, param, value);
        }

        public void set_IndPropDbl(string name, short param, double value)
        {
            this.SetParam(name, param, value);
        }

        /// <summary>Computes every indicator from its input series, then checks the trend lines.</summary>
        public void RecalculateIndicators()
        {
            foreach (Study study in this.indicators)
                study.Calculate(this);
            this.CheckPenetration();
            this.Invalidate();
        }

        public new void Update()
        {
            this.RecalculateIndicators();
            base.Update();
        }

        private void SetParam(string name, short param, object value)
        {
            Study study = this.indicators.Find(i => i.Name == name);
            if (study != null)
                study.Params[param] = value;
        }

        #endregion

        #region Drawn objects

        public void DrawTrendLine(int panel, double leftValue, int leftRecord, double rightValue, int rightRecord, string key)
        {
            this.drawings.RemoveAll(d => d.Key == key);
            this.drawings.Add(new ChartObject { Key = key, Panel = panel, Type = ObjectType.stTrendLine, Record1 = leftRecord, Value1 = leftValue, Record2 = rightRecord, Value2 = rightValue });
            this.Invalidate();
        }

        /// <summary>The next drag with the left button draws the study under this key.</summary>
        public void DrawLineStudy(StudyType study, string key)
        {
            this.pendingStudy = study;
            this.pendingKey = key;
            this.Cursor = Cursors.Cross;
        }

        public void AddSymbolObject(int panel, double value, int record, SymbolType type, string key, string text)
        {
            this.drawings.Add(new ChartObject { Key = key, Panel = panel, Type = ObjectType.oNone, Record1 = record, Value1 = value, Symbol = type, Text = text });
            this.Invalidate();
        }

        public void RemoveObject(ObjectType type, string key)
        {
            this.drawings.RemoveAll(d => d.Key == key);
            this.Invalidate();
        }

        #endregion

        #region Scrolling, zoom and scale

        public void ScrollLeft(int records)
        {
            int shift = Math.Min(records, this.FirstVisibleRecord - 1);
            this.SetRange(this.FirstVisibleRecord - shift, this.LastVisibleRecord - shift);
        }

        public void ScrollRight(int records)
        {
            int shift = Math.Min(records, this.RecordCount - this.LastVisibleRecord);
            this.SetRange(this.FirstVisibleRecord + shift, this.LastVisibleRecord + shift);
        }

        public void ZoomIn(int records)
        {
            this.SetRange(Math.Min(this.FirstVisibleRecord + records, this.LastVisibleRecord - 1), this.LastVisibleRecord);
        }

        public void ZoomOut(int records)
        {
            this.SetRange(this.FirstVisibleRecord - records, this.LastVisibleRecord);
        }

        /// <summary>The next drag with the left button picks the records to show.</summary>
        public void ZoomUserDefined()
        {
            this.pendingZoom = true;
            this.Cursor = Cursors.Cross;
        }

        public void SetYScale(int panel, double max, double min)
        {
            this.fixedScales[panel] = new double[] { min, max };
            this.Invalidate();
        }

        public void ResetYScale(int panel)
        {
            this.fixedScales.Remove(panel);
            this.Invalidate();
        }

        private void SetRange(int first, int last)
        {
            this.FirstVisibleRecord = first;
            this.LastVisibleRecord = last;
        }

        #endregion

        #region Export

        /// <summary>Writes the chart as it is drawn to an image file.</summary>
        public void ExportImage(string path, PictureType type)
        {
            using (Bitmap image = new Bitmap(Math.Max(1, this.ClientSize.Width), Math.Max(1, this.ClientSize.Height)))
            {
                using (Graphics g = Graphics.FromImage(image))
                    this.Draw(g);
                image.Save(path, type == PictureType.CHART_PICTURE_TYPE_JPEG ? ImageFormat.Jpeg : type == PictureType.CHART_PICTURE_TYPE_PNG ? ImageFormat.Png : ImageFormat.Bmp);
            }
        }

        #endregion

        #region Mouse and keys

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.mouse = e.Location;
            ChartLayout layout = this.GetLayout();
            this.CurrentPanel = layout.PanelAt(e.Y);
            if (this.MouseMoveEvent != null)
                this.MouseMoveEvent(this, new _DStockChartXEvents_MouseMoveEvent { x = e.X, y = e.Y, record = layout.RecordAt(e.X) });
            if (this.CrossHairs || this.dragStart.X >= 0)
                this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            ChartLayout layout = this.GetLayout();
            this.CurrentPanel = layout.PanelAt(e.Y);
            if (e.Button == MouseButtons.Right)
            {
                if (this.OnRButtonDown != null)
                    this.OnRButtonDown(this, EventArgs.Empty);
                string name;
                ObjectType type;
                if (this.HitTest(layout, e.Location, out name, out type) && this.ItemRightClick != null)
                    this.ItemRightClick(this, new _DStockChartXEvents_ItemRightClickEvent());
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (this.pendingStudy.HasValue || this.pendingZoom)
                {
                    this.dragStart = e.Location;
                    return;
                }
                string name;
                ObjectType type;
                bool hit = this.HitTest(layout, e.Location, out name, out type);
                this.SelectedKey = hit ? name : "";
                if (hit && this.ItemLeftClick != null)
                    this.ItemLeftClick(this, new _DStockChartXEvents_ItemLeftClickEvent { name = name, objectType = type });
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || this.dragStart.X < 0)
                return;
            ChartLayout layout = this.GetLayout();
            int record1 = layout.RecordAt(this.dragStart.X);
            int record2 = layout.RecordAt(e.X);
            if (this.pendingZoom)
            {
                if (record1 != record2)
                    this.SetRange(Math.Min(record1, record2), Math.Max(record1, record2));
            }
            else
            {
                int panel = layout.PanelAt(this.dragStart.Y);
                StudyType study = this.pendingStudy.Value;
                this.drawings.RemoveAll(d => d.Key == this.pendingKey);
                this.drawings.Add(new ChartObject
                {
                    Key = this.pendingKey,
                    Panel = panel,
                    Study = study,
                    Type = study == StudyType.FibonacciArcs ? ObjectType.stFibArcs : study == StudyType.FibonacciFan ? ObjectType.stFibFan : ObjectType.stTrendLine,
                    Record1 = record1,
                    Value1 = layout.ValueAt(panel, this.dragStart.Y),
                    Record2 = record2,
                    Value2 = layout.ValueAt(panel, e.Y)
                });
            }
            this.pendingStudy = null;
            this.pendingZoom = false;
            this.dragStart = new Point(-1, -1);
            this.Cursor = Cursors.Default;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouse = new Point(-1, -1);
            this.Invalidate();
        }

        private void RaiseKeyUp(object sender, KeyEventArgs e)
        {
            if (this.OnKeyUp != null)
                this.OnKeyUp(this, new _DStockChartXEvents_OnKeyUpEvent { keyCode = (int)e.KeyCode, nChar = (int)e.KeyCode });
        }

        /// <summary>Finds the drawn object or the series line within a few pixels of a point.</summary>
        private bool HitTest(ChartLayout layout, Point point, out string name, out ObjectType type)
        {
            foreach (ChartObject d in this.drawings)
            {
                if (d.Type == ObjectType.oNone || !layout.HasPanel(d.Panel))
                    continue;
                PointF a = layout.PointOf(d.Panel, d.Record1, d.Value1);
                PointF b = layout.PointOf(d.Panel, d.Record2, d.Value2);
                if (DistanceToSegment(point, a, b) <= 4)
                {
                    name = d.Key;
                    type = d.Type;
                    return true;
                }
            }
            int record = layout.RecordAt(point.X);
            foreach (ValueSeries s in this.series)
            {
                double value = s.ValueAt(record);
                if (s.Visible && value != 0 && layout.HasPanel(s.Panel) && Math.Abs(layout.PointOf(s.Panel, record, value).Y - point.Y) <= 4)
                {
                    name = s.Name;
                    type = ObjectType.oNone;
                    return true;
                }
            }
            name = "";
            type = ObjectType.oNone;
            return false;
        }

        private static double DistanceToSegment(Point p, PointF a, PointF b)
        {
            double dx = b.X - a.X;
            double dy = b.Y - a.Y;
            double length = dx * dx + dy * dy;
            double t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / length));
            double x = a.X + t * dx - p.X;
            double y = a.Y + t * dy - p.Y;
            return Math.Sqrt(x * x + y * y);
        }

        #endregion

        #region Drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Draw(e.Graphics);
            if (this.PaintEvent != null)
                this.PaintEvent(this, new _DStockChartXEvents_PaintEvent());
        }

        private void Draw(Graphics g)
        {
            g.Clear(this.ChartBackColor);
            ChartLayout layout = this.GetLayout();
            using (Pen grid = new Pen(this.Gridcolor))
            using (Brush text = new SolidBrush(this.ChartForeColor))
            {
                foreach (int panel in layout.Panels)
                    this.DrawPanel(g, layout, panel, grid, text);
                this.DrawDates(g, layout, grid, text);
                if (this.CrossHairs && this.mouse.X >= 0)
                {
                    g.DrawLine(grid, this.mouse.X, 0, this.mouse.X, layout.Bottom);
                    g.DrawLine(grid, 0, this.mouse.Y, layout.Right, this.mouse.Y);
                }
                if (this.dragStart.X >= 0 && this.mouse.X >= 0)
                    g.DrawLine(Pens.Yellow, this.dragStart, this.mouse);
            }
        }

        private void DrawPanel(Graphics g, ChartLayout layout, int panel, Pen grid, Brush text)
        {
            RectangleF area = layout.Area(panel);
            g.DrawRectangle(grid, area.X, area.Y, area.Width, area.Height);
            double[] scale = layout.Scale(panel);
            for (int i = 0; i < 4; i++)
            {
                double value = scale[0] + (scale[1] - scale[0]) * i / 4;
                float y = layout.PointOf(panel, this.FirstVisibleRecord, value).Y;
                g.DrawLine(grid, area.Left, y, area.Right, y);
                g.DrawString(value.ToString("N" + this.ScalePrecision), this.Font, text, area.Right + 2, y - this.Font.Height / 2);
            }

            ValueSeries open = null, high = null, low = null, close = null;
            foreach (ValueSeries s in this.series)
            {
                if (s.Panel != panel)
                    continue;
                if (s.Name.EndsWith(".open")) open = s;
                else if (s.Name.EndsWith(".high")) high = s;
                else if (s.Name.EndsWith(".low")) low = s;
                else if (s.Name.EndsWith(".close")) close = s;
            }
            bool priceBars = open != null && high != null && low != null && close != null && close.Type != SeriesType.stLine;
            if (priceBars)
                this.DrawPrice(g, layout, panel, open, high, low, close);

            float titleX = area.Left + 4;
            foreach (ValueSeries s in this.series)
            {
                if (s.Panel != panel || !s.Visible)
                    continue;
                if (!priceBars || (s != open && s != high && s != low && s != close))
                    this.DrawSeries(g, layout, s);
                if (this.DisplayTitles)
                {
                    using (Brush brush = new SolidBrush(s.Color))
                        g.DrawString(s.Name, this.Font, brush, titleX, area.Top + 2);
                    titleX += g.MeasureString(s.Name, this.Font).Width + 8;
                }
                double tick;
                if (this.lastTicks.TryGetValue(s.Name, out tick))
                {
                    float y = layout.PointOf(panel, this.FirstVisibleRecord, tick).Y;
                    using (Brush brush = new SolidBrush(s.Color))
                        g.DrawString(tick.ToString("N" + this.ScalePrecision), this.Font, brush, area.Right + 2, y - this.Font.Height / 2);
                }
            }
            this.DrawObjects(g, layout, panel, text);
        }

        /// <summary>
        /// Draws the prices in the chart's price style: bars, candles (Heikin-Ashi candles of averaged prices; candle
        /// volume and EquiVolume boxes as wide as their volume, against the widest of the visible records), or the
        /// columns that Renko, Kagi, three line break and point and figure make of the visible closes.
        /// </summary>
        private void DrawPrice(Graphics g, ChartLayout layout, int panel, ValueSeries open, ValueSeries high, ValueSeries low, ValueSeries close)
        {
            PriceStyle style = close.Type == SeriesType.stBar ? PriceStyle.psStandard : this.PriceStyle;
            if (style == PriceStyle.psRenko || style == PriceStyle.psKagi || style == PriceStyle.psThreeLineBreak || style == PriceStyle.psPointNFigure)
            {
                this.DrawReversals(g, layout, panel, close, style);
                return;
            }
            ValueSeries volume = this.Find(this.Symbol + ".volume");
            bool byVolume = volume != null && (style == PriceStyle.psColorVolume || style == PriceStyle.psEquiVolume || style == PriceStyle.psEquiVolumeShadow);
            double most = 0;
            for (int r = this.FirstVisibleRecord; byVolume && r <= this.LastVisibleRecord; r++)
                most = Math.Max(most, volume.ValueAt(r));
            double averagedOpen = double.NaN, averagedClose = double.NaN;
            for (int r = 1; r <= this.LastVisibleRecord; r++)
            {
                double o = open.ValueAt(r), h = high.ValueAt(r), l = low.ValueAt(r), c = close.ValueAt(r);
                if (c == 0)
                    continue;
                if (style == PriceStyle.psHeikinAshi)
                {
                    double averaged = (o + h + l + c) / 4;
                    o = double.IsNaN(averagedOpen) ? (o + c) / 2 : (averagedOpen + averagedClose) / 2;
                    c = averaged;
                    h = Math.Max(h, Math.Max(o, c));
                    l = Math.Min(l, Math.Min(o, c));
                    averagedOpen = o;
                    averagedClose = c;
                }
                if (r < this.FirstVisibleRecord)
                    continue;
                float half = Math.Max(1, layout.BarWidth * (byVolume && most > 0 ? 0.5f * (float)(0.15 + 0.85 * volume.ValueAt(r) / most) : 0.35f));
                PointF top = layout.PointOf(panel, r, h);
                float yLow = layout.PointOf(panel, r, l).Y;
                float yOpen = layout.PointOf(panel, r, o).Y;
                float yClose = layout.PointOf(panel, r, c).Y;
                using (Pen pen = new Pen(c >= o ? this.UpColor : this.DownColor))
                using (Brush brush = new SolidBrush(pen.Color))
                {
                    if (close.Type == SeriesType.stBar)
                    {
                        g.DrawLine(pen, top.X, top.Y, top.X, yLow);
                        g.DrawLine(pen, top.X - half, yOpen, top.X, yOpen);
                        g.DrawLine(pen, top.X, yClose, top.X + half, yClose);
                    }
                    else if (style == PriceStyle.psEquiVolume)
                    {
                        g.FillRectangle(brush, top.X - half, top.Y, half * 2, Math.Max(1, yLow - top.Y));
                    }
                    else if (style == PriceStyle.psEquiVolumeShadow)
                    {
                        g.DrawRectangle(pen, top.X - half, top.Y, half * 2, Math.Max(1, yLow - top.Y));
                        g.FillRectangle(brush, top.X - half, Math.Min(yOpen, yClose), half * 2, Math.Max(1, Math.Abs(yOpen - yClose)));
                    }
                    else
                    {
                        g.DrawLine(pen, top.X, top.Y, top.X, yLow);
                        g.FillRectangle(brush, top.X - half, Math.Min(yOpen, yClose), half * 2, Math.Max(1, Math.Abs(yOpen - yClose)));
                    }
                }
            }
        }

        /// <summary>
        /// Renko bricks, three line break lines, Kagi strokes or point and figure columns (three boxes to reverse)
        /// of the visible closes, a box being a fortieth of their range, spread over the panel's width.
        /// </summary>
        private void DrawReversals(Graphics g, ChartLayout layout, int panel, ValueSeries close, PriceStyle style)
        {
            List<double> closes = new List<double>();
            for (int r = this.FirstVisibleRecord; r <= this.LastVisibleRecord; r++)
            {
                if (close.ValueAt(r) != 0)
                    closes.Add(close.ValueAt(r));
            }
            double box = closes.Count < 2 ? 0 : (closes.Max() - closes.Min()) / 40;
            if (box <= 0)
                return;
            List<double[]> columns = Reversals(closes, box, style);
            float width = (float)layout.Right / Math.Max(1, columns.Count);
            for (int i = 0; i < columns.Count; i++)
            {
                bool up = columns[i][1] > columns[i][0];
                float x = (i + 0.5f) * width;
                float yFrom = layout.PointOf(panel, this.FirstVisibleRecord, columns[i][0]).Y;
                float yTo = layout.PointOf(panel, this.FirstVisibleRecord, columns[i][1]).Y;
                using (Pen pen = new Pen(up ? this.UpColor : this.DownColor, style == PriceStyle.psKagi && up ? 2 : 1))
                using (Brush brush = new SolidBrush(pen.Color))
                {
                    if (style == PriceStyle.psKagi)
                    {
                        g.DrawLine(pen, x, yFrom, x, yTo);
                        if (i > 0)
                            g.DrawLine(pen, x - width, yFrom, x, yFrom);
                    }
                    else if (style == PriceStyle.psPointNFigure)
                    {
                        float step = Math.Abs(layout.PointOf(panel, this.FirstVisibleRecord, box).Y - layout.PointOf(panel, this.FirstVisibleRecord, 0).Y);
                        float half = Math.Min(width, step) * 0.4f;
                        for (double p = Math.Min(columns[i][0], columns[i][1]); p <= Math.Max(columns[i][0], columns[i][1]) + box / 2; p += box)
                        {
                            float y = layout.PointOf(panel, this.FirstVisibleRecord, p).Y;
                            if (up)
                            {
                                g.DrawLine(pen, x - half, y - half, x + half, y + half);
                                g.DrawLine(pen, x - half, y + half, x + half, y - half);
                            }
                            else
                            {
                                g.DrawEllipse(pen, x - half, y - half, half * 2, half * 2);
                            }
                        }
                    }
                    else
                    {
                        g.FillRectangle(brush, x - width * 0.4f, Math.Min(yFrom, yTo), width * 0.8f, Math.Max(1, Math.Abs(yTo - yFrom)));
                    }
                }
            }
        }

        /// <summary>The columns of a reversal style, each from a price to a price (rising when the second is higher).</summary>
        internal static List<double[]> Reversals(List<double> closes, double box, PriceStyle style)
        {
            List<double[]> columns = new List<double[]>();
            double from = closes[0], to = closes[0];
            int direction = 0;
            if (style == PriceStyle.psPointNFigure)
                from = to = Math.Floor(closes[0] / box) * box;
            foreach (double c in closes)
            {
                if (style == PriceStyle.psRenko)
                {
                    // from and to are the low and high of the last brick.
                    for (; c >= to + box; from = to, to += box)
                        columns.Add(new[] { to, to + box });
                    for (; c <= from - box; to = from, from -= box)
                        columns.Add(new[] { from, from - box });
                }
                else if (style == PriceStyle.psThreeLineBreak)
                {
                    double[] last = columns.Count > 0 ? columns[columns.Count - 1] : null;
                    List<double[]> recent = columns.Skip(Math.Max(0, columns.Count - 3)).ToList();
                    if (last == null ? c != closes[0] : last[1] > last[0] ? c > last[1] : c < last[1])
                        columns.Add(new[] { last == null ? closes[0] : last[1], c });
                    else if (last != null && (last[1] > last[0] ? c < recent.Min(l => Math.Min(l[0], l[1])) : c > recent.Max(l => Math.Max(l[0], l[1]))))
                        columns.Add(new[] { last[0], c });
                }
                else if (style == PriceStyle.psKagi)
                {
                    if (direction == 0 ? Math.Abs(c - from) >= box : (c - to) * direction > 0)
                    {
                        direction = direction == 0 ? Math.Sign(c - from) : direction;
                        to = c;
                    }
                    else if (direction != 0 && Math.Abs(c - to) >= box)
                    {
                        columns.Add(new[] { from, to });
                        from = to;
                        to = c;
                        direction = -direction;
                    }
                }
                else
                {
                    // from and to are the low and high of the column.
                    if (direction >= 0 && c >= to + box)
                    {
                        to = Math.Floor(c / box) * box;
                        direction = 1;
                    }
                    else if (direction <= 0 && c <= from - box)
                    {
                        from = Math.Ceiling(c / box) * box;
                        direction = -1;
                    }
                    else if (direction != 0 && (direction > 0 ? c <= to - 3 * box : c >= from + 3 * box))
                    {
                        columns.Add(direction > 0 ? new[] { from, to } : new[] { to, from });
                        if (direction > 0)
                        {
                            to -= box;
                            from = Math.Ceiling(c / box) * box;
                        }
                        else
                        {
                            from += box;
                            to = Math.Floor(c / box) * box;
                        }
                        direction = -direction;
                    }
                }
            }
            if (direction != 0)
                columns.Add(style == PriceStyle.psPointNFigure && direction < 0 ? new[] { to, from } : new[] { from, to });
            return columns;
        }

        private void DrawSeries(Graphics g, ChartLayout layout, ValueSeries s)
        {
            int weight = s.Name == this.SelectedKey ? s.Weight + 1 : s.Weight;
            using (Pen pen = new Pen(s.Color, weight))
            {
                PointF? previous = null;
                for (int r = this.FirstVisibleRecord; r <= this.LastVisibleRecord; r++)
                {
                    double value = s.ValueAt(r);
                    if (double.IsNaN(s.RawAt(r)))
                    {
                        previous = null;
                        continue;
                    }
                    PointF point = layout.PointOf(s.Panel, r, value);
                    if (s.Type == SeriesType.scHistogram)
                    {
                        float zero = layout.PointOf(s.Panel, r, Math.Max(0, layout.Scale(s.Panel)[0])).Y;
                        g.DrawLine(pen, point.X, zero, point.X, point.Y);
                    }
                    else if (previous.HasValue)
                    {
                        g.DrawLine(pen, previous.Value, point);
                    }
                    previous = point;
                }
            }
        }

        private void DrawObjects(Graphics g, ChartLayout layout, int panel, Brush text)
        {
            foreach (ChartObject d in this.drawings)
            {
                if (d.Panel != panel)
                    continue;
                PointF a = layout.PointOf(panel, d.Record1, d.Value1);
                if (d.Type == ObjectType.oNone)
                {
                    float dy = d.Symbol == SymbolType.stUpRight ? 8 : -8;
                    using (Brush brush = new SolidBrush(d.Symbol == SymbolType.stUpRight ? this.UpColor : this.DownColor))
                        g.FillPolygon(brush, new PointF[] { a, new PointF(a.X - 5, a.Y + dy), new PointF(a.X + 5, a.Y + dy) });
                    g.DrawString(d.Key, this.Font, text, a.X + 6, a.Y + dy);
                    continue;
                }
                PointF b = layout.PointOf(panel, d.Record2, d.Value2);
                using (Pen pen = new Pen(this.ChartForeColor, d.Key == this.SelectedKey ? 2 : 1))
                {
                    RectangleF box = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                    if (d.Study == StudyType.Ellipse)
                        g.DrawEllipse(pen, box);
                    else if (d.Study == StudyType.Rectangle)
                        g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                    else
                        g.DrawLine(pen, a, b);
                }
            }
        }

        private void DrawDates(Graphics g, ChartLayout layout, Pen grid, Brush text)
        {
            ValueSeries first = this.series.Find(s => s.Dates.Count > 0);
            if (first == null)
                return;
            int step = Math.Max(1, (int)(90 / Math.Max(1f, layout.BarWidth)));
            for (int r = this.FirstVisibleRecord; r <= this.LastVisibleRecord; r += step)
            {
                double date = this.GetJDate(first.Name, r);
                if (date <= 0)
                    continue;
                float x = layout.PointOf(layout.Panels[0], r, 0).X;
                g.DrawLine(grid, x, layout.Bottom, x, layout.Bottom + 4);
                g.DrawString(DateTime.FromOADate(date - JulianOffset).ToString("dd/MM/yy"), this.Font, text, x, layout.Bottom + 4);
            }
        }

        #endregion

        private ValueSeries Find(string name)
        {
            return this.series.Find(s => s.Name == name);
        }

        private double Extreme(string name, bool max)
        {
            ValueSeries s = this.Find(name);
            double result = 0;
            bool any = false;
            for (int r = this.FirstVisibleRecord; s != null && r <= this.LastVisibleRecord; r++)
            {
                double value = s.RawAt(r);
                if (double.IsNaN(value))
                    continue;
                result = !any ? value : max ? Math.Max(result, value) : Math.Min(result, value);
                any = true;
            }
            return result;
        }

        /// <summary>Raises TrendLinePenetration when the first series of a trend line's panel crosses the line.</summary>
        private void CheckPenetration()
        {
            foreach (ChartObject d in this.drawings)
            {
                if (d.Type != ObjectType.stTrendLine || d.Study.HasValue)
                    continue;
                ValueSeries s = this.series.Find(x => x.Panel == d.Panel && x.Visible);
                int record = s == null ? 0 : s.Values.Count;
                if (record < 1 || double.IsNaN(s.RawAt(record)))
                    continue;
                double line = d.Record2 == d.Record1 ? d.Value1 : d.Value1 + (d.Value2 - d.Value1) * (record - d.Record1) / (d.Record2 - d.Record1);
                int side = Math.Sign(s.RawAt(record) - line);
                if (d.Side != 0 && side != 0 && side != d.Side && this.TrendLinePenetration != null)
                    this.TrendLinePenetration(this, new _DStockChartXEvents_TrendLinePenetrationEvent { trendLineName = d.Key, direction = side });
                if (side != 0)
                    d.Side = side;
            }
        }

        private ChartLayout GetLayout()
        {
            List<int> panels = new List<int>();
            foreach (ValueSeries s in this.series)
            {
                if (!panels.Contains(s.Panel))
                    panels.Add(s.Panel);
            }
            panels.Sort();
            if (panels.Count == 0)
                panels.Add(0);
            ChartLayout layout = new ChartLayout(this, panels);
            foreach (int panel in panels)
            {
                double[] scale;
                if (!this.fixedScales.TryGetValue(panel, out scale))
                    scale = this.AutoScale(panel);
                layout.Scales[panel] = scale;
            }
            return layout;
        }

        private double[] AutoScale(int panel)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (ValueSeries s in this.series)
            {
                if (s.Panel != panel || (!s.Visible && !s.Name.EndsWith(".high") && !s.Name.EndsWith(".low")))
                    continue;
                for (int r = this.FirstVisibleRecord; r <= this.LastVisibleRecord; r++)
                {
                    double value = s.RawAt(r);
                    if (double.IsNaN(value) || value == 0 && s.Type != SeriesType.scHistogram)
                        continue;
                    min = Math.Min(min, s.Type == SeriesType.scHistogram ? Math.Min(0, value) : value);
                    max = Math.Max(max, value);
                }
            }
            if (min > max)
                return new double[] { 0, 1 };
            double margin = max > min ? (max - min) * 0.05 : Math.Max(1, Math.Abs(max) * 0.05);
            return new double[] { min == 0 ? 0 : min - margin, max + margin };
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. On an AxHost, EndInit ends the
        /// initialization that the form's designer code brackets around setting OcxState, and it
        /// goes on to create the ActiveX control.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>A named series: one value (NaN when missing) and one Julian date per record.</summary>
        private class ValueSeries
        {
            public ValueSeries(string name, SeriesType type, int panel, Color color)
            {
                this.Name = name;
                this.Type = type;
                this.Panel = panel;
                this.Color = color;
                this.Visible = true;
                this.Weight = 1;
                this.Dates = new List<double>();
                this.Values = new List<double>();
            }

            public string Name { get; private set; }
            public SeriesType Type { get; private set; }
            public int Panel { get; private set; }
            public Color Color { get; set; }
            public bool Visible { get; set; }
            public int Weight { get; set; }
            public List<double> Dates { get; private set; }
            public List<double> Values { get; private set; }

            public double RawAt(int record)
            {
                return record >= 1 && record <= this.Values.Count ? this.Values[record - 1] : double.NaN;
            }

            public double ValueAt(int record)
            {
                double value = this.RawAt(record);
                return double.IsNaN(value) ? 0 : value;
            }
        }

        /// <summary>A trend line, a line study or a symbol.</summary>
        private class ChartObject
        {
            public string Key;
            public int Panel;
            public ObjectType Type;
            public StudyType? Study;
            public SymbolType Symbol;
            public string Text;
            public int Record1;
            public double Value1;
            public int Record2;
            public double Value2;
            public int Side;
        }

        /// <summary>An indicator with its parameters (by number) and the series it fills.</summary>
        private class Study
        {
            public Study(Indicator type, string name, int panel)
            {
                this.Type = type;
                this.Name = name;
                this.Panel = panel;
                this.Params = new Dictionary<int, object>();
                // The series in the order the indicator form lists their colours.
                string[] outputs;
                switch (type)
                {
                    case Indicator.stMACD:
                        outputs = new[] { "", " Signal", " Histogram" };
                        break;
                    case Indicator.stBollingerBands:
                        outputs = new[] { "", " Top", " Bottom" };
                        break;
                    case Indicator.stMovingAverageEnvelope:
                        outputs = new[] { " Bottom", " Top" };
                        break;
                    case Indicator.stStochasticOscillator:
                        outputs = new[] { " %D", " %K" };
                        break;
                    default:
                        outputs = new[] { "" };
                        break;
                }
                this.Outputs = new List<string>(Array.ConvertAll(outputs, o => name + o));
            }

            public Indicator Type { get; private set; }
            public string Name { get; private set; }
            public int Panel { get; private set; }
            public Dictionary<int, object> Params { get; private set; }
            public List<string> Outputs { get; private set; }

            /// <summary>
            /// Parameters: moving average 1 source, 2 periods; Parabolic SAR 1 symbol, 2 minimum and 3 maximum
            /// acceleration; MACD 1 symbol, 2 long and 3 short cycle, 4 signal periods, 5 average type; Bollinger
            /// bands 1 source, 2 periods, 3 deviations, 4 average type; envelope 1 source, 2 periods, 3 average type,
            /// 4 shift in percent; stochastic 1 symbol, 2 %K periods, 3 %K slowing, 4 %D periods, 5 average type.
            /// </summary>
            public void Calculate(AxStockChartX chart)
            {
                string source = Convert.ToString(this.Param(1, (object)""));
                ValueSeries input = chart.Find(this.Type == Indicator.scMovingAverage || this.Type == Indicator.stBollingerBands
                    || this.Type == Indicator.stMovingAverageEnvelope ? source : source + ".close");
                ValueSeries high = chart.Find(source + ".high"), low = chart.Find(source + ".low");
                if (input == null || (high == null || low == null) && (this.Type == Indicator.stParabolicSAR || this.Type == Indicator.stStochasticOscillator))
                    return;
                List<double> values = input.Values;
                int periods = Math.Max(1, this.Int(2, 14));
                switch (this.Type)
                {
                    case Indicator.stParabolicSAR:
                        this.Fill(chart, 0, input.Dates, ParabolicSar(high, low, this.Real(2, 0.02), this.Real(3, 0.2)));
                        break;
                    case Indicator.stMACD:
                        List<double> slow = Average(values, periods, this.Int(5, 1)), fast = Average(values, this.Int(3, 12), this.Int(5, 1));
                        List<double> macd = fast.ConvertAll(v => v);
                        for (int i = 0; i < macd.Count; i++)
                            macd[i] -= slow[i];
                        List<double> signal = Average(macd, this.Int(4, 9), this.Int(5, 1));
                        this.Fill(chart, 0, input.Dates, macd);
                        this.Fill(chart, 1, input.Dates, signal);
                        this.Fill(chart, 2, input.Dates, macd.Select((v, i) => v - signal[i]).ToList());
                        break;
                    case Indicator.stBollingerBands:
                        List<double> middle = Average(values, periods, this.Int(4, 0));
                        double deviations = this.Real(3, 2);
                        List<double> band = middle.Select((m, i) => double.IsNaN(m) ? m : deviations * Math.Sqrt(values.Skip(i - periods + 1).Take(periods).Sum(v => (v - m) * (v - m)) / periods)).ToList();
                        this.Fill(chart, 0, input.Dates, middle);
                        this.Fill(chart, 1, input.Dates, middle.Select((m, i) => m + band[i]).ToList());
                        this.Fill(chart, 2, input.Dates, middle.Select((m, i) => m - band[i]).ToList());
                        break;
                    case Indicator.stMovingAverageEnvelope:
                        List<double> average = Average(values, periods, this.Int(3, 0));
                        double shift = this.Real(4, 5) / 100;
                        this.Fill(chart, 0, input.Dates, average.ConvertAll(m => m * (1 - shift)));
                        this.Fill(chart, 1, input.Dates, average.ConvertAll(m => m * (1 + shift)));
                        break;
                    case Indicator.stStochasticOscillator:
                        List<double> k = new List<double>();
                        for (int i = 0; i < values.Count; i++)
                        {
                            double hh = double.MinValue, ll = double.MaxValue;
                            for (int j = Math.Max(0, i - periods + 1); j <= i; j++)
                            {
                                hh = Math.Max(hh, high.ValueAt(j + 1));
                                ll = Math.Min(ll, low.ValueAt(j + 1));
                            }
                            k.Add(i + 1 < periods ? double.NaN : hh > ll ? (values[i] - ll) / (hh - ll) * 100 : 50);
                        }
                        List<double> slowK = Average(k, this.Int(3, 1), this.Int(5, 0));
                        this.Fill(chart, 0, input.Dates, Average(slowK, this.Int(4, 3), this.Int(5, 0)));
                        this.Fill(chart, 1, input.Dates, slowK);
                        break;
                    default:
                        this.Fill(chart, 0, input.Dates, Average(values, periods, 0));
                        break;
                }
            }

            private object Param(int number, object fallback)
            {
                object value;
                return this.Params.TryGetValue(number, out value) ? value : fallback;
            }

            private int Int(int number, int fallback)
            {
                return Convert.ToInt32(this.Param(number, fallback), CultureInfo.InvariantCulture);
            }

            private double Real(int number, double fallback)
            {
                return Convert.ToDouble(this.Param(number, fallback), CultureInfo.InvariantCulture);
            }

            private void Fill(AxStockChartX chart, int output, List<double> dates, List<double> values)
            {
                ValueSeries series = chart.Find(this.Outputs[output]);
                if (series == null)
                    return;
                series.Dates.Clear();
                series.Dates.AddRange(dates);
                series.Values.Clear();
                series.Values.AddRange(values);
            }

            /// <summary>
            /// A moving average of a type as the indicator form numbers them: 0 simple, 1 exponential, 2 time series
            /// (the least-squares line's end), 3 triangular, 4 variable and 5 VIDYA (exponential, its factor scaled
            /// by the Chande momentum of the period), 6 weighted. Records before a full period of values are NaN.
            /// </summary>
            internal static List<double> Average(List<double> values, int periods, int type)
            {
                periods = Math.Max(1, periods);
                if (type == 3)
                    return Average(Average(values, (periods + 2) / 2, 0), (periods + 1) / 2, 0);
                List<double> result = new List<double>();
                double previous = double.NaN;
                for (int i = 0; i < values.Count; i++)
                {
                    List<double> window = values.GetRange(Math.Max(0, i - periods + 1), Math.Min(i + 1, periods));
                    if (window.Count < periods || window.Exists(double.IsNaN))
                    {
                        result.Add(previous = double.NaN);
                        continue;
                    }
                    double value = window.Average();
                    if (type == 1 || type == 4 || type == 5)
                    {
                        double factor = 2.0 / (periods + 1);
                        if (type != 1)
                        {
                            double up = 0, down = 0;
                            for (int j = 1; j < periods; j++)
                            {
                                up += Math.Max(0, window[j] - window[j - 1]);
                                down += Math.Max(0, window[j - 1] - window[j]);
                            }
                            factor *= up + down == 0 ? 0 : Math.Abs(up - down) / (up + down);
                        }
                        value = double.IsNaN(previous) ? value : previous + factor * (values[i] - previous);
                    }
                    else if (type == 2)
                    {
                        double slope = 0, spread = 0;
                        for (int j = 0; j < periods; j++)
                        {
                            slope += (j - (periods - 1) / 2.0) * (window[j] - value);
                            spread += (j - (periods - 1) / 2.0) * (j - (periods - 1) / 2.0);
                        }
                        value += spread == 0 ? 0 : slope / spread * (periods - 1) / 2.0;
                    }
                    else if (type == 6)
                    {
                        value = window.Select((v, j) => v * (j + 1)).Sum() / (periods * (periods + 1) / 2.0);
                    }
                    result.Add(previous = value);
                }
                return result;
            }

            /// <summary>
            /// The stop-and-reverse points: the acceleration starts at the minimum, grows by it at each new extreme
            /// up to the maximum, and the trend turns when a low (high) crosses the stop.
            /// </summary>
            internal static List<double> ParabolicSar(ValueSeries high, ValueSeries low, double step, double maximum)
            {
                List<double> result = new List<double>();
                int count = Math.Min(high.Values.Count, low.Values.Count);
                bool rising = true;
                double sar = count > 0 ? low.Values[0] : 0, extreme = count > 0 ? high.Values[0] : 0, factor = step;
                for (int i = 0; i < count; i++)
                {
                    if (i == 0)
                    {
                        result.Add(double.NaN);
                        continue;
                    }
                    sar += factor * (extreme - sar);
                    sar = rising ? Math.Min(sar, Math.Min(low.Values[i - 1], low.Values[Math.Max(0, i - 2)]))
                        : Math.Max(sar, Math.Max(high.Values[i - 1], high.Values[Math.Max(0, i - 2)]));
                    if (rising ? low.Values[i] < sar : high.Values[i] > sar)
                    {
                        rising = !rising;
                        sar = extreme;
                        extreme = rising ? high.Values[i] : low.Values[i];
                        factor = step;
                    }
                    else if (rising ? high.Values[i] > extreme : low.Values[i] < extreme)
                    {
                        extreme = rising ? high.Values[i] : low.Values[i];
                        factor = Math.Min(maximum, factor + step);
                    }
                    result.Add(sar);
                }
                return result;
            }
        }

        /// <summary>Where each panel, record and value lands on the control.</summary>
        private class ChartLayout
        {
            private readonly AxStockChartX chart;
            private readonly Dictionary<int, RectangleF> areas = new Dictionary<int, RectangleF>();

            public ChartLayout(AxStockChartX chart, List<int> panels)
            {
                this.chart = chart;
                this.Panels = panels;
                this.Scales = new Dictionary<int, double[]>();
                this.Right = Math.Max(10, chart.ClientSize.Width - AxisWidth - chart.RightDrawingSpacePixels);
                this.Bottom = Math.Max(10, chart.ClientSize.Height - DateAxisHeight);
                this.BarWidth = (float)this.Right / Math.Max(1, chart.VisibleRecordCount);
                float weights = panels.Count + 2;
                float top = 0;
                foreach (int panel in panels)
                {
                    float height = this.Bottom * (panel == panels[0] ? 3 : 1) / weights;
                    this.areas[panel] = new RectangleF(0, top, this.Right, height);
                    top += height;
                }
            }

            public List<int> Panels { get; private set; }
            public Dictionary<int, double[]> Scales { get; private set; }
            public int Right { get; private set; }
            public int Bottom { get; private set; }
            public float BarWidth { get; private set; }

            public bool HasPanel(int panel)
            {
                return this.areas.ContainsKey(panel);
            }

            public RectangleF Area(int panel)
            {
                return this.areas[panel];
            }

            public double[] Scale(int panel)
            {
                double[] scale;
                return this.Scales.TryGetValue(panel, out scale) ? scale : new double[] { 0, 1 };
            }

            public PointF PointOf(int panel, int record, double value)
            {
                RectangleF area = this.HasPanel(panel) ? this.areas[panel] : this.areas[this.Panels[0]];
                double[] scale = this.Scale(panel);
                float x = (record - this.chart.FirstVisibleRecord + 0.5f) * this.BarWidth;
                float y = area.Bottom - (float)((value - scale[0]) / (scale[1] - scale[0]) * area.Height);
                return new PointF(x, y);
            }

            public double ValueAt(int panel, int y)
            {
                RectangleF area = this.HasPanel(panel) ? this.areas[panel] : this.areas[this.Panels[0]];
                double[] scale = this.Scale(panel);
                return scale[0] + (area.Bottom - y) / area.Height * (scale[1] - scale[0]);
            }

            public int RecordAt(int x)
            {
                int record = this.chart.FirstVisibleRecord + (int)(x / this.BarWidth);
                return Math.Max(this.chart.FirstVisibleRecord, Math.Min(this.chart.LastVisibleRecord, record));
            }

            public int PanelAt(int y)
            {
                foreach (KeyValuePair<int, RectangleF> pair in this.areas)
                {
                    if (y >= pair.Value.Top && y < pair.Value.Bottom)
                        return pair.Key;
                }
                return this.Panels[0];
            }
        }
    }
}
