/*
 * Holds the "hols" request, which carries no field values because HolidayListRequestField has no
 * members. AssignValue stores slots 4 and 5 of a split message. MsgToString writes the header
 * values followed by an empty field block, joined with "|".
 */
using System;
using Newtonsoft.Json;
using TraderVersion.Message.Util;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class HolidayListRequestField
    {
        public HolidayListRequestField()
        {
        }
    }

    public class HolidayListRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private HolidayListRequestField field;

        public HolidayListRequest()
            : base()
        {
            this.SetMsgCommand("hols");
            this.field = new HolidayListRequestField();
        }

        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }
        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }
        public string GetRequestType()
        {
            return this.requestType;
        }
        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public HolidayListRequestField GetFieldData()
        {
            return this.field;
        }
        public void SetFieldData(HolidayListRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Reads indexes 4 and 5 directly, so an array of fewer than six entries throws. The raw
        /// text kept from index 5 is stored, but ParseField does not read it.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            return true;
        }

        public string MsgToString()
        {
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            // The empty block still adds a sixth slot, so the request type lands at index 4 and
            // the block at index 5, the positions AssignValue reads.
            string strField = "";
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                this.field = new HolidayListRequestField();
            }
            catch (Exception)
            {
            }
        }
    }
}
