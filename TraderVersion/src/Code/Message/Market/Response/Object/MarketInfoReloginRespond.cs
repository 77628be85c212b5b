/*
 * Holds a relogin reply in the same shape as the login reply: the header, a status at position 3
 * to compare with RELOGIN_SUCCESS or RELOGIN_FAILED, and message text at position 4.
 */
using TraderVersion.Message.Market;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class MarketInfoReloginRespond : MarketMessage
	{
		public const string RELOGIN_FAILED = "0";

		public const string RELOGIN_SUCCESS = "1";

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
			// No check is made against the two constants, so an unexpected status string is kept
			// as it is.
			SetLoginStatus(arrData[3]);
			SetMessage(arrData[4]);
			return true;
		}
	}
}
