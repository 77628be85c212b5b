/*
 * Turns one member account message, given as an array of text entries, into a MemberListRespond
 * holding one MemberListField. AssignValue reads the header, keeps the flag at index 4 unchanged
 * as the request type, stores index 5 as the raw field block and hands it to ParseField.
 * ParseField splits the block into rows of key and value, builds a fresh MemberListField and
 * copies each known key into it, turning the account type letter into a word on the way. The raw
 * block, the request type and the parsed object all stay on the instance for callers after
 * AssignValue.
 */
using System;
using TraderVersion.Utililty;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Every member is a string taken as sent, except the account type, which ParseField stores as
    /// a word such as "Regular". A key absent from the block leaves its member null.
    /// </summary>
    public class MemberListField
    {

        String userAccountId;
        String userid;
        String parentid;
        String username;
        String fullname;
        String userAccountType;
        String userType;
        String level;
        String status;
        String isActive;
        String account;
        String userAccountName;
        String userNameAlias;
        String officeId;
        String officeName;

        public String GetUserAccountId()
        {
            return this.userAccountId;
        }
        public void SetUserAccountId(String userAccountId)
        {
            this.userAccountId = userAccountId;
        }
        public String GetUserid()
        {
            return this.userid;
        }
        public void SetUserid(String userid)
        {
            this.userid = userid;
        }
        public String GetParentid()
        {
            return this.parentid;
        }
        public void SetParentid(String parentid)
        {
            this.parentid = parentid;
        }
        public String GetUsername()
        {
            return this.username;
        }
        public void SetUsername(String username)
        {
            this.username = username;
        }
        public String GetFullname()
        {
            return this.fullname;
        }
        public void SetFullname(String fullname)
        {
            this.fullname = fullname;
        }
        public String GetUserAccountType()
        {
            return this.userAccountType;
        }
        public void SetUserAccountType(String userAccountType)
        {
            this.userAccountType = userAccountType;
        }
        public String GetUserType()
        {
            return this.userType;
        }
        public void SetUserType(String type)
        {
            this.userType = type;
        }
        public String GetLevel()
        {
            return this.level;
        }
        public void SetLevel(String level)
        {
            this.level = level;
        }
        public String GetStatus()
        {
            return this.status;
        }
        public void SetStatus(String status)
        {
            this.status = status;
        }
        public String GetIsActive()
        {
            return this.isActive;
        }
        public void SetIsActive(String isActive)
        {
            this.isActive = isActive;
        }
        public String GetAccount()
        {
            return this.account;
        }
        public void SetAccount(String account)
        {
            this.account = account;
        }
        public String GetUserAccountName()
        {
            return this.userAccountName;
        }
        public void SetUserAccountName(String userAccountName)
        {
            this.userAccountName = userAccountName;
        }
        public String GetUserNameAlias()
        {
            return this.userNameAlias;
        }
        public void SetUserNameAlias(String userNameAlias)
        {
            this.userNameAlias = userNameAlias;
        }
        public String GetOfficeId()
        {
            return this.officeId;
        }
        public void SetOfficeId(String officeId)
        {
            this.officeId = officeId;
        }
        public String GetOfficeName()
        {
            return this.officeName;
        }
        public void SetOfficeName(String officeName)
        {
            this.officeName = officeName;
        }

    }
    /// <summary>
    /// Wraps one member account message; unlike the other responses it keeps the flag at index 4 as
    /// a raw string without mapping it.
    /// </summary>
    public class MemberListRespond : TransactionMessage
    {
        /// <summary>
        /// Null until AssignValue or SetRequestType runs, and read back through GeRequestType.
        /// </summary>
        String requestType;
        String msgFieldRaw;
        MemberListField field;
        public MemberListRespond()
            : base()
        {
            // Starting with an empty field object means GetFieldData is non-null before the first
            // message.
            field = new MemberListField();
        }
        public void SetRequestType(String reqType)
        {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(String raw)
        {
            msgFieldRaw = raw;
        }

        /// <summary>
        /// Returns the raw request flag string from index 4 of the message.
        /// </summary>
        public String GeRequestType()
        {
            return requestType;

        }
        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;

        }
        public MemberListField GetFieldData()
        {
            return field;

        }
        public void SetFieldData(MemberListField _field)
        {
            this.field = _field;

        }

        /// <summary>
        /// Requires at least six entries: index 4 is stored as the request type and index 5 is
        /// parsed as the field block.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            // The reads at index 4 and 5 run outside ParseField's try, so a short array throws to
            // the caller rather than being swallowed.
            AssignHeaderValue(arrData);

            this.SetRequestType(arrData[3 + 1]);

            this.SetMsgFieldRaw(arrData[3 + 2]);
            // The raw block is saved first, so it stays readable through GetMsgFieldRaw even when
            // ParseField stops partway.
            ParseField(GetMsgFieldRaw());

            // Returns true whenever the indexing succeeds, whatever ParseField managed to fill.
            return true;
        }

        public String MsgToString()
        {
            return "";
        }
        /// <summary>
        /// Keys "0" to "14" map one to one onto the account fields; unknown keys are ignored and a
        /// repeated key keeps its last value.
        /// </summary>
        private void ParseField(String raw)
        {
            try
            {
                // Each call starts from a new object, so fields from an earlier message never leak
                // into this one. A null block throws at the Split that follows and leaves the new
                // object empty.
                field = new MemberListField();

                String[] raws = raw.Split(HOPSROW_DELIMITER);
                foreach (String row in raws)
                {
                    // Only the first two pieces of a row are used, so a value that contains the
                    // column delimiter keeps just the text before that delimiter.
                    String[] fields = row.Split(HOPSCOL_DELIMITER);
                    // A row with no column delimiter, such as an empty trailing row, yields one
                    // piece and is skipped.
                    if (fields.Length > 1)
                    {
                        switch (fields[0])
                        {
                            // Each row is matched on its own, so keys may arrive in any order
                            // within the block.
                            case "0":
                                field.SetUserAccountId(fields[1]);
                                break;
                            case "1":
                                field.SetUserid(fields[1]);
                                break;
                            case "2":
                                field.SetParentid(fields[1]);
                                break;
                            case "3":
                                field.SetUsername(fields[1]);
                                break;
                            case "4":
                                field.SetFullname(fields[1]);
                                break;
                            // The account type letter is matched case-insensitively and stored as
                            // a word, for example "n" becomes "Netting"; an unlisted code "x"
                            // becomes "Unknown - x", so the original code is still visible.
                            case "5":
                                if (fields[1].Equals("r", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // The word is written back into fields[1] so that the single
                                    // SetUserAccountType call after the chain stores whichever
                                    // text was chosen.
                                    fields[1] = "Regular";
                                }
                                else if (fields[1].Equals("n", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    fields[1] = "Netting";
                                }
                                else if (fields[1].Equals("m", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    fields[1] = "Margin";
                                }
                                else
                                {
                                    // Surrounding spaces defeat the match: " n" gives "Unknown -
                                    // n", and an empty value gives "Unknown - " with nothing after
                                    // it.
                                    fields[1] = "Unknown - " + fields[1];
                                }
                                field.SetUserAccountType(fields[1]);
                                break;
                            // The remaining keys, including status and the active flag, are stored
                            // as raw text without any conversion or check.
                            case "6":
                                field.SetUserType(fields[1]);
                                break;
                            case "7":
                                field.SetLevel(fields[1]);
                                break;
                            case "8":
                                field.SetStatus(fields[1]);
                                break;
                            case "9":
                                field.SetIsActive(fields[1]);
                                break;
                            case "10":
                                field.SetAccount(fields[1]);
                                break;
                            case "11":
                                field.SetUserAccountName(fields[1]);
                                break;
                            case "12":
                                field.SetUserNameAlias(fields[1]);
                                break;
                            case "13":
                                field.SetOfficeId(fields[1]);
                                break;
                            case "14":
                                field.SetOfficeName(fields[1]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors are written to the console and then dropped; the partly filled
                // field object stays in place.
                Console.WriteLine(ex.Message.ToString());
            }

        }
    }
}
