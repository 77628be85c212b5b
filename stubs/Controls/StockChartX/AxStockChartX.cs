// Stand-in for the StockChartX ActiveX chart control (AxSTOCKCHARTXLib.AxStockChartX) and its event arguments.
// A plain control that keeps its series by name (values per record with Julian dates), computes the moving
// average, Bollinger band and stochastic indicators, keeps trend lines, line studies and symbols, draws the
// visible records in stacked panels (price candles or bars, lines, histograms) and raises the mouse, key,
// item, series and trend-line events the chart form handles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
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
            this.Key = "";
            this.SelectedKey = "";
            this.VolumePostfixLetter = "";
            this.Series = new ChartSeriesCollection();
            this.Elements = new ChartElements(this.Series);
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
        public string Key { get; set; }
        public string SelectedKey { get; private set; }
        public string VolumePostfixLetter { get; set; }
        public int CurrentPanel { get; private set; }
        public AxHost.State OcxState { get; set; }
        public ChartElements Elements { get; private set; }
        public ChartSeriesCollection Series { get; private set; }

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
                this.AddSeries(output, SeriesType.stLine, panel);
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

        public void Edit()
        {
            this.Invalidate();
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

        public void ExportImage(string path, PictureType type)
        {
            if (type == PictureType.CHART_PICTURE_TYPE_EMFPLUS || type == PictureType.CHART_PICTURE_TYPE_WMF)
            {
                using (Graphics screen = this.CreateGraphics())
                {
                    IntPtr hdc = screen.GetHdc();
                    try
                    {
                        using (Metafile file = new Metafile(path, hdc, new Rectangle(Point.Empty, this.ClientSize), MetafileFrameUnit.Pixel, type == PictureType.CHART_PICTURE_TYPE_EMFPLUS ? EmfType.EmfPlusDual : EmfType.EmfOnly))
                        using (Graphics g = Graphics.FromImage(file))
                            this.Draw(g);
                    }
                    finally
                    {
                        screen.ReleaseHdc(hdc);
                    }
                }
                return;
            }
            using (Bitmap image = this.Picture())
                image.Save(path, type == PictureType.CHART_PICTURE_TYPE_JPEG ? ImageFormat.Jpeg : type == PictureType.CHART_PICTURE_TYPE_PNG ? ImageFormat.Png : ImageFormat.Bmp);
        }

        public void ExportImageToClipboard(PictureType type)
        {
            using (Bitmap image = this.Picture())
                Clipboard.SetImage(image);
        }

        private Bitmap Picture()
        {
            Bitmap image = new Bitmap(Math.Max(1, this.ClientSize.Width), Math.Max(1, this.ClientSize.Height));
            using (Graphics g = Graphics.FromImage(image))
                this.Draw(g);
            return image;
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
                this.SelectedKey = hit && type == ObjectType.oNone ? name : "";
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

        private void DrawPrice(Graphics g, ChartLayout layout, int panel, ValueSeries open, ValueSeries high, ValueSeries low, ValueSeries close)
        {
            float half = Math.Max(1, layout.BarWidth * 0.35f);
            for (int r = this.FirstVisibleRecord; r <= this.LastVisibleRecord; r++)
            {
                double o = open.ValueAt(r), h = high.ValueAt(r), l = low.ValueAt(r), c = close.ValueAt(r);
                if (c == 0)
                    continue;
                PointF top = layout.PointOf(panel, r, h);
                float yLow = layout.PointOf(panel, r, l).Y;
                float yOpen = layout.PointOf(panel, r, o).Y;
                float yClose = layout.PointOf(panel, r, c).Y;
                using (Pen pen = new Pen(c >= o ? this.UpColor : this.DownColor))
                {
                    g.DrawLine(pen, top.X, top.Y, top.X, yLow);
                    if (close.Type == SeriesType.stBar)
                    {
                        g.DrawLine(pen, top.X - half, yOpen, top.X, yOpen);
                        g.DrawLine(pen, top.X, yClose, top.X + half, yClose);
                    }
                    else
                    {
                        using (Brush brush = new SolidBrush(pen.Color))
                            g.FillRectangle(brush, top.X - half, Math.Min(yOpen, yClose), half * 2, Math.Max(1, Math.Abs(yOpen - yClose)));
                    }
                }
            }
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
            return new double[] { min - margin, max + margin };
        }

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
                this.Outputs = new List<string>();
                if (type == Indicator.stStochasticOscillator)
                {
                    this.Outputs.Add(name + " %K");
                    this.Outputs.Add(name + " %D");
                }
                else
                {
                    this.Outputs.Add(name);
                    if (type == Indicator.stBollingerBands)
                    {
                        this.Outputs.Add(name + " Top");
                        this.Outputs.Add(name + " Bottom");
                    }
                }
            }

            public Indicator Type { get; private set; }
            public string Name { get; private set; }
            public int Panel { get; private set; }
            public Dictionary<int, object> Params { get; private set; }
            public List<string> Outputs { get; private set; }

            /// <summary>Moving average: 1 input, 2 periods. Bollinger: 1 input, 2 periods, 3 deviations.
            /// Stochastic: 1 symbol, 2 %K periods, 3 %K slowing, 4 %D periods.</summary>
            public void Calculate(AxStockChartX chart)
            {
                string source = this.Param(1, "");
                int periods = Math.Max(1, Convert.ToInt32(this.Param<object>(2, 14)));
                if (this.Type == Indicator.stStochasticOscillator)
                {
                    ValueSeries high = chart.Find(source + ".high"), low = chart.Find(source + ".low"), close = chart.Find(source + ".close");
                    if (high == null || low == null || close == null)
                        return;
                    List<double> k = new List<double>();
                    for (int i = 0; i < close.Values.Count; i++)
                    {
                        double hh = double.MinValue, ll = double.MaxValue;
                        for (int j = Math.Max(0, i - periods + 1); j <= i; j++)
                        {
                            hh = Math.Max(hh, high.ValueAt(j + 1));
                            ll = Math.Min(ll, low.ValueAt(j + 1));
                        }
                        k.Add(i + 1 < periods ? double.NaN : hh > ll ? (close.Values[i] - ll) / (hh - ll) * 100 : 50);
                    }
                    List<double> slowK = Average(k, Math.Max(1, Convert.ToInt32(this.Param<object>(3, 1))));
                    this.Fill(chart, this.Outputs[0], close.Dates, slowK);
                    this.Fill(chart, this.Outputs[1], close.Dates, Average(slowK, Math.Max(1, Convert.ToInt32(this.Param<object>(4, 3)))));
                    return;
                }
                ValueSeries input = chart.Find(source);
                if (input == null)
                    return;
                List<double> average = Average(input.Values, periods);
                this.Fill(chart, this.Outputs[0], input.Dates, average);
                if (this.Type != Indicator.stBollingerBands)
                    return;
                double deviations = Convert.ToDouble(this.Param<object>(3, 2.0));
                List<double> top = new List<double>(), bottom = new List<double>();
                for (int i = 0; i < average.Count; i++)
                {
                    double sum = 0;
                    for (int j = i - periods + 1; j <= i && !double.IsNaN(average[i]); j++)
                        sum += (input.Values[j] - average[i]) * (input.Values[j] - average[i]);
                    double band = deviations * Math.Sqrt(sum / periods);
                    top.Add(average[i] + band);
                    bottom.Add(average[i] - band);
                }
                this.Fill(chart, this.Outputs[1], input.Dates, top);
                this.Fill(chart, this.Outputs[2], input.Dates, bottom);
            }

            private T Param<T>(int number, T fallback)
            {
                object value;
                return this.Params.TryGetValue(number, out value) && value is T ? (T)value : fallback;
            }

            private void Fill(AxStockChartX chart, string name, List<double> dates, List<double> values)
            {
                ValueSeries output = chart.Find(name);
                if (output == null)
                    return;
                output.Dates.Clear();
                output.Dates.AddRange(dates);
                output.Values.Clear();
                output.Values.AddRange(values);
            }

            /// <summary>Simple moving average; records before a full period (or with a gap in it) are NaN.</summary>
            private static List<double> Average(List<double> values, int periods)
            {
                List<double> result = new List<double>();
                for (int i = 0; i < values.Count; i++)
                {
                    double sum = 0;
                    for (int j = i - periods + 1; j <= i; j++)
                        sum += j >= 0 ? values[j] : double.NaN;
                    result.Add(sum / periods);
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
