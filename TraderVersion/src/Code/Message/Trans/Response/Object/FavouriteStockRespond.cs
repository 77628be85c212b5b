/*
 * Reads a favourite stock group out of a split transaction message. FavouriteStockRespond takes
 * the flag from element 4 and the raw field text from element 5, and its ParseField splits that
 * text on char 4 into records and on char 3 into tag and value. Tags 0 to 3 fill a
 * FavouriteStockRespondField with the favourite ID, user ID, group name and stock list, which
 * callers get back through GetFieldData.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Stores every value as the raw string taken from the message; nothing is converted or
    /// validated here, so the stock list keeps whatever format the sender used.
    /// </summary>
    public class FavouriteStockRespondField
    {
        private String fFavID;
        private String fUserID;
        private String fGroupName;
        private String fStockList;

        public String GetFavID()
        {
            return this.fFavID;
        }

        public void SetFavID(String fFavID)
        {
            this.fFavID = fFavID;
        }

        public String GetUserID()
        {
            return this.fUserID;
        }

        public void SetUserID(String fUserID)
        {
            this.fUserID = fUserID;
        }

        public String GetGroupName()
        {
            return this.fGroupName;
        }

        public void SetGroupName(String groupName)
        {
            this.fGroupName = groupName;
        }

        public String GetStockList()
        {
            return this.fStockList;
        }

        public void SetStockList(String stockList)
        {
            this.fStockList = stockList;
        }
    }

    public class FavouriteStockRespond : TransactionMessage
    {
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;
        private FavouriteStockRespondField field;

        public FavouriteStockRespond()
        {
            this.field = new FavouriteStockRespondField();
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

        public FavouriteStockRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(FavouriteStockRespondField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);
            // Example: a message whose element 4 is "u" yields UPDATE, while "U" or "x" yields
            // INSERT.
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
            // Element 5 must exist, so arrData needs at least six entries or the index throws
            // before any parsing starts.
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            // The result is true whenever the method returns; failures inside ParseField are
            // swallowed there and do not change it.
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
                // The field object is replaced on every parse, so earlier references from
                // GetFieldData keep their old values.
                this.field = new FavouriteStockRespondField();
                String[] tmp = raw.Split((char)4);
                foreach (String content in tmp)
                {
                    // For raw text made of tag 2, char 3, Tech, char 4, tag 3, char 3, A;B, the
                    // two records set GroupName to Tech and StockList to A;B, leaving FavID and
                    // UserID null.
                    String[] endText = content.Split((char)3);
                    if (endText.Length > 1)
                    {
                        switch (endText[0])
                        {
                            case "0":
                                this.field.SetFavID(endText[1]);
                                break;
                            case "1":
                                this.field.SetUserID(endText[1]);
                                break;
                            case "2":
                                this.field.SetGroupName(endText[1]);
                                break;
                            case "3":
                                this.field.SetStockList(endText[1]);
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
