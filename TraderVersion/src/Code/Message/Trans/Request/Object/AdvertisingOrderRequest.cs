/*
 * Carries an advertising order as a transaction message and converts between its field object and
 * a pipe-separated line in both directions. AssignValue reads a split line: the four header parts,
 * the request type and one raw field block. ParseField unpacks that block into a fresh
 * AdvertisingOrderField. MsgToString writes the same layout back, with a field block keyed "0" to
 * "7", the same keys ParseField reads.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class AdvertisingOrderRequest : TransactionMessage
    {

        private String requestType;
        private String msgFieldRaw;
        /// <summary>
        /// Created in the constructor and replaced by a new instance on each parse.
        /// </summary>
        private AdvertisingOrderField field;

        public AdvertisingOrderRequest()
            : base()
        {
            field = new AdvertisingOrderField();
        }

        public void SetRequestType(String reqType)
        {
            requestType = reqType;
        }

        public void SetMsgFieldRaw(String raw)
        {
            msgFieldRaw = raw;
        }

        public String GetRequestType()
        {
            return requestType;
        }

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public AdvertisingOrderField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(AdvertisingOrderField _field)
        {
            field = _field;
        }

        /// <summary>
        /// arrData needs at least six entries: 0 to 3 for the header, 4 for the request type and 5
        /// for the field block. A shorter array throws IndexOutOfRangeException before parsing;
        /// otherwise the result is true.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);

            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(this.GetMsgFieldRaw());

            return true;
        }

        public String MsgToString()
        {
            MsgBuilder builder = new MsgBuilder("|");
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());

            builder.AddData(GetRequestType());

            String msgField = "";

            MsgFieldBuilder fieldBuilder;
            char fsChar = MsgConstant.FS;
            char gsChar = MsgConstant.GS;
            fieldBuilder = new MsgFieldBuilder(fsChar.ToString(), gsChar.ToString());

            fieldBuilder.AddData("0", GetFieldData().GetOrderCode());
            fieldBuilder.AddData("1", GetFieldData().GetOrderSide());
            fieldBuilder.AddData("2", GetFieldData().GetOrderQuantity());
            fieldBuilder.AddData("3", GetFieldData().GetOrderType());
            fieldBuilder.AddData("4", GetFieldData().GetOrderPrice());
            fieldBuilder.AddData("5", GetFieldData().GetUserID());
            fieldBuilder.AddData("6", GetFieldData().GetAccount());
            fieldBuilder.AddData("7", GetFieldData().GetUserAccount());

            msgField = fieldBuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();

        }

        /// <summary>
        /// Splits the block on FS into pairs and each pair on GS into key and value. Pairs without
        /// a GS and unknown keys are skipped, and only the text between the first and second GS is
        /// used as the value.
        /// </summary>
        private void ParseField(String raw)
        {

            try
            {
                // The old field object is dropped first, so earlier values never survive a parse.
                // An exception partway stops parsing and keeps only the keys read so far; the one
                // a null block causes on Split leaves every field at its default.
                field = new AdvertisingOrderField();

                String[] tmpRaws = raw.Split(MsgConstant.FS);

                foreach (String tmpRaw in tmpRaws)
                {
                    String[] tmpField = tmpRaw.Split(MsgConstant.GS);
                    if (tmpField.Length > 1)
                    {
                        switch (tmpField[0])
                        {
                            case "0":
                                field.SetOrderCode(tmpField[1]);
                                break;
                            case "1":
                                field.SetOrderSide(StringUtil.ToInt(tmpField[1]));
                                break;
                            case "2":
                                field.SetOrderQuantity(StringUtil.ToLong(tmpField[1]));
                                break;
                            case "3":
                                field.SetOrderType(StringUtil.ToInt(tmpField[1]));
                                break;
                            case "4":
                                field.SetOrderPrice(StringUtil.ToDouble(tmpField[1]));
                                break;
                            case "5":
                                field.SetUserID(tmpField[1]);
                                break;
                            case "6":
                                field.SetAccount(tmpField[1]);
                                break;
                            case "7":
                                field.SetUserAccount(tmpField[1]);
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
