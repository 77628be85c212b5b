/*
 * Decodes a server response that describes a broker bank account. AssignValue reads the header,
 * maps the one-letter flag at index 4 to a ResponseFlagType, keeps the raw field block from index
 * 5, and ParseField fills BrokerBankRespondField from keys "0" to "4". MsgToString returns an
 * empty string, so this type produces no message text of its own.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Plain holder of five strings, each stored exactly as it appears in the field block, with no
    /// conversion or trimming.
    /// </summary>
    public class BrokerBankRespondField
    {
        private string bankID;
        private string bankCode;
        private string bankName;
        private string accountNo;
        private string accountName;

        public string GetBankID()
        {
            return bankID;
        }

        public void SetBankID(string bankID)
        {
            this.bankID = bankID;
        }

        public string GetBankCode()
        {
            return bankCode;
        }

        public void SetBankCode(string bankCode)
        {
            this.bankCode = bankCode;
        }

        public string GetBankName()
        {
            return bankName;
        }

        public void SetBankName(string bankName)
        {
            this.bankName = bankName;
        }

        public string GetAccountNo()
        {
            return accountNo;
        }

        public void SetAccountNo(string accountNo)
        {
            this.accountNo = accountNo;
        }

        public string GetAccountName()
        {
            return accountName;
        }

        public void SetAccountName(string accountName)
        {
            this.accountName = accountName;
        }
    }

    public class BrokerBankRespond : TransactionMessage
    {
        private ResponseFlagType responseType;
        private string msgFieldRaw;

        private BrokerBankRespondField field;

        public BrokerBankRespond()
        {
            field = new BrokerBankRespondField();
        }

        public void SetResponseType(ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public ResponseFlagType GetResponseType()
        {
            return responseType;
        }

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public BrokerBankRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(BrokerBankRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData needs at least six entries. The flag maps "i" to INSERT, "u" to UPDATE and "d"
        /// to DELETE. Matching is exact, so "I", "" or any other value takes the default branch.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);
            switch (arrData[4])
            {
                case "i":
                    this.SetResponseType(ResponseFlagType.INSERT);
                    break;
                case "u":
                    this.SetResponseType(ResponseFlagType.UPDATE);
                    break;
                case "d":
                    this.SetResponseType(ResponseFlagType.DELETE);
                    break;
                // An unknown flag is treated as an insert, so a caller cannot tell it apart from a
                // real "i".
                default:
                    this.SetResponseType(ResponseFlagType.INSERT);
                    break;
            }

            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public string MsgToString()
        {
            return "";
        }

        /// <summary>
        /// Example: raw "0", char 3, "7", char 4, "2", char 3, "Name" sets the bank ID to "7" and
        /// the bank name to "Name", while code, account number and account name stay null. Keys
        /// outside "0" to "4" are ignored, a repeated key overwrites, and a value ends at any
        /// further char 3.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // Reset before splitting, so values from an earlier call never carry over. A null
                // raw throws on Split and is caught, leaving this empty field.
                field = new BrokerBankRespondField();

                string[] allFields = raw.Split((char)4);
                foreach (string fieldPairs in allFields)
                {
                    string[] singleField = fieldPairs.Split((char)3);

                    if (singleField.Length > 1)
                    {
                        string key = singleField[0];
                        string value = singleField[1];
                        switch (key)
                        {
                            case "0":
                                this.field.SetBankID(singleField[1]);
                                break;
                            case "1":
                                this.field.SetBankCode(singleField[1]);
                                break;
                            case "2":
                                this.field.SetBankName(singleField[1]);
                                break;
                            case "3":
                                this.field.SetAccountNo(singleField[1]);
                                break;
                            case "4":
                                this.field.SetAccountName(singleField[1]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
