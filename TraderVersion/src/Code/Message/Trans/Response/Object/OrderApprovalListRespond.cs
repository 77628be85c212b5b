/*
 * Turns one order-approval message, given as an array of text entries, into an
 * OrderApprovalListRespond holding one OrderApprovalListResField. AssignValue reads the header,
 * maps the flag at index 4 to INSERT, UPDATE or DELETE, stores index 5 as the raw field block and
 * passes it to ParseField. ParseField builds a fresh row from rows of key and value whose keys are
 * fixed server tags, converting order ID, price, side and volume to numbers. GetAmount on the row
 * multiplies volume by price each time it is read.
 */
using System;
using TraderVersion.Utililty;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Holds one order waiting for approval; the amount is derived from volume and price, not sent.
    /// </summary>
    public class OrderApprovalListResField
    {

        String fOrderTime;
        /// <summary>
        /// Order ID, price, side and volume start at zero, so an order whose tags are absent reads
        /// as 0 rather than null.
        /// </summary>
        long fOrderID;
        String fStock;
        String fBoard;
        double fPrice;
        String fClientUsername;
        String fExecUserID;
        /// <summary>
        /// Side is kept as an integer code; this class gives its values no meaning.
        /// </summary>
        int fSide;
        String fStatus;
        long fVol;
        String fSession;
        String fGroupSplit;
        String fClientID;
        String fUserAccountID;

        public String GetOrderTime()
        {
            return this.fOrderTime;
        }
        public void SetOrderTime(String fOrderTime)
        {
            this.fOrderTime = fOrderTime;
        }
        public long GetOrderID()
        {
            return this.fOrderID;
        }
        public void SetOrderID(long fOrderID)
        {
            this.fOrderID = fOrderID;
        }
        public String GetStock()
        {
            return this.fStock;
        }
        public void SetStock(String fStock)
        {
            this.fStock = fStock;
        }
        public String GetBoard()
        {
            return this.fBoard;
        }

        public void SetBoard(String fBoard)
        {
            this.fBoard = fBoard;
        }

        public double GetPrice()
        {
            return this.fPrice;
        }

        public void SetPrice(double fPrice)
        {
            this.fPrice = fPrice;
        }
        public String GetClientUsername()
        {
            return this.fClientUsername;
        }
        public void SetClientUsername(String fClientUsername)
        {
            this.fClientUsername = fClientUsername;
        }
        public String GetExecUserID()
        {
            return this.fExecUserID;
        }
        public void SetExecUserID(String fExecUserID)
        {
            this.fExecUserID = fExecUserID;
        }
        public int GetSide()
        {
            return this.fSide;
        }
        public void SetSide(int fSide)
        {
            this.fSide = fSide;
        }
        public String GetStatus()
        {
            return this.fStatus;
        }
        public void SetStatus(String fStatus)
        {
            this.fStatus = fStatus;
        }
        public long GetVolume()
        {
            return this.fVol;
        }
        public void SetVolume(long fVol)
        {
            this.fVol = fVol;
        }
        /// <summary>
        /// Amount is volume times price, for example 500 shares at 1250.5 gives 625250.
        /// </summary>
        public double GetAmount()
        {
            // Computed on each call, so a later SetPrice or SetVolume changes the amount at once.
            // An absent volume or price tag gives 0.
            return this.fVol * this.fPrice;
        }
        public String GetSession()
        {
            return this.fSession;
        }

        public void SetSession(String fSession)
        {
            this.fSession = fSession;
        }
        public String GetGroupSplit()
        {
            return this.fGroupSplit;
        }
        public void SetGroupSplit(String fGroupSplit)
        {
            this.fGroupSplit = fGroupSplit;
        }
        public String GetClientID()
        {
            return this.fClientID;
        }
        public void SetClientID(String fClientID)
        {
            this.fClientID = fClientID;
        }
        public String GetUserAccountID()
        {
            return this.fUserAccountID;
        }
        public void SetUserAccountID(String fUserAccountID)
        {
            this.fUserAccountID = fUserAccountID;
        }

    }

    /// <summary>
    /// Wraps one order-approval message: the insert/update/delete flag plus one order row.
    /// </summary>
    public class OrderApprovalListRespond : TransactionMessage
    {
        ResponseFlagType responseType;
        string msgFieldRaw;
        OrderApprovalListResField field;
        public OrderApprovalListRespond()
            : base()
        {
            // The empty row from the constructor keeps GetFieldData non-null before the first
            // message.
            field = new OrderApprovalListResField();
        }
        public void SetResponseType(ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            msgFieldRaw = raw;
        }

        public ResponseFlagType GetResponseType()
        {
            return responseType;

        }
        public string GetMsgFieldRaw()
        {
            return msgFieldRaw;

        }
        public OrderApprovalListResField GetFieldData()
        {
            return this.field;

        }
        public void SetFieldData(OrderApprovalListResField _field)
        {
            this.field = _field;

        }

        public override bool AssignValue(String[] arrData)
        {
            // The reads at index 4 and 5 are outside ParseField's try, so an array with fewer than
            // six entries throws to the caller.
            AssignHeaderValue(arrData);

            // Index 4 holds the flag and index 5 the field block; unknown or empty flags count as
            // insert.
            switch (arrData[3 + 1])
            {
                // Matching is case-sensitive; "U" or "D" fall to the default branch and become
                // INSERT.
                case "i":
                    SetResponseType(ResponseFlagType.INSERT);
                    break;

                case "u":
                    SetResponseType(ResponseFlagType.UPDATE);
                    break;

                case "d":
                    SetResponseType(ResponseFlagType.DELETE);
                    break;

                default:
                    SetResponseType(ResponseFlagType.INSERT);
                    break;
            }
            // The raw block is kept before parsing, so it stays readable even if parsing stops
            // early.
            SetMsgFieldRaw(arrData[3 + 2]);
            ParseField(GetMsgFieldRaw());

            // True whenever the indexing succeeds, however much of the row ParseField filled.
            return true;
        }

        public string MsgToString()
        {
            return "";
        }
        /// <summary>
        /// Parse errors are swallowed, so the row stays partly filled when one conversion fails.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // A new row on each call keeps values from an earlier message out. A null block
                // throws at the Split that follows and leaves the row empty.
                field = new OrderApprovalListResField();
                String[] raws = raw.Split(HOPSROW_DELIMITER);
                foreach (String row in raws)
                {
                    // Only the first two pieces of a row are read, so a value containing the
                    // column delimiter keeps just its first piece.
                    String[] fields = row.Split(HOPSCOL_DELIMITER);
                    // A row with no column delimiter yields one piece and is skipped.
                    if (fields.Length > 1)
                    {
                        // Keys here are sparse server tags rather than a 0..n sequence, so a new
                        // field needs its exact tag; any other tag is ignored.
                        switch (fields[0])
                        {
                            // Tag "0" and the volume tag "14" are the only keys converted to long.
                            case "0":
                                field.SetOrderID(StringUtil.ToLong(fields[1]));
                                break;
                            case "2":
                                field.SetStock(fields[1]);
                                break;
                            case "13":
                                field.SetBoard(fields[1]);
                                break;
                            // Price from tag "15" and volume from tag "14" are the two inputs
                            // GetAmount multiplies, so both must be present for a nonzero amount.
                            case "15":
                                field.SetPrice(StringUtil.ToDouble(fields[1]));
                                break;
                            case "1":
                                field.SetClientUsername(fields[1]);
                                break;
                            case "69":
                                field.SetExecUserID(fields[1]);
                                break;
                            // The order time is stored as sent, with no date parsing.
                            case "7":
                                field.SetOrderTime(fields[1]);
                                break;
                            case "10":
                                // Side is stored as an integer code, converted through
                                // StringUtil.ToInt.
                                field.SetSide(StringUtil.ToInt(fields[1]));
                                break;
                            case "11":
                                field.SetStatus(fields[1]);
                                break;
                            case "14":
                                field.SetVolume(StringUtil.ToLong(fields[1]));
                                break;
                            case "12":
                                field.SetSession(fields[1]);
                                break;
                            case "40":
                                field.SetGroupSplit(fields[1]);
                                break;
                            case "70":
                                field.SetClientID(fields[1]);
                                break;
                            case "66":
                                field.SetUserAccountID(fields[1]);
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
