/*
 * Turns one split transaction message into a user detail record. AssignValue passes the whole
 * array to the inherited header handling, maps element 4 to an insert, update or delete flag,
 * keeps element 5 as raw text and hands it to ParseField. ParseField rebuilds a
 * CurrentUserDetailInfoFieldRespond from the tagged pairs in that text, with tags 0 to 8 filling
 * the user, email and two sets of bank details. Callers read the outcome through GetResponseType
 * and GetFieldData after AssignValue has run.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class CurrentUserDetailInfoRespond : TransactionMessage
    {
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;
        private CurrentUserDetailInfoFieldRespond field;

        /// <summary>
        /// Creating the field object here means GetFieldData returns a non-null, empty record even
        /// before AssignValue is called.
        /// </summary>
        public CurrentUserDetailInfoRespond()
        {
            this.field = new CurrentUserDetailInfoFieldRespond();
        }

        public void SetResponseType(TransactionMessage.ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public TransactionMessage.ResponseFlagType GetResponseType()
        {
            return this.responseType;
        }

        public String GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public CurrentUserDetailInfoFieldRespond GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(CurrentUserDetailInfoFieldRespond _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);
            // Only the lowercase letters i, u and d are recognised; any other value, including an
            // uppercase letter or an empty string, falls back to INSERT.
            switch (arrData[4])
            {
                case "i":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
                case "u":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.UPDATE);
                    break;
                case "d":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.DELETE);
                    break;
                default:
                    this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
            }
            // Indexes 4 and 5 are read outside any try block, so arrData needs at least six
            // elements or an IndexOutOfRangeException escapes AssignValue.
            SetMsgFieldRaw(arrData[5]);
			ParseField(GetMsgFieldRaw());

            return (true);
        }

        public string MsgToString()
        {
            return ("");
        }

        private void ParseField(string raw)
        {
            try
            {
                // A fresh object replaces the old one on every parse, so a reference taken earlier
                // from GetFieldData or passed in through SetFieldData keeps the previous values.
                this.field = new CurrentUserDetailInfoFieldRespond();
                String[] tmp = raw.Split((char)4);
                foreach (String content in tmp)
                {
                    String[] endText = content.Split((char)3);
                    if (endText.Length > 1)
                    {
                        switch (endText[0])
                        {
                            case "0":
                                this.field.SetUserID(endText[1]);
                                break;
                            case "1":
                                this.field.SetUserAccountID(endText[1]);
                                break;
                            case "2":
                                this.field.SetEmail(endText[1]);
                                break;
                            case "3":
                                this.field.SetBank1Name(endText[1]);
                                break;
                            case "4":
                                this.field.SetBank1AccNo(endText[1]);
                                break;
                            case "5":
                                this.field.SetBank1BeneficiaryName(endText[1]);
                                break;
                            case "6":
                                this.field.SetBank2Name(endText[1]);
                                break;
                            case "7":
                                this.field.SetBank2AccNo(endText[1]);
                                break;
                            case "8":
                                this.field.SetBank2BeneficiaryName(endText[1]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }

        }
    }
}
