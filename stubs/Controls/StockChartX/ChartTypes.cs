// Stand-in for the StockChartX type library (STOCKCHARTXLib): the enums the chart form passes to the chart and
// the chart's object model (elements, element and series attributes, series with their data items).
using System;
using System.Collections.Generic;

namespace STOCKCHARTXLib
{
    public enum ChartElementAttributeDisplayOptionsValues
    {
        CHART_ELEMENT_ATTR_ENUM_VALUE_HIDE_LABELS,
        CHART_ELEMENT_ATTR_ENUM_VALUE_SHOW_LABELS
    }

    public enum ChartElementAttributeTypes
    {
        CHART_ELEMENT_ATTR_BAR_CHART_FRAME_LINES,
        CHART_ELEMENT_ATTR_DISPLAY_OPTIONS,
        CHART_ELEMENT_ATTR_HEIGHT,
        CHART_ELEMENT_ATTR_LEFT,
        CHART_ELEMENT_ATTR_SCALE_INSET,
        CHART_ELEMENT_ATTR_TITLE_TEXT,
        CHART_ELEMENT_ATTR_TOP,
        CHART_ELEMENT_ATTR_WIDTH,
        CHART_ELEMENT_AXIS_ATTR_TICK_SPACING,
        CHART_ELEMENT_AXIS_ATTR_USE_FIXED_WIDTH
    }

    public enum ChartElementTypes
    {
        CHART_ELEMENT_TYPE_DATE_AXIS,
        CHART_ELEMENT_TYPE_PRICE_AXIS,
        CHART_ELEMENT_TYPE_PRICE_CHART,
        CHART_ELEMENT_TYPE_PRICE_GRID,
        CHART_ELEMENT_TYPE_PRICE_INDICATORS,
        CHART_ELEMENT_TYPE_PRICE_PLOT,
        CHART_ELEMENT_TYPE_VOLUME_AXIS,
        CHART_ELEMENT_TYPE_VOLUME_CHART,
        CHART_ELEMENT_TYPE_VOLUME_GRID,
        CHART_ELEMENT_TYPE_VOLUME_LABEL,
        CHART_ELEMENT_TYPE_VOLUME_PLOT,
        CHART_ELEMENT_TYPE_XRULER,
        CHART_ELEMENT_TYPE_XRULER_LABELS
    }

    public enum ChartSeriesAttributeTypes
    {
        CHART_SERIES_ATTR_BAR_BORDER_COLOR,
        CHART_SERIES_ATTR_BAR_BORDER_WIDTH,
        CHART_SERIES_ATTR_COLOR,
        CHART_SERIES_ATTR_FOCUSLINE,
        CHART_SERIES_ATTR_LINE,
        CHART_SERIES_ATTR_MAX_SCALE_VALUE,
        CHART_SERIES_ATTR_MIN_SCALE_VALUE
    }

    public enum ChartSeriesTypes
    {
        CHART_SERIES_TYPE_BAR_DEPRECATED,
        CHART_SERIES_TYPE_LINE,
        CHART_SERIES_TYPE_OHLC
    }

    public enum Hidden
    {
        show
    }

    public enum Locked
    {
        unlock
    }

    public enum Persistable
    {
        persistable
    }

    public enum ItemSeriesAttributeTypes
    {
        CHART_SERIES_ATTR_ITEM_COLOR
    }

    public enum Indicator
    {
        scMovingAverage,
        stBollingerBands,
        stStochasticOscillator
    }

    /// <summary>Parameter numbers of a moving average: 1 the input series, 2 the periods.</summary>
    public enum ParamMovingAverage
    {
        scMaInputSeries = 1,
        scMaPeriods = 2
    }

    /// <summary>Kinds of drawn objects; the line studies report as trend lines unless they are Fibonacci arcs or fans.</summary>
    public enum ObjectType
    {
        oNone,
        stTrendLine,
        stFibArcs,
        stFibFan
    }

    /// <summary>Line studies the user draws with the mouse, one per entry of the chart form's line-study group.</summary>
    public enum StudyType
    {
        TrendLine,
        Ellipse,
        Rectangle,
        SpeedLine,
        GannFan,
        FibonacciArcs,
        FibonacciFan,
        FibonacciRetracements,
        FibonacciTimeZone,
        TironeLevels,
        QuadrantLines,
        RaffRegression,
        ErrorChannel
    }

    /// <summary>Input kinds of a study; Line is the value of StudyType.TrendLine.</summary>
    public enum InputType
    {
        Line = StudyType.TrendLine
    }

    public enum PictureType
    {
        CHART_PICTURE_TYPE_BMP,
        CHART_PICTURE_TYPE_EMFPLUS,
        CHART_PICTURE_TYPE_JPEG,
        CHART_PICTURE_TYPE_PNG,
        CHART_PICTURE_TYPE_WMF
    }

    public enum PriceIndicatorsTypes
    {
    }

    /// <summary>Price styles; the chart draws every style other than the standard one as candles.</summary>
    public enum PriceStyle
    {
        psStandard,
        psColorVolume,
        psEquiVolume,
        psEquiVolumeShadow,
        psHeikinAshi,
        psKagi,
        psPointNFigure,
        psRenko,
        psThreeLineBreak
    }

    public enum SeriesType
    {
        stLine,
        stCandle,
        stBar,
        scHistogram
    }

    public enum SymbolType
    {
        stUpRight,
        stDownRight
    }

    public class ChartAttributeAttributes
    {
        public int Hidden { get; set; }
        public int Locked { get; set; }
        public int Persistable { get; set; }
    }

    public class ItemSeriesAttributes
    {
        public int Hidden { get; set; }
        public int Locked { get; set; }
        public int Persistable { get; set; }
    }

    public class ChartAttributesContainer
    {
    }

    /// <summary>A bag of attribute values of a chart element or series, kept by attribute type.</summary>
    public class ChartAttributes
    {
        private readonly Dictionary<object, object> values = new Dictionary<object, object>();
        private readonly Dictionary<object, object> flags = new Dictionary<object, object>();
        private readonly Dictionary<int, ChartAttributes> parts = new Dictionary<int, ChartAttributes>();

        public ChartAttributes this[int index]
        {
            get
            {
                ChartAttributes part;
                if (!this.parts.TryGetValue(index, out part))
                    this.parts[index] = part = new ChartAttributes();
                return part;
            }
        }

        public void Set(ChartElementAttributeTypes type, object value)
        {
            this.values[type] = value;
        }

        public void Set(ChartSeriesAttributeTypes type, object value)
        {
            this.values[type] = value;
        }

        public void SetLong(ChartElementAttributeTypes type, int value)
        {
            this.values[type] = value;
        }

        public void SetRECT(ChartElementAttributeTypes type, int left, int top, int right, int bottom)
        {
            this.values[type] = new int[] { left, top, right, bottom };
        }

        public void SetString(ChartElementAttributeTypes type, string value, int hidden, int locked, int persistable)
        {
            this.values[type] = value;
            this.flags[type] = new ChartAttributeAttributes { Hidden = hidden, Locked = locked, Persistable = persistable };
        }

        public object get_AttributeAttributes(ChartElementAttributeTypes type)
        {
            return this.Flags(type);
        }

        public object get_AttributeAttributes(ChartSeriesAttributeTypes type)
        {
            return this.Flags(type);
        }

        public void set_AttributeAttributes(ChartElementAttributeTypes type, ChartAttributeAttributes value)
        {
            this.flags[type] = value;
        }

        public void set_AttributeAttributes(ChartSeriesAttributeTypes type, ChartAttributeAttributes value)
        {
            this.flags[type] = value;
        }

        public object get_ItemAttributes(int group, int index, ItemSeriesAttributeTypes type)
        {
            object key = Tuple.Create(group, index, type);
            object value;
            if (!this.flags.TryGetValue(key, out value))
                this.flags[key] = value = new ItemSeriesAttributes();
            return value;
        }

        public void set_ItemAttributes(int group, int index, ItemSeriesAttributeTypes type, ItemSeriesAttributes value)
        {
            this.flags[Tuple.Create(group, index, type)] = value;
        }

        private object Flags(object type)
        {
            object value;
            if (!this.flags.TryGetValue(type, out value))
                this.flags[type] = value = new ChartAttributeAttributes();
            return value;
        }
    }

    /// <summary>One element of the chart (axis, plot, grid, ...) with its attributes.</summary>
    public class Chart
    {
        private readonly ChartSeriesCollection series;

        internal Chart(ChartElementTypes type, ChartSeriesCollection series)
        {
            this.Type = type;
            this.series = series;
            this.Attributes = new ChartAttributes();
        }

        public ChartAttributes Attributes { get; private set; }
        internal ChartElementTypes Type { get; private set; }

        /// <summary>Takes the series with this key off the chart.</summary>
        public void Remove(string key)
        {
            this.series.Remove(key);
        }
    }

    public class ChartElements
    {
        private readonly List<Chart> elements = new List<Chart>();
        private readonly ChartSeriesCollection series;

        internal ChartElements(ChartSeriesCollection series)
        {
            this.series = series;
        }

        public int Count { get { return this.elements.Count; } }

        /// <summary>The element of this type, or null when none was added.</summary>
        public Chart this[ChartElementTypes type]
        {
            get { return this.elements.Find(e => e.Type == type); }
        }

        public Chart Add(ChartElementTypes type)
        {
            Chart element = new Chart(type, this.series);
            this.elements.Add(element);
            return element;
        }

        public Chart Add(ChartElementTypes type, ChartAttributesContainer attributes)
        {
            return this.Add(type);
        }

        public void RemoveAt(int index)
        {
            this.elements.RemoveAt(index);
        }
    }

    /// <summary>A series of the object model: a date and numbered groups of values per data item.</summary>
    public class ChartSeries
    {
        private readonly Dictionary<int, List<object>> groups = new Dictionary<int, List<object>>();

        internal ChartSeries(ChartSeriesTypes type)
        {
            this.Type = type;
            this.Attributes = new ChartAttributes();
        }

        public ChartAttributes Attributes { get; private set; }
        public string Key { get; set; }
        public bool Overlay { get; set; }
        internal ChartSeriesTypes Type { get; private set; }

        public void set_DataItem(int group, DateTime value)
        {
            this.set_DataItemAt(group, this.Group(group).Count, value);
        }

        public void set_DataItemAt(int group, int index, object value)
        {
            List<object> items = this.Group(group);
            while (items.Count <= index)
                items.Add(null);
            items[index] = value;
        }

        public object GetDataItemAt(int group, int index)
        {
            List<object> items = this.Group(group);
            return index >= 0 && index < items.Count ? items[index] : null;
        }

        /// <summary>The group's items as one row; an empty group gives an empty buffer.</summary>
        public Array GetDataItemBuffer(int group)
        {
            List<object> items = this.Group(group);
            object[,] buffer = new object[items.Count > 0 ? 1 : 0, items.Count];
            for (int i = 0; i < items.Count; i++)
                buffer[0, i] = items[i];
            return buffer;
        }

        private List<object> Group(int group)
        {
            List<object> items;
            if (!this.groups.TryGetValue(group, out items))
                this.groups[group] = items = new List<object>();
            return items;
        }
    }

    public class ChartSeriesCollection
    {
        private readonly List<ChartSeries> series = new List<ChartSeries>();

        /// <summary>The series with this key, or null.</summary>
        public ChartSeries this[string key]
        {
            get { return this.series.Find(s => s.Key == key); }
        }

        public ChartSeries Add(ChartSeriesTypes type)
        {
            ChartSeries added = new ChartSeries(type);
            this.series.Add(added);
            return added;
        }

        public void Clear()
        {
            this.series.Clear();
        }

        internal void Remove(string key)
        {
            this.series.RemoveAll(s => s.Key == key);
        }
    }
}
