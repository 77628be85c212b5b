/*
 * Holds a remark for one stock. AssignValue picks the remark type from the code at position 2 and
 * reads the stock code from position 3 and the margin status from position 4. GetDescription then
 * turns the stored type into display text.
 */
using System;
using TraderVersion.Message.Market;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class RemarkInfoRespond : MarketMessage
	{
		private ERemarkInfoType remarkType;

		private string stock;

		private string marginStatus;

		public ERemarkInfoType GetRemarkType()
		{
			return remarkType;
		}

		public void SetRemarkType(ERemarkInfoType remarkType)
		{
			this.remarkType = remarkType;
		}

		public string GetStock()
		{
			return stock;
		}

		public void SetStock(string stock)
		{
			this.stock = stock;
		}

		public string GetMarginStatus()
		{
			return marginStatus;
		}

		public void SetMarginStatus(string marginStatus)
		{
			this.marginStatus = marginStatus;
		}

		public string GetDescription()
		{
			// Any remark type outside the four cases below returns this empty string.
			string result = "";
			switch (remarkType)
			{
			case ERemarkInfoType.REMARK_INFO_MARGINABLE_STOCK:
				result = "Marginable Securities";
				break;
			case ERemarkInfoType.REMARK_INFO_UNMARGINABLE_STOCK:
				result = "Unmarginable Securities";
				break;
			case ERemarkInfoType.REMARK_INFO_FIRST_BOARD:
				result = "Traded on the Primary Board";
				break;
			case ERemarkInfoType.REMARK_INFO_SECONDARY_BOARD:
				result = "Traded on the Secondary Board";
				break;
			}
			return result;
		}

		public override bool AssignValue(string[] arrData)
		{
			AssignHeaderValue(arrData);
			// Codes are compared ignoring case, so "RIMS" and "rims" both select the marginable
			// type; position 2 is read after the header has been assigned.
			if (arrData[2].Equals("rims", StringComparison.InvariantCultureIgnoreCase))
			{
				SetRemarkType(ERemarkInfoType.REMARK_INFO_MARGINABLE_STOCK);
			}
			else if (arrData[2].Equals("rius", StringComparison.InvariantCultureIgnoreCase))
			{
				SetRemarkType(ERemarkInfoType.REMARK_INFO_UNMARGINABLE_STOCK);
			}
			else if (arrData[2].Equals("rifb", StringComparison.InvariantCultureIgnoreCase))
			{
				SetRemarkType(ERemarkInfoType.REMARK_INFO_FIRST_BOARD);
			}
			else if (arrData[2].Equals("risb", StringComparison.InvariantCultureIgnoreCase))
			{
				SetRemarkType(ERemarkInfoType.REMARK_INFO_SECONDARY_BOARD);
			}
			// An unmatched code leaves remarkType unchanged, so a new object keeps the enum
			// default and a reused one keeps its previous type, while stock and margin status are
			// still overwritten.
			SetStock(arrData[3]);
			SetMarginStatus(arrData[4]);
			return true;
		}
	}
}
