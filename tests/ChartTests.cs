using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using JalsaNor.Code.Config;
using JalsaNor.Code.Utility.QUALEFENComboBox;
using SyreFen.GUI;
using SyreFen.GUI.Chart;
using TraderVersion.Code.Config;
using TraderVersion.GUI;
using TraderVersion.GUI.Chart;
using TraderVersion.GUI.Main;
using Xunit;

using static TraderVersion.Tests.StandInSession;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The historical chart against the stand-in servers, driven as a user drives it: a code chosen in its box,
    /// its styles, ranges and dates, and the indicators its side bar adds through the indicator form.
    /// </summary>
    public class ChartTests
    {
        /// <summary>
        /// Types a code into the chart's stock box and presses Enter, then waits for the whole history.
        /// </summary>
        private static AxStockChartX Choose(FrmChartHistoricalStock form, string code)
        {
            QUALEFENComboBox2 stock = Field<QUALEFENComboBox2>(form, "cboStock");
            stock.Controls.OfType<ComboBox>().Single().Text = code;
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(stock, new object[] { new System.Windows.Forms.Message(), Keys.Return });
            AxStockChartX chart = Field<AxStockChartX>(form, "histStockChart");
            StandInSession.WaitFor(() => form.Enabled && chart.RecordCount > 0);
            return chart;
        }

        /// <summary>
        /// Chooses an indicator in a side bar box and presses its "..." button; the indicator form that opens is
        /// handed to the answer, which closes it.
        /// </summary>
        private static void AddIndicator(FrmChartHistoricalStock form, string box, int id, Action<frmIndicator> answer)
        {
            LookUpEdit lookUp = Field<LookUpEdit>(form, box);
            lookUp.EditValue = id;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                frmIndicator dialog = Application.OpenForms.OfType<frmIndicator>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
            lookUp.Controls.OfType<Button>().Single().PerformClick();
        }

        private static void PressOk(frmIndicator dialog)
        {
            Field<SimpleButton>(dialog, "simpleButton1").PerformClick();
        }

        private static double Average(AxStockChartX chart, string series, int last, int periods)
        {
            return Enumerable.Range(last - periods + 1, periods).Average(r => chart.GetValue(series, r));
        }

        private static void PressCancel(frmIndicator dialog)
        {
            Field<SimpleButton>(dialog, "simpleButton2").PerformClick();
        }

        /// <summary>
        /// Types a value into a field of the indicator form's card, leaves the field, and presses OK.
        /// </summary>
        private static Action<frmIndicator> Enter(string caption, string value)
        {
            return dialog =>
            {
                Control card = dialog.gridControl1;
                Control label = card.Controls.OfType<Label>().Single(l => l.Text == caption);
                TextBox box = (TextBox)card.Controls[card.Controls.GetChildIndex(label) + 1];
                box.Text = value;
                typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                PressOk(dialog);
            };
        }

        private static double Deviation(AxStockChartX chart, string series, int last, int periods)
        {
            double average = Average(chart, series, last, periods);
            return Math.Sqrt(Enumerable.Range(last - periods + 1, periods).Average(r => Math.Pow(chart.GetValue(series, r) - average, 2)));
        }

        [Fact]
        public void HistoricalChartDrawsTheStocksHistoryInTheChosenStyleWithAnIndicator()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // Analysis > Historical Chart.
                Field<BarSubItem>(main, "menuHistoricalChart_O").PerformClick();
                FrmChartHistoricalStock form = (FrmChartHistoricalStock)main.MdiChildren.Single();
                AxStockChartX chart = Choose(form, "BNKA");
                // The seed's 160 days before today, then today's bar from the day's trades.
                Assert.Equal(161, chart.RecordCount);
                Assert.Equal(new[] { 12750.0, 13200, 12700, 13100 }, new[] { "open", "high", "low", "close" }.Select(s => chart.GetValue("BNKA." + s, 1)));
                Assert.Equal(9150.0, chart.GetValue("BNKA.close", 160));
                Assert.Equal(9275.0, chart.GetValue("BNKA.close", 161));
                Assert.Equal("Chart Historical Stock - BNKA", form.Text);

                Field<BarSubItem>(form, "barSubItemStyleBarChart").PerformClick();
                Assert.Equal("Bar Chart", Field<ComboBoxEdit>(form, "cbePriceStyle").EditValue);
                Assert.Equal(161, chart.RecordCount);

                AddIndicator(form, "lueOverlay1", 0, PressOk);
                Assert.Equal(0, chart.GetPanelBySeriesName("Moving Average"));
                Assert.Equal(Average(chart, "BNKA.close", 161, 20), chart.GetValue("Moving Average", 161), 6);
                form.Close();
            });
        }

        /// <summary>
        /// The side bar's indicators: the indicator form's values draw the indicator (the overlays on the price
        /// panel, any other in a panel of its own), Cancel draws nothing, a box's new indicator takes the place of
        /// the one it drew, and the same indicator in a second box is named after that box.
        /// </summary>
        [Fact]
        public void IndicatorsAreDrawnWithTheValuesTheIndicatorFormKeeps()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmChartHistoricalStock form = new FrmChartHistoricalStock(null);
                form.Show();
                try
                {
                    AxStockChartX chart = Choose(form, "BNKA");
                    DataTable chosen = Field<DataTable>(form, "dtIndicator");

                    AddIndicator(form, "lueOverlay2", 42, Enter("Periods", "10"));
                    Assert.Equal(0, chart.GetPanelBySeriesName("Bollinger Bands"));
                    Assert.Equal("<Symbol>.close", chosen.Rows[0]["Value1"]);
                    Assert.Equal("10", chosen.Rows[0]["Value2"]);
                    double middle = Average(chart, "BNKA.close", 161, 10), band = 2 * Deviation(chart, "BNKA.close", 161, 10);
                    Assert.Equal(middle, chart.GetValue("Bollinger Bands", 161), 6);
                    Assert.Equal(middle + band, chart.GetValue("Bollinger Bands Top", 161), 6);
                    Assert.Equal(middle - band, chart.GetValue("Bollinger Bands Bottom", 161), 6);

                    AddIndicator(form, "lueIndicator1", 19, PressCancel);
                    Assert.True(chart.GetPanelBySeriesName("MACD") < 0);
                    Assert.Single(chosen.Rows);

                    AddIndicator(form, "lueIndicator1", 56, PressOk);
                    Assert.Equal(2, chart.GetPanelBySeriesName("Stochastic Oscillator %K"));
                    Assert.Equal(2, chart.GetPanelBySeriesName("Stochastic Oscillator %D"));

                    AddIndicator(form, "lueOverlay2", 45, PressOk);
                    Assert.True(chart.GetPanelBySeriesName("Bollinger Bands") < 0);
                    Assert.Equal(Average(chart, "BNKA.close", 161, 20) * 1.05, chart.GetValue("Moving Average Envelope Top", 161), 6);

                    AddIndicator(form, "lueOverlay1", 0, PressOk);
                    AddIndicator(form, "lueOverlay3", 0, Enter("Periods", "5"));
                    Assert.Equal(Average(chart, "BNKA.close", 161, 20), chart.GetValue("Moving Average", 161), 6);
                    Assert.Equal(Average(chart, "BNKA.close", 161, 5), chart.GetValue("Moving Average 3", 161), 6);
                    Assert.Equal(4, chosen.Rows.Count);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            }
        }
    }
}
