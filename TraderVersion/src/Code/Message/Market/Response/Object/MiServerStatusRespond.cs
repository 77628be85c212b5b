/*
 * Turns a market-info server status message into an enum state plus a text message. AssignValue
 * runs the shared header step, maps field 3 to a state and stores field 4 as it is.
 */
using TraderVersion.Message.Market;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	/// <summary>
	/// Market-info server status. The mapping matches the historical status: "1" is connected, "0"
	/// is disconnected, and anything else is unknown.
	/// </summary>
	public class MiServerStatusRespond : MarketMessage
	{
		public enum EMiServerStatus
		{
			CONNECTED,
			DISCONNECTED,
			UNKNOWN
		}

		private EMiServerStatus serverStatus;

		private string message;

		public EMiServerStatus GetServerStatus()
		{
			return serverStatus;
		}

		public void SetServerStatus(EMiServerStatus serverStatus)
		{
			this.serverStatus = serverStatus;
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
			// Matching is exact and ordinal, so "01", " 1", an empty field or a null field all
			// fall through to UNKNOWN.
			switch (arrData[3])
			{
			case "1":
				SetServerStatus(EMiServerStatus.CONNECTED);
				break;
			case "0":
				SetServerStatus(EMiServerStatus.DISCONNECTED);
				break;
			default:
				SetServerStatus(EMiServerStatus.UNKNOWN);
				break;
			}
			SetMessage(arrData[4]);
			// Returns true on every path. An array shorter than 5 fields throws
			// IndexOutOfRangeException before this point.
			return true;
		}
	}
}
