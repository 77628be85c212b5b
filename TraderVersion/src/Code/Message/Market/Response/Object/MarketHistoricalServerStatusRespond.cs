/*
 * Turns a historical server status reply into an EMiHisStatus value read from position 3, and
 * keeps the text at position 4 as the message.
 */
using TraderVersion.Message.Market;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class MarketHistoricalServerStatusRespond : MarketMessage
	{
		public enum EMiHisStatus
		{
			CONNECTED,
			DISCONNECTED,
			UNKNOWN
		}

		private EMiHisStatus serverStatus;

		private string message;

		public EMiHisStatus GetServerStatus()
		{
			return serverStatus;
		}

		public void SetServerStatus(EMiHisStatus serverStatus)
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
			switch (arrData[3])
			{
			case "1":
				SetServerStatus(EMiHisStatus.CONNECTED);
				break;
			case "0":
				SetServerStatus(EMiHisStatus.DISCONNECTED);
				break;
			// Matching is exact and case-sensitive, so any other value, such as "2", " 1" or null,
			// falls to UNKNOWN instead of throwing.
			default:
				SetServerStatus(EMiHisStatus.UNKNOWN);
				break;
			}
			SetMessage(arrData[4]);
			return true;
		}
	}
}
