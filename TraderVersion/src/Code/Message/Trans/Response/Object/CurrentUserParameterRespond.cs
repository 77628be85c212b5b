/*
 * Turns one user-parameter message into a typed settings object. AssignValue fills the header,
 * maps the flag at index 4 to a response type, stores the text at index 5 and passes it to
 * ParseField. ParseField splits that text into entries of key, character 3 and value, then
 * converts each known key's value into the matching property of a new
 * CurrentUserParameterFieldRespond. Callers read the outcome through GetResponseType,
 * GetMsgFieldRaw and GetFieldData once AssignValue has run.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Plain holder with no checks of its own, so any range rules on these values sit with the code
    /// that reads them.
    /// </summary>
    public class CurrentUserParameterFieldRespond
    {
        public String UserID { get; set; }
        public Boolean AllowLoginMock { get; set; }
        public int SessionTimeMinute { get; set; }
        /// <summary>
        /// Like the other int settings below, this keeps the number received, so 2 or -1 pass
        /// through unchanged rather than being folded into a flag.
        /// </summary>
        public int ApproveOfflineAction { get; set; }
        public Boolean AllowNotifMargin { get; set; }
        public Boolean CanSplitMatchOrder { get; set; }
        public int MaxSplitOrder { get; set; }
        public Boolean AllowAutoSplit { get; set; }
        public Int64 MaxOrderAutoSplit { get; set; }
        public Int64 MaxOrderRG_Shares { get; set; }
        public int ExitFormAfterOrder { get; set; }
        public int ConfirmOrderAfterInput { get; set; }
        public int ConfirmAfterSent { get; set; }
        public int MaxLotPerOrder { get; set; }
        public Int64 MaxValuePerOrder { get; set; }
        public int AllowBoardTN { get; set; }
        public int AllowNormalizeOrder { get; set; }
        public int TSMode { get; set; }
    }

    /// <summary>
    /// Parses the user's trading parameters; the keys "0" to "17" map in order onto the properties
    /// of CurrentUserParameterFieldRespond.
    /// </summary>
    public class CurrentUserParameterRespond : TransactionMessage
    {
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;
        private CurrentUserParameterFieldRespond field;

        /// <summary>
        /// Creating the object here means GetFieldData returns an all-default object, not null,
        /// before the first AssignValue.
        /// </summary>
        public CurrentUserParameterRespond()
        {
            this.field = new CurrentUserParameterFieldRespond();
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

        public CurrentUserParameterFieldRespond GetFieldData()
        {
            return this.field;
        }

        /// <summary>
        /// A field set here is replaced by the next AssignValue, because ParseField always builds a
        /// new object.
        /// </summary>
        public void SetFieldData(CurrentUserParameterFieldRespond _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least six elements, since indexes 4 and 5 are read directly; unknown flags
        /// become INSERT, and the method always returns true.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            // The header is filled from the same array before the flag and body are read.
            AssignHeaderValue(arrData);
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
            // The raw text is stored before parsing, so it stays readable even when ParseField
            // stops early.
            SetMsgFieldRaw(arrData[5]);
            // A caller that kept the object from an earlier GetFieldData still holds the old
            // values, since parsing assigns a new object instead of changing that one.
            ParseField(GetMsgFieldRaw());

            return (true);
        }

        public string MsgToString()
        {
            return ("");
        }

        private void ParseField(string raw)
        {
            // A null body throws at Split just after the reset and is caught, so the result is an
            // all-default object.
            try
            {
                // Starting from a new object means keys that are absent stay at their defaults:
                // null for UserID, 0 for numbers and false for flags.
                this.field = new CurrentUserParameterFieldRespond();
                // For example, a body of "2", character 3, "30", character 4, "1", character 3,
                // "1" gives two entries, which set SessionTimeMinute to 30 and AllowLoginMock to
                // true.
                String[] tmp = raw.Split((char)4);
                foreach (String content in tmp)
                {
                    String[] endText = content.Split((char)3);
                    // Entries with no character 3 are skipped, including the empty one left by a
                    // trailing character 4; text after a second character 3 is ignored.
                    if (endText.Length > 1)
                    {
                        // Keys are matched as exact strings, so "02" or " 2" match nothing and are
                        // dropped, and a repeated key keeps its last value.
                        switch (endText[0])
                        {
                            case "0":
                                // UserID is the only property kept as text; the rest go through
                                // the numeric converters.
                                this.field.UserID = StringUtil.CastToString(endText[1]);
                                break;
                            case "1":
                                // Only the value 1 gives true; 0, 2 or any other number gives
                                // false.
                                this.field.AllowLoginMock = (StringUtil.ToInt(endText[1]) == 1 ? true : false);
                                break;
                            case "2":
                                this.field.SessionTimeMinute = StringUtil.ToInt(endText[1]);
                                break;
                            case "3":
                                this.field.ApproveOfflineAction = StringUtil.ToInt(endText[1]);
                                break;
                            case "4":
                                this.field.AllowNotifMargin = (StringUtil.ToInt(endText[1]) == 1 ? true : false);
                                break;
                            case "5":
                                this.field.CanSplitMatchOrder = (StringUtil.ToInt(endText[1]) == 1 ? true : false);
                                break;
                            case "6":
                                // MaxSplitOrder is read as int even though MaxOrderAutoSplit under
                                // key 8 is read as long.
                                this.field.MaxSplitOrder = StringUtil.ToInt(endText[1]);
                                break;
                            case "7":
                                this.field.AllowAutoSplit = (StringUtil.ToInt(endText[1]) == 1 ? true : false);
                                break;
                            case "8":
                                // Keys 8, 9 and 14 are read as long, so values above the int range
                                // are kept here.
                                this.field.MaxOrderAutoSplit = StringUtil.ToLong(endText[1]);
                                break;
                            case "9":
                                this.field.MaxOrderRG_Shares = StringUtil.ToLong(endText[1]);
                                break;
                            case "10":
                                // Keys 10 to 12 are kept as ints rather than mapped to true or
                                // false like keys 1, 4, 5 and 7.
                                this.field.ExitFormAfterOrder = StringUtil.ToInt(endText[1]);
                                break;
                            case "11":
                                this.field.ConfirmOrderAfterInput = StringUtil.ToInt(endText[1]);
                                break;
                            case "12":
                                this.field.ConfirmAfterSent = StringUtil.ToInt(endText[1]);
                                break;
                            case "13":
                                // If a conversion throws, the catch below ends the parse, and keys
                                // after the failing entry are left at their defaults.
                                this.field.MaxLotPerOrder = StringUtil.ToInt(endText[1]);
                                break;
                            case "14":
                                this.field.MaxValuePerOrder = StringUtil.ToLong(endText[1]);
                                break;
                            case "15":
                                // Keys 15 to 17 also keep the raw integer, so any code reading
                                // them must handle values other than 0 and 1.
                                this.field.AllowBoardTN = StringUtil.ToInt(endText[1]);
                                break;
                            case "16":
                                this.field.AllowNormalizeOrder = StringUtil.ToInt(endText[1]);
                                break;
                            case "17":
                                this.field.TSMode = StringUtil.ToInt(endText[1]);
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
