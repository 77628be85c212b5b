// Stand-in for the StockChartX type library (STOCKCHARTXLib): the enums the chart forms pass to the chart.
namespace STOCKCHARTXLib
{
    /// <summary>
    /// Indicators by the numbers the chart form's indicator rows keep. Their parameters are numbered as the
    /// indicator form lists them (1 the source or symbol, then the periods and the rest).
    /// </summary>
    public enum Indicator
    {
        scMovingAverage = 0,
        stParabolicSAR = 17,
        stMACD = 19,
        stBollingerBands = 42,
        stMovingAverageEnvelope = 45,
        stStochasticOscillator = 56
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

    public enum PictureType
    {
        CHART_PICTURE_TYPE_BMP,
        CHART_PICTURE_TYPE_JPEG,
        CHART_PICTURE_TYPE_PNG
    }

    /// <summary>How the price panel draws its open, high, low and close series.</summary>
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

    /// <summary>
    /// Kinds of series. The chart form draws a line price chart as type 502, of which it hides the open, high
    /// and low; the other price styles use type 501, drawn like candles in the style the chart's PriceStyle names.
    /// </summary>
    public enum SeriesType
    {
        stCandle,
        stBar,
        scHistogram,
        stLine = 502
    }

    public enum SymbolType
    {
        stUpRight,
        stDownRight
    }
}
