/*
 * Carries a cash-deposit confirmation as a transaction message with command "dpsc" and converts
 * between CashDepositConfirmField and a pipe-separated line. AssignValue reads the header, the
 * request type and one raw field block, and ParseField unpacks that block into a fresh field
 * object. MsgToString writes the header, the request type and a block keyed "0" to "7".
 */
using System;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;
using System.Globalization;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class CashDepositConfirmRequest : TransactionMessage
    {

        private String requestType;
        private String msgFieldRaw;
        private CashDepositConfirmField field;

        public CashDepositConfirmRequest() : base()
        {
            // This command is only a default; AssignValue overwrites it with whatever the incoming
            // line carries at index 2.
            SetMsgCommand("dpsc");
            field = new CashDepositConfirmField();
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

        public CashDepositConfirmField GetFieldData()
        {
            return (CashDepositConfirmField)field;
        }

        public void SetFieldData(CashDepositConfirmField _field)
        {
            field = _field;
        }

        /// <summary>
        /// arrData needs at least six entries, or indexing throws before parsing starts; otherwise
        /// the result is true.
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

            fieldBuilder.AddData("0", GetFieldData().GetClientID());
            fieldBuilder.AddData("1", GetFieldData().GetAccountID());
            // The amount is formatted with the invariant culture, so 1234.5 is always sent as
            // 1234.5, never with the comma decimal separator some cultures use.
            fieldBuilder.AddData("2", GetFieldData().GetAmount().ToString(CultureInfo.InvariantCulture));
            fieldBuilder.AddData("3", GetFieldData().GetBankInfo());
            fieldBuilder.AddData("4", GetFieldData().GetRefNo());
            fieldBuilder.AddData("5", GetFieldData().GetExecuteDate());
            fieldBuilder.AddData("6", GetFieldData().GetRemark());
            fieldBuilder.AddData("7", GetFieldData().GetInputSource());

            msgField = fieldBuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();

        }

        /// <summary>
        /// Splits on FS into pairs and each pair on GS into key and value, reading keys 0 to 5
        /// only. A remark or input source in the block is not read back, so Remark stays null and
        /// the input source keeps its built-in text. Any exception stops parsing and keeps the keys
        /// read so far.
        /// </summary>
        private void ParseField(String raw)
        {

            try
            {
                // A fresh object on each parse, so values from an earlier parse never carry over.
                field = new CashDepositConfirmField();

                String[] tmpRaws = raw.Split(MsgConstant.FS);

                foreach (String tmpRaw in tmpRaws)
                {
                    String[] tmpField = tmpRaw.Split(MsgConstant.GS);
                    if (tmpField.Length > 1)
                    {
                        switch (tmpField[0])
                        {
                            case "0":
                                field.SetClientID(tmpField[1]);
                                break;
                            case "1":
                                field.SetAccountID(tmpField[1]);
                                break;
                            case "2":
                                field.SetAmount(StringUtil.ToDouble(tmpField[1]));
                                break;
                            case "3":
                                field.SetBankInfo(tmpField[1]);
                                break;
                            case "4":
                                field.SetRefNo(tmpField[1]);
                                break;
                            case "5":
                                field.SetExecuteDate(tmpField[1]);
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
