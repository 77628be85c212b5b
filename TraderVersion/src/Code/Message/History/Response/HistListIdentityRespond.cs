/*
 * Parses a history response that carries a user id, a filter expression, a status list and the
 * command it answers, all kept as plain strings. AssignValue fills them from a split message after
 * the base class reads the header.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.History.Response
{
    public class HistListIdentityRespond : MarketMessage
    {
        #region Attribute
        private String msg_command_request;
        private String filter_expression;
        private String status_list;
        private String user_id;
        #endregion

	public HistListIdentityRespond()
	{
	}
	
	public String GetMsg_command_request(){
		return this.msg_command_request;
	}
	
	public void SetMsg_command_request(String msg_command_request){
		this.msg_command_request = msg_command_request;
	}
	
	public String GetFilter_expression(){
		return this.filter_expression;
	}
	
	public void SetFilter_expression(String filter_expression){
		this.filter_expression = filter_expression;
	}
	public String GetStatus_list(){
		return this.status_list;
	}
	
	public void SetStatus_list(String status_list){
		this.status_list = status_list;
	}
	
	public String GetUser_Id(){
		return this.user_id;
	}
	
	public void SetUser_Id(String user_id){
		this.user_id = user_id;
	}

	/// <summary>
	/// Needs at least 7 elements, up to arrData[6]. The wire order is command, user id, filter,
	/// status, which differs from the field order above. No field is converted.
	/// </summary>
	public override bool AssignValue(String[] arrData)
	{
		AssignHeaderValue(arrData);
		SetMsg_command_request(arrData[3]);
		SetUser_Id(arrData[4]);
		SetFilter_expression(arrData[5]);
		SetStatus_list(arrData[6]);
		return true;
    }
}
}
