/*
 * Builds and parses the cash withdrawal transaction message. MsgToString joins the inherited
 * header (reference, type, command, user request), the request type and one tagged field block
 * with "|". AssignValue goes the other way: AssignHeaderValue fills the header from parts 0 to 3,
 * then the request type and raw block are stored and ParseField rebuilds the field object from
 * that block.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Cash withdrawal request message with the "cwdr" command.
    /// </summary>
    public class CashWithdrawalRequest : TransactionMessage
    {

        private String requestType;
        private String msgFieldRaw;
        /// <summary>
        /// ParseField replaces this object, so a reference taken earlier from GetFieldData does not
        /// see parsed values.
        /// </summary>
        private CashWithdrawalRequestField field;

        public CashWithdrawalRequest()
            : base()
        {
            // Only a default; AssignValue overwrites the command with whatever part 2 of the
            // incoming line holds.
            SetMsgCommand("cwdr");
            field = new CashWithdrawalRequestField();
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

        public CashWithdrawalRequestField GetFieldData()
        {
            return (CashWithdrawalRequestField)field;
        }

        public void SetFieldData(CashWithdrawalRequestField _field)
        {
            field = _field;
        }

        /// <summary>
        /// Expects at least six parts: header at 0 to 3, request type at 4 and the field block at
        /// 5; a shorter array throws.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);

            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            // Parses the stored raw text, so a null part 5 makes Split throw inside ParseField;
            // the exception is swallowed and a fresh, empty field object remains.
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

            // The request type sits at index 4, the same position AssignValue reads it from.
            builder.AddData(GetRequestType());

            String msgField = "";

            MsgFieldBuilder fieldBuilder;
            char fsChar = MsgConstant.FS;
            char gsChar = MsgConstant.GS;
            fieldBuilder = new MsgFieldBuilder(fsChar.ToString(), gsChar.ToString());

            // Each AddData call adds one tag and value pair to the block; ParseField later splits
            // pairs on FS and each pair on GS, so tag numbers here must match the switch cases
            // below.
            fieldBuilder.AddData("0", GetFieldData().GetWithdrawDate());
            fieldBuilder.AddData("1", GetFieldData().GetClientID());
            fieldBuilder.AddData("2", GetFieldData().GetAccountID());
            // The amount is passed as a double without invariant formatting, unlike the deposit
            // confirmation.
            fieldBuilder.AddData("3", GetFieldData().GetAmount());
            // Free-text fields go through ReplacePipeLine because "|" separates the message's
            // top-level parts.
            fieldBuilder.AddData("4", StringUtil.ReplacePipeLine(GetFieldData().GetBankInfo()));
            fieldBuilder.AddData("5", StringUtil.ReplacePipeLine(GetFieldData().GetRefNo()));
            fieldBuilder.AddData("6", GetFieldData().GetExecuteDate());
            fieldBuilder.AddData("7", StringUtil.ReplacePipeLine(GetFieldData().GetRemark()));
            fieldBuilder.AddData("8", GetFieldData().Password2);
            fieldBuilder.AddData("9", GetFieldData().GetInputSource());

            msgField = fieldBuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();

        }

        /// <summary>
        /// Only tags 0 to 7 are read; Password2 and the input source are not filled from raw.
        /// </summary>
        private void ParseField(String raw)
        {

            try
            {
                // A new object is created before splitting, so values from an earlier parse never
                // carry over; if parsing throws midway, the tags read so far are kept.
                field = new CashWithdrawalRequestField();

                String[] tmpRaws = raw.Split(MsgConstant.FS);

                foreach (String tmpRaw in tmpRaws)
                {
                    String[] tmpField = tmpRaw.Split(MsgConstant.GS);
                    // A part with no GS separator is skipped, and a later duplicate tag overwrites
                    // an earlier one.
                    if (tmpField.Length > 1)
                    {
                        switch (tmpField[0])
                        {
                            case "0":
                                field.SetWithdrawDate(tmpField[1]);
                                break;
                            case "1":
                                field.SetClientID(tmpField[1]);
                                break;
                            case "2":
                                field.SetAccountID(tmpField[1]);
                                break;
                            case "3":
                                field.SetAmount(StringUtil.ToDouble(tmpField[1]));
                                break;
                            case "4":
                                field.SetBankInfo(tmpField[1]);
                                break;
                            case "5":
                                field.SetRefNo(tmpField[1]);
                                break;
                            case "6":
                                field.SetExecuteDate(tmpField[1]);
                                break;
                            case "7":
                                // The remark is stored as received; the ReplacePipeLine change
                                // made when sending is not reversed here.
                                field.SetRemark(tmpField[1]);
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
