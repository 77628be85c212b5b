using System;
using System.Globalization;
using System.Data;

namespace TraderVersion.GUI.Chart
{
    /// <summary>
    /// The handlers the chart's designer wires and the helpers its code calls, so that the form
    /// builds and opens; what each does is still to be written.
    /// </summary>
    public partial class FrmChartHistoricalStock
    {
        /// <summary>
        /// The window message another window sends the chart (WM_USER + 1).
        /// </summary>
        public const int WM_CUSTOM_MESSAGE = 0x0401;

        private void FrmChartHistoricalStock_Load(object sender, EventArgs e)
        {
        }

        private void ToDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
        }

        private void barSubItem15Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem1Day_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem1Hour_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem1Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem1Month_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem1Week_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem30Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem46_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItem5Minute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemCustomZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawEllipse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawErrorChnl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawFiboArcs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawFiboFan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawFiboRetrace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawFiboTime_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawGannFan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawQuad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawRaff_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawRectangle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawSpeedLines_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawTirone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemDrawTrendLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemResetZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemSaveImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemShowCrosshairs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleBarChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleCandleChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleCandleVolume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleEquiVolumeShadow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleEquiVolume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleHeikinAshi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleKagi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleLineChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStylePointFigure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleRenko_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemStyleThreeLineBreak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barSubItemZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void button1Year_Click(object sender, EventArgs e)
        {
        }

        private void button3Month_Click(object sender, EventArgs e)
        {
        }

        private void button6Month_Click(object sender, EventArgs e)
        {
        }

        private void buttonFirst_Click(object sender, EventArgs e)
        {
        }

        private void buttonLast_Click(object sender, EventArgs e)
        {
        }

        private void buttonMoveRight_Click(object sender, EventArgs e)
        {
        }

        private void cbeTimeGroup_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void fromDateEdit_DateTimeChanged(object sender, EventArgs e)
        {
        }

        private void histStockChart_OnRButtonDown(object sender, EventArgs e)
        {
        }

        private void lookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void navBarItemClearDrawing_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemEcllipse_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemErrorChannel_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemExportImage_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemFibonacciArcs_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemFibonacciFan_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemFibonacciRetracements_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemFibonacciTimeZone_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemGannFan_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemQuadrantLines_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemRaffRegression_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemRectangle_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemShowCrosshair_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemSpeedLine_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemTironeLevels_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void navBarItemTrendLine_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
        }

        private void DgChart_Receive(System.Windows.Forms.Message m)
        {
        }

        private void ClearChart(bool clearAll)
        {
        }

        private void CreateIndicator(DataRow indicator)
        {
        }

        private void RemoveIndicator(string name)
        {
        }

        private void RequestDataByStock(string stock)
        {
        }

        private DateTime JulianToDateTime(double julianDate)
        {
            return DateTime.Parse(this.histStockChart.FromJulianDate(julianDate), CultureInfo.CurrentCulture);
        }
    }
}
