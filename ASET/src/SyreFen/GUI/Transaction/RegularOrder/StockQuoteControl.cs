/*
 * Shows a one-row quote grid for the order entry's chosen stock. The constructor builds the
 * columns, SetSummary fills the single row from a stock summary response, and ClearGrid empties it
 * until the next summary arrives.
 */
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Message.Market.Response.Object;

namespace SyreFen.GUI.Transaction.RegularOrder
{
    /// <summary>
    /// The order entry's quote of the chosen stock: previous and last price, change, and the best
    /// bid and offer with their lots, from the stock summary ("stsm").
    /// </summary>
    public class StockQuoteControl : UserControl
    {
        private iGrid gridQuote;

        public StockQuoteControl()
        {
            this.gridQuote = new iGrid();
            this.gridQuote.Dock = DockStyle.Fill;
            this.gridQuote.Header.Height = 20;
            this.gridQuote.ReadOnly = true;
            // The keys stay distinct so cells are addressed by key, while both lot columns show
            // the header "Lot"; every column is a right-aligned whole number.
            foreach (string key in new[] { "Prev", "Last", "Chg", "BidLot", "Bid", "Offer", "OfferLot" })
            {
                iGCol col = this.gridQuote.Cols.Add(key, key == "BidLot" ? "Lot" : key == "OfferLot" ? "Lot" : key, 46);
                col.CellStyle.FormatString = "{0:n0}";
                col.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
            }
            this.Controls.Add(this.gridQuote);
        }

        public void ClearGrid()
        {
            this.gridQuote.Rows.Clear();
        }

        public void SetSummary(StockSummaryRespond ssr, int sharePerLot)
        {
            // Only row 0 is ever used: it is reused while it exists and added again after
            // ClearGrid.
            iGRow row = this.gridQuote.Rows.Count > 0 ? this.gridQuote.Rows[0] : this.gridQuote.Rows.Add();
            row.Cells["Prev"].Value = ssr.GetPrev();
            row.Cells["Last"].Value = ssr.GetLast();
            row.Cells["Chg"].Value = ssr.GetChg();
            // Volumes are shown in lots, so sharePerLot must not be zero; for example 2500 shares
            // at 100 a lot show as 25.
            row.Cells["BidLot"].Value = ssr.GetBestBidVolume() / sharePerLot;
            row.Cells["Bid"].Value = ssr.GetBestBidPrice();
            row.Cells["Offer"].Value = ssr.GetBestOfferPrice();
            row.Cells["OfferLot"].Value = ssr.GetBestOfferVolume() / sharePerLot;
        }
    }
}
