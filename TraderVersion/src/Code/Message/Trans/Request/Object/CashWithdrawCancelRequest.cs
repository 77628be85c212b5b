/*
 * Carries a cash-withdrawal cancel as a transaction message with command "cwdc"; its only field is
 * the withdrawal ID. AssignValue reads the header, the request type and the raw field block, and
 * ParseField takes key "0" from that block. MsgToString writes the same layout with a block of one
 * pair.
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class CashWithdrawCancelRequest : TransactionMessage
    {

        private String requestType;
        private String msgFieldRaw;
        private CashWithdrawCancelRequestField field;

        public CashWithdrawCancelRequest()
            : base()
        {
            // Only a default; AssignValue replaces it with the command in the incoming line.
            SetMsgCommand("cwdc");
            field = new CashWithdrawCancelRequestField();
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

        public CashWithdrawCancelRequestField GetFieldData()
        {
            return (CashWithdrawCancelRequestField)field;
        }

        public void SetFieldData(CashWithdrawCancelRequestField _field)
        {
            field = _field;
        }

        /// <summary>
        /// arrData must have at least six entries; index 5 holds the field block.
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

            fieldBuilder.AddData("0", GetFieldData().CashWithdrawID);            
            msgField = fieldBuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();

        }

        private void ParseField(String raw)
        {

            try
            {
                // Starts from a new field object, so a block without key 0, or a null block,
                // leaves CashWithdrawID null. Other keys are ignored, and only the text between
                // the first and second GS becomes the ID.
                field = new CashWithdrawCancelRequestField();

                String[] tmpRaws = raw.Split(MsgConstant.FS);

                foreach (String tmpRaw in tmpRaws)
                {
                    String[] tmpField = tmpRaw.Split(MsgConstant.GS);
                    if (tmpField.Length > 1)
                    {
                        switch (tmpField[0])
                        {
                            case "0":
                                field.CashWithdrawID = tmpField[1];
                                break;

                        }
                    }
                }
            }
            catch (Exception )
            {
            }
        }

    }

}
