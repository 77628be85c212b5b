/*
 * Builds and reads the "odal" request line, which carries no field values. MsgToString writes the
 * header, the request type and an empty slot 5. AssignValue keeps slot 5 raw, and ParseField
 * resets OrderApprovalListField and then walks the pairs without storing any of them.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// This holder has no members, so the request sends only its header values and the request
    /// type.
    /// </summary>
    public class OrderApprovalListField
    {
        public OrderApprovalListField()
        {
        }
    }

    /// <summary>
    /// Request with command "odal". It sends an empty field slot.
    /// </summary>
    public class OrderApprovalListRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private OrderApprovalListField field;

        public OrderApprovalListRequest()
            : base()
        {
            this.SetMsgCommand("odal");
            this.field = new OrderApprovalListField();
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

        public OrderApprovalListField GetFieldData()
        {
            return this.field;
        }
        /// <summary>
        /// MsgToString never reads this object, so a holder set here changes nothing on the line.
        /// </summary>
        public void SetFieldData(OrderApprovalListField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Slot 5 is split into key/value pairs, but this request defines no keys, so every pair is
        /// dropped.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            // Slots 4 and 5 must exist or the indexing below throws, because no catch covers this
            // method.
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            // The raw text stays available through GetMsgFieldRaw even though parsing keeps none
            // of it.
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

            // The empty block is still added, so slot 5 is present.
            string strField = "";
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Resetting here discards any holder that was set earlier through SetFieldData.
                this.field = new OrderApprovalListField();

                // Splits like the other requests. With no cases, every segment falls through to
                // default.
                string[] arrField = raw.Split('\u0004');
                string[] arrData;

                foreach (string item in arrField)
                {
                    arrData = item.Split('\u0003');

                    if (arrData.Length > 1)
                    {
                        switch (arrData[0])
                        {
                            default:
                                break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

        }
    }
}
