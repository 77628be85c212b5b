/*
 * Parses a security's static-data message. After the shared header step, fields 3 to 10 are read
 * by fixed position into code, name, status, security type, sector type, shares per lot, notation
 * and its description. Only shares per lot is converted, through StringUtil.ToInt, and every other
 * field is kept as the raw string from the feed.
 */
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
	/// <summary>
	/// Static data for a security, from its code and name through to the notation description.
	/// </summary>
	public class StockNameRespond : MarketMessage
	{
		private string stock;

		private string stockName;

		private string securityStatus;

		private string securityType;

		private string sectorType;

		/// <summary>
		/// Lot size as an int. It stays at the default 0 until AssignValue or SetSharesPerLot sets
		/// it.
		/// </summary>
		private int sharesPerLot;

		private string notation;

		private string notationDesc;

		public string GetStock()
		{
			return stock;
		}

		public void SetStock(string stock)
		{
			this.stock = stock;
		}

		public string GetStockName()
		{
			return stockName;
		}

		public void SetStockName(string stockName)
		{
			this.stockName = stockName;
		}

		public string GetSecurityStatus()
		{
			return securityStatus;
		}

		public void SetSecurityStatus(string securityStatus)
		{
			this.securityStatus = securityStatus;
		}

		public string GetSecurityType()
		{
			return securityType;
		}

		public void SetSecurityType(string securityType)
		{
			this.securityType = securityType;
		}

		public string GetSectorType()
		{
			return sectorType;
		}

		public void SetSectorType(string sectorType)
		{
			this.sectorType = sectorType;
		}

		public int GetSharesPerLot()
		{
			return sharesPerLot;
		}

		public void SetSharesPerLot(int sharesPerLot)
		{
			this.sharesPerLot = sharesPerLot;
		}

		public string GetNotation()
		{
			return notation;
		}

		public void SetNotation(string notation)
		{
			this.notation = notation;
		}

		public string GetNotationDesc()
		{
			return notationDesc;
		}

		public void SetNotationDesc(string notationDesc)
		{
			this.notationDesc = notationDesc;
		}

		public override bool AssignValue(string[] arrData)
		{
			AssignHeaderValue(arrData);
			SetStock(arrData[3]);
			SetStockName(arrData[4]);
			// Status, security type and sector type are raw codes, with no lookup or validation
			// here.
			SetSecurityStatus(arrData[5]);
			SetSecurityType(arrData[6]);
			SetSectorType(arrData[7]);
			// Shares per lot is parsed as int. Other code that converts lots to shares depends on
			// this value.
			SetSharesPerLot(StringUtil.ToInt(arrData[8]));
			SetNotation(arrData[9]);
			SetNotationDesc(arrData[10]);
			// Field 10 is the last one read, so at least 11 fields are needed. The method returns
			// true on every path.
			return true;
		}
	}
}
