/*
 * Turns one link message, given as an array of text entries, into a LinkRespond. AssignValue reads
 * the header, maps the flag at index 4 to INSERT, UPDATE or DELETE, stores index 5 as the raw
 * field block and passes it to ParseField. ParseField splits that block into rows and each row
 * into a key and a value, filling a fresh LinkRespondField from keys "0", "1" and "2". Both the
 * raw block and the parsed object stay on the instance for callers to read after AssignValue.
 */
using System;
using TraderVersion.Utililty;
using TraderVersion.Message.Util;
using TraderVersion.Code.Consts;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// LinkRespond.ParseField fills this holder. A key absent from the block leaves its member at
    /// the default: null for the two strings and default(LinkTypeURL) for the type.
    /// </summary>
    public class LinkRespondField
    {

        LinkTypeURL fURLType;
        String fURLName;
        String fURL;

        public LinkTypeURL GetURLType()
        {
            return this.fURLType;
        }
        public void SetURLType(LinkTypeURL fURLType)
        {
            this.fURLType = fURLType;
        }
        public String GetURLName()
        {
            return this.fURLName;
        }
        public void SetURLName(String fURLName)
        {
            this.fURLName = fURLName;
        }
        public String GetURL()
        {
            return this.fURL;
        }
        public void SetURL(String fURL)
        {
            this.fURL = fURL;
        }
    }

    /// <summary>
    /// Wraps one link message: the insert/update/delete flag plus a link's type, display name and
    /// address.
    /// </summary>
    public class LinkRespond : TransactionMessage
    {
        /// <summary>
        /// Holds default(ResponseFlagType) until AssignValue or SetResponseType sets it.
        /// </summary>
        ResponseFlagType responseType;
        string msgFieldRaw;
        LinkRespondField field;
        public LinkRespond()
            : base()
        {
            // Creating an empty field object here lets GetFieldData return a non-null object even
            // before any message is assigned.
            field = new LinkRespondField();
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
        public LinkRespondField GetFieldData()
        {
            return this.field;

        }
        public void SetFieldData(LinkRespondField _field)
        {
            this.field = _field;

        }

        public override bool AssignValue(String[] arrData)
        {
            // The reads at index 4 and 5 sit outside ParseField's try, so an array that is too
            // short throws to the caller instead of being swallowed.
            AssignHeaderValue(arrData);

            // Index 4 holds the flag and index 5 the field block; a missing flag letter or an
            // unknown one both map to insert.
            switch (arrData[3 + 1])
            {
                // Matching is case-sensitive, so "I" still ends as INSERT through the default
                // branch, while "U" or "D" also become INSERT rather than UPDATE or DELETE.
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
            // The block is stored before parsing, so GetMsgFieldRaw still returns it when
            // ParseField fails partway.
            SetMsgFieldRaw(arrData[3 + 2]);
            ParseField(GetMsgFieldRaw());

            // The result is true whenever the indexing succeeds; a failed parse does not change
            // it.
            return true;
        }

        public string MsgToString()
        {
            return "";
        }
        /// <summary>
        /// Parse errors are swallowed, leaving whatever fields were set before the failure.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // A new object replaces the previous one on every call, so nothing carries over
                // from an earlier message. With a null block, the Split that follows throws and
                // leaves this object empty.
                field = new LinkRespondField();
                String[] raws = raw.Split(HOPSROW_DELIMITER);
                foreach (String row in raws)
                {
                    String[] fields = row.Split(HOPSCOL_DELIMITER);
                    // A value that itself contains the column delimiter is cut short: only the
                    // text between the first and second delimiter reaches fields[1].
                    if (fields.Length > 1)
                    {
                        switch (fields[0])
                        {
                            case "0":

                                // Key "0" carries the link type as a number; values outside the
                                // LinkTypeURL enum become Undefined instead of an unnamed enum
                                // value.
                                int f0Value = StringUtil.ToInt(fields[1]);

                                if (Enum.IsDefined(typeof(LinkTypeURL), f0Value))
                                {
                                    field.SetURLType((LinkTypeURL)f0Value);
                                }
                                else
                                {
                                    field.SetURLType(LinkTypeURL.Undefined);
                                }
                                break;
                            case "1":
                                field.SetURLName(fields[1]);
                                break;

                            case "2":
                                field.SetURL(fields[1]);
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
