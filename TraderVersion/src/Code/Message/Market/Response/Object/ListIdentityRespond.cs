/*
 * Carries a list reply: the base header, then three raw strings from positions 3, 4 and 5, stored
 * without conversion or checking.
 */
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class ListIdentityRespond : MarketMessage
	{
		private string msg_command_request;

		private string filter_expression;

		private string status_list;

		public string GetMsg_command_request()
		{
			return msg_command_request;
		}

		public void SetMsg_command_request(string msg_command_request)
		{
			this.msg_command_request = msg_command_request;
		}

		public string GetFilter_expression()
		{
			return filter_expression;
		}

		public void SetFilter_expression(string filter_expression)
		{
			this.filter_expression = filter_expression;
		}

		public string GetStatus_list()
		{
			return status_list;
		}

		public void SetStatus_list(string status_list)
		{
			this.status_list = status_list;
		}

		public override bool AssignValue(string[] arrData)
		{
			// arrData needs at least six elements; the setters run in order, so a short array
			// throws after the earlier fields are assigned.
			AssignHeaderValue(arrData);
			SetMsg_command_request(arrData[3]);
			SetFilter_expression(arrData[4]);
			SetStatus_list(arrData[5]);
			return true;
		}
	}
}
