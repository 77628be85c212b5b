/*
 * Holds a login reply: the header, a status string at position 3 that callers compare with
 * LOGIN_SUCCESS or LOGIN_FAILED, and message text at position 4.
 */
using TraderVersion.Message.Market;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class MarketInfoLoginRespond : MarketMessage
	{
		public const string LOGIN_FAILED = "0";

		public const string LOGIN_SUCCESS = "1";

		private string loginStatus;

		private string message;

		public string GetLoginStatus()
		{
			return loginStatus;
		}

		public void SetLoginStatus(string loginStatus)
		{
			this.loginStatus = loginStatus;
		}

		public string GetMessage()
		{
			return message;
		}

		public void SetMessage(string message)
		{
			this.message = message;
		}

		public override bool AssignValue(string[] arrData)
		{
			AssignHeaderValue(arrData);
			// The status is stored as received, so values other than the two constants pass
			// through unchanged.
			SetLoginStatus(arrData[3]);
			SetMessage(arrData[4]);
			return true;
		}
	}
}
