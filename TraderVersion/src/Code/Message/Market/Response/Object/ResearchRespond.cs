/*
 * Holds a stock code and a link, read from fields 3 and 4 after the shared header step and stored
 * as raw strings with no checks.
 */
using TraderVersion.Message.Market;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	/// <summary>
	/// Pairs a stock code with a research link.
	/// </summary>
	public class ResearchRespond : MarketMessage
	{
		private string stockcode;

		private string link;

		public string GetStockCode()
		{
			return stockcode;
		}

		public void SetStockCode(string stockcode)
		{
			this.stockcode = stockcode;
		}

		public string GetLink()
		{
			return link;
		}

		public void SetLink(string link)
		{
			this.link = link;
		}

		public override bool AssignValue(string[] arrData)
		{
			// Needs at least 5 fields, or the indexing below throws.
			AssignHeaderValue(arrData);
			SetStockCode(arrData[3]);
			SetLink(arrData[4]);
			return true;
		}
	}
}
