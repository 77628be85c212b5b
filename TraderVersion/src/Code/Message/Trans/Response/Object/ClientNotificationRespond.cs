/*
 * Parses a client notification message into a ClientNotificationRespondField together with a
 * change flag. AssignValue calls AssignHeaderValue, maps element 4 to INSERT, UPDATE or DELETE,
 * then ParseField turns the body's numbered key/value rows into typed properties. Unlike
 * ClientAccountPositionRespondField, the ratio values here are read straight from the message
 * rather than computed.
 */
using System;
using TraderVersion.Code.Message.Trans.Request;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class ClientNotificationRespondField
    {
        public String UserID { get; set; }
        public String UserName { get; set; }
        public String ClientAccID { get; set; }
        public String ClientAccName { get; set; }
        public String ClientAccType { get; set; }
        public String NotificationType { get; set; }
        public String NotificationLevel { get; set; }
        public String NotifMessage { get; set; }
        public Int64 CashEndingBalance { get; set; }
        public Double MarketValue { get; set; }
        public Double LqValue { get; set; }
        /// <summary>
        /// RatioLq and RatioMP are taken as sent in keys 11 and 12; nothing here recomputes them
        /// from the balance.
        /// </summary>
        public Double RatioLq { get; set; }
        public Double RatioMP { get; set; }
    }

    public class ClientNotificationRespond : TransactionMessage
    {
        /// <summary>
        /// Change flag chosen from element 4 of the message and read back through GetResponseType.
        /// </summary>
        private ResponseFlagType responseType;
        private String msgFieldRaw;
        private ClientNotificationRespondField field;


        /// <summary>
        /// Gives GetFieldData an empty object before the first message arrives.
        /// </summary>
        public ClientNotificationRespond()
        {
            field = new ClientNotificationRespondField();
        }

        public void SetResponseType(ResponseFlagType reqType)
        {
            responseType = reqType;
        }
        public void SetMsgFieldRaw(String raw)
        {
            this.msgFieldRaw = raw;
        }

        //gets
        public ResponseFlagType GetResponseType() { return responseType; }
        public String GetMsgFieldRaw() { return msgFieldRaw; }
        public ClientNotificationRespondField GetFieldData() { return field; }

        //sets
        public void SetFieldData(ClientNotificationRespondField _field) { field = _field; }


        /// <summary>
        /// Element 4 picks the flag: "u" gives UPDATE, "d" gives DELETE, and "i" or any other
        /// value, empty included, gives INSERT. Indices 4 and 5 must exist or the method throws.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            base.AssignHeaderValue(arrData);
            switch (arrData[4])
            {
                case "i":
                    SetResponseType(ResponseFlagType.INSERT);
                    break;
                case "u":
                    SetResponseType(ResponseFlagType.UPDATE);
                    break;
                case "d":
                    SetResponseType(ResponseFlagType.DELETE);
                    break;
                default:                // snapshot
                    SetResponseType(ResponseFlagType.INSERT);
                    break;
            }
            
            SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            String retval = "";

            return retval;
        }

        private void ParseField(String raw)
        {
            try
            {
                field = new ClientNotificationRespondField();
                String[] arrField = raw.Split('\u0004');
                String[] arrFieldRow;
                foreach (String strRow in arrField)
                {
                    arrFieldRow = strRow.Split('\u0003');
                    if (arrFieldRow.Length > 1)
                    {
                        try
                        {
                            // Keys outside 0 to 12 are ignored; a repeated key overwrites the
                            // earlier value.
                            switch (arrFieldRow[0])
                            {
                                case "0":
                                    field.UserID = StringUtil.CastToString(arrFieldRow[1]);
                                    break;
                                case "1":
                                    field.UserName = StringUtil.CastToString( arrFieldRow[1]);
                                    break;
                                case "2":
                                    field.ClientAccID = StringUtil.CastToString( arrFieldRow[1]);
                                    break;
                                case "3":
                                    field.ClientAccName = StringUtil.CastToString( arrFieldRow[1]);
                                    break;
                                case "4":
                                    field.ClientAccType = StringUtil.CastToString(arrFieldRow[1]);
                                    break;
                                case "5":
                                    field.NotificationType = StringUtil.CastToString(arrFieldRow[1]);
                                    break;
                                case "6":
                                    field.NotificationLevel = StringUtil.CastToString(arrFieldRow[1]);
                                    break;
                                case "7":
                                    field.NotifMessage = StringUtil.CastToString(arrFieldRow[1]);
                                    break;
                                case "8":
                                    field.CashEndingBalance = StringUtil.ToLong(arrFieldRow[1]);
                                    break;
                                case "9":
                                    field.MarketValue = StringUtil.ToLong(arrFieldRow[1]);
                                    break;
                                case "10":
                                    field.LqValue = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                case "11":
                                    field.RatioLq = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                case "12":
                                    field.RatioMP = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                
                            }
                        }
                        catch (Exception ee)
                        {
                            // A failure on one row is printed and later rows still run; a failure
                            // outside the loop, such as a null body, is caught below and leaves
                            // the new empty field object.
                            Console.WriteLine(ee.Message);
                        }

                    }

                }

            }
            catch(Exception ee)
            {

            }
        }
    }
}
