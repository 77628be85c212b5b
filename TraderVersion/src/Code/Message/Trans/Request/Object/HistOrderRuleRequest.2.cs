/*
 * Builds and reads the "horu" request, which carries a stock and a from/to date pair. AssignValue
 * passes the split message to the base header code, keeps slots 4 and 5, and ParseField rebuilds
 * the field object from slot 5. MsgToString goes the other way, joining five header values and one
 * keyed field block with "|".
 */
using System;
using Newtonsoft.Json;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class HistOrderRuleRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private HistOrderRuleRequestField field;

        public HistOrderRuleRequest()
            : base()
        {
            this.SetMsgCommand("horu");
            this.field = new HistOrderRuleRequestField();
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

        public HistOrderRuleRequestField GetFieldData()
        {
            return this.field;
        }
        public void SetFieldData(HistOrderRuleRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Indexes 4 and 5 are read without a length check, so an array of fewer than six entries
        /// throws IndexOutOfRangeException out of this method.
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

            string strField = "";


            MsgFieldBuilder fieldStrBuilder;
            fieldStrBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldStrBuilder.AddData("0",
                                    GetFieldData().GetStock());
            fieldStrBuilder.AddData("1",
                                    GetFieldData().GetFromDate());
            fieldStrBuilder.AddData("2",
                                    GetFieldData().GetToDate());
            strField = fieldStrBuilder.ToString();
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // The field is replaced before parsing, so earlier values are lost. A null raw
                // makes Split throw into the empty catch, which leaves this fresh field in place.
                this.field = new HistOrderRuleRequestField();

                string[] arrField = raw.Split('\u0004');
                string[] arrData;

                foreach (string item in arrField)
                {
                    arrData = item.Split('\u0003');

                    if (arrData.Length > 1)
                    {
                        switch (arrData[0])
                        {
                            case "0":
                                this.field.SetStock(arrData[1]);
                                break;
                            case "1":
                                this.field.SetFromDate(arrData[1]);
                                break;
                            case "2":
                                this.field.SetToDate(arrData[1]);
                                break;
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
