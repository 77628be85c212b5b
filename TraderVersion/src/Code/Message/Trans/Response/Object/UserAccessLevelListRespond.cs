/*
 * Reads one user access-level entry from a reply into a UserAccessLevelListRespondField.
 * AssignValue sets the shared header, takes element 4 as the request type and element 5 as raw
 * field text. ParseField splits that text on 0x04 into entries and each entry on 0x03 into a key
 * and a value. Keys 0 to 7 fill the properties in declaration order, with UserGroupLevel and Allow
 * converted through StringUtil.ToInt.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Each parse yields one entry; integer properties stay 0 and strings stay null when their key
    /// is absent.
    /// </summary>
    public class UserAccessLevelListRespondField
    {
        public string AccessID { get; set; }
        public int UserGroupLevel { get; set; }
        public string FormClassName { get; set; }
        public string ControlName { get; set; }
        public string ControlType { get; set; }
        public string SubMemberName { get; set; }
        public int Allow { get; set; }
        public string AppType { get; set; }
    }

    public class UserAccessLevelListRespond : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;

        /// <summary>
        /// Replaced on each parse by a new object, so an instance from GetFieldData or SetFieldData
        /// is not refilled.
        /// </summary>
        private UserAccessLevelListRespondField field;

        public UserAccessLevelListRespond()
        {
            field = new UserAccessLevelListRespondField();
        }

        public void SetRequestType(String reqType)
        {
            requestType = reqType;
        }

        public void SetMsgFieldRaw(String raw)
        {
            msgFieldRaw = raw;
        }

        public String GeRequestType()
        {
            return requestType;
        } 

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public UserAccessLevelListRespondField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(UserAccessLevelListRespondField _field)
        {
            this.field = _field;
        }

        public override Boolean AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            // arrData needs at least six elements for this indexing.
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            return "";
        }

        private void ParseField(String raw)
        {
            // An exception, such as one from a null raw string, is discarded and leaves field with
            // the properties set so far.
            try
            {
                field = new UserAccessLevelListRespondField();
                String[] arrRaw = raw.Split((char)0x04);
                String[] arrRaw1;

                foreach (String msg in arrRaw)
                {
                    arrRaw1 = msg.Split((char)0x03);
                    // Entries with no 0x03 are skipped, text after a second 0x03 is dropped, and a
                    // later duplicate key wins.
                    if (arrRaw1.Length > 1)
                    {
                        // Example: "1" 0x03 "3" 0x04 "6" 0x03 "1" sets UserGroupLevel and Allow
                        // from ToInt of "3" and "1"; keys above 7 are ignored.
                        switch (arrRaw1[0])
                        {
                            case "0":
                                field.AccessID = arrRaw1[1];
                                break;
                            case "1":
                                field.UserGroupLevel = StringUtil.ToInt(arrRaw1[1]);
                                break;
                            case "2":
                                field.FormClassName = arrRaw1[1];
                                break;
                            case "3":
                                field.ControlName = arrRaw1[1];
                                break;
                            case "4":
                                field.ControlType = arrRaw1[1];
                                break;
                            case "5":
                                field.SubMemberName = arrRaw1[1];
                                break;
                            case "6":
                                field.Allow = StringUtil.ToInt(arrRaw1[1]);
                                break;
                            case "7":
                                field.AppType = arrRaw1[1];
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
