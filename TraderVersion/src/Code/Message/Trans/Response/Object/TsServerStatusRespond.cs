/*
 * Turns one server status reply into a typed record. AssignValue lets the base class fill the
 * header, keeps index 4 as the request type and index 5 as the raw body, then calls ParseField.
 * ParseField splits the body on 0x04 into pairs and on 0x03 into key and value. Key "0" picks the
 * server type, key "1" gives a status whose meaning depends on that type, and key "2" gives the
 * description. All three land in a TsServerStatusField that is replaced on every parse, and the
 * class writes nothing back.
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Plain holder that TsServerStatusRespond.ParseField fills one key at a time.
    /// </summary>
    public class TsServerStatusField
    {
        /// <summary>
        /// Only four distinct values exist, because each long name is an alias for one of the first
        /// four. So TRADING_SERVER == TRADING is true, a switch with case labels for both would not
        /// compile, and Enum.ToString may print either name for a shared value.
        /// </summary>
        public enum EServerType { MARTINS, JATS, TS, TRADING, TRANSACTION_SERVER = TS, RMS_MARTIN_SERVER = MARTINS, RMS_JATS_SERVER = JATS, TRADING_SERVER = TRADING }
        /// <summary>
        /// UNKNOWN covers any status code that has no match below.
        /// </summary>
        public enum ETsServerStatus { DISCONNECTED, CONNECTED, BREAK, ORDER_REJECT, TRADING_PRE_OPEN, ORDER_OPEN, TRADING_AFTER_PRE_OPEN, TRADING_SESSION, TRADING_BREAK, TRADING_PRE_CLOSING, TRADING_AFTER_PRE_CLOSING, TRADING_POST_TRADING, TRADING_CLOSE, OUTSIDE_TRADING_DAY, UNKNOWN}

        /// <summary>
        /// Starts as DISCONNECTED, the first member, so a body with no key "1" reports the server
        /// as disconnected rather than UNKNOWN.
        /// </summary>
        private ETsServerStatus serverStatus;
        private EServerType serverType;
        /// <summary>
        /// Stays null unless key "2" is present.
        /// </summary>
        private String description;

        public ETsServerStatus GetServerStatus()
        {
            return serverStatus;
        }

        public void SetServerStatus(ETsServerStatus serverStatus)
        {
            this.serverStatus = serverStatus;
        }

        public EServerType GetServerType()
        {
            return serverType;
        }

        public void SetServerType(EServerType serverType)
        {
            this.serverType = serverType;
        }

        public String GetDescription()
        {
            return description;
        }

        public void SetDescription(String desc)
        {
            description = desc;
        }
    }

    /// <summary>
    /// Status reply for one server. The body holds key "0" for the server type, "1" for the status
    /// and "2" for a description.
    /// </summary>
    public class TsServerStatusRespond : TransactionMessage
    {
        /// <summary>
        /// Index 4 as received; it is neither checked nor converted.
        /// </summary>
        private String requestType;
        /// <summary>
        /// Body text as received, kept even when parsing fails, so it can be inspected after a bad
        /// parse.
        /// </summary>
        private String msgFieldRaw;

        private TsServerStatusField field;

        public TsServerStatusRespond()
        {
            // Gives GetFieldData an empty record before the first AssignValue.
            field = new TsServerStatusField();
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

        /// <summary>
        /// Returns the current record. Each AssignValue creates a new one, so a reference taken
        /// earlier keeps the earlier message's values.
        /// </summary>
        public TsServerStatusField GetFieldData()
        {
            return field;
        }

        /// <summary>
        /// Whatever is set here is discarded by the next AssignValue, since ParseField replaces the
        /// field.
        /// </summary>
        public void SetFieldData(TsServerStatusField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least 6 elements; the header comes first, then the request type and the body.
        /// </summary>
        public override Boolean AssignValue(String[] arrData)
        {
            // An array with fewer than 6 elements throws before ParseField runs, so the record
            // from the previous message is left in place.
            AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            // True is returned even when ParseField hit an error, so the result does not show
            // whether the body parsed.
            return true;
        }

        /// <summary>
        /// Unknown keys are ignored. A repeated key overwrites the earlier value, so the last one
        /// wins.
        /// </summary>
        private void ParseField(String raw)
        {
            try
            {
                // A fresh field means a message that has no key "0" leaves the type at the enum
                // default, MARTINS.
                field = new TsServerStatusField();
                // A null body throws here, and the catch below discards the exception. The fresh
                // record then keeps its defaults: MARTINS, DISCONNECTED and a null description.
                String[] arrRaw = raw.Split((char)0x04);
                String[] arrRaw1;

                foreach (String msg in arrRaw)
                {
                    // Only the first two parts are used. For the segment 2, 0x03, a, 0x03, b the
                    // description becomes "a" and "b" is dropped.
                    arrRaw1 = msg.Split((char)0x03);
                    if (arrRaw1.Length > 1)
                    {
                        // Keys are compared as exact strings, so " 1" or "01" match no case.
                        switch (arrRaw1[0])
                        {
                            // The type must come before key "1" in the body, because the status
                            // mapping reads the type that is already set.
                            case "0":
                                // A type code that matches none of these leaves the type
                                // unchanged.
                                if (arrRaw1[1] == TsServerType.SERVER_JATS)
                                {
                                    field.SetServerType(TsServerStatusField.EServerType.JATS);
                                }
                                else if (arrRaw1[1] == TsServerType.SERVER_TRADING)
                                {
                                    field.SetServerType(TsServerStatusField.EServerType.TRADING);
                                }
                                else if (arrRaw1[1] == TsServerType.SERVER_TS)
                                {
                                    field.SetServerType(TsServerStatusField.EServerType.TS);
                                }
                                else if (arrRaw1[1] == TsServerType.SERVER_MARTINS)
                                {
                                    field.SetServerType(TsServerStatusField.EServerType.MARTINS);
                                }
                                break;
                            // If key "1" comes before key "0", the type is still MARTINS from the
                            // reset. The status then goes through the three-value mapping below,
                            // even for a trading server.
                            case "1":
                                // TRADING servers report session phases, while all other servers
                                // report only offline, online or break.
                                if (field.GetServerType() == TsServerStatusField.EServerType.TRADING)
                                {
                                    // "1" is the order-open phase here, not ONLINE.
                                    if (arrRaw1[1] == TsTradingStatus.ORDER_OPEN)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.ORDER_OPEN);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.ORDER_REJECT)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.ORDER_REJECT);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_PRE_OPEN)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_PRE_OPEN);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_AFTER_PRE_OPEN)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_AFTER_PRE_OPEN);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_SESSION)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_SESSION);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_BREAK)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_BREAK);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_PRE_CLOSING)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_PRE_CLOSING);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_AFTER_PRE_CLOSING)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_AFTER_PRE_CLOSING);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_POST_TRADING)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_POST_TRADING);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.TRADING_CLOSE)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.TRADING_CLOSE);
                                    }
                                    else if (arrRaw1[1] == TsTradingStatus.OUTSIDE_TRADING_DAY)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.OUTSIDE_TRADING_DAY);
                                    }
                                    else
                                    {
                                        // Any code outside the trading list, including an empty
                                        // value, ends as UNKNOWN. It also overwrites a status set
                                        // by an earlier key "1" in the same body.
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.UNKNOWN);
                                    }
                                }
                                else
                                {
                                    // Example: "0" maps to DISCONNECTED, "1" to CONNECTED, "2" to
                                    // BREAK, and any other value such as "5" to UNKNOWN.
                                    if (arrRaw1[1] == TsServerStatus.ONLINE)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.CONNECTED);
                                    }
                                    else if (arrRaw1[1] == TsServerStatus.OFFLINE)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.DISCONNECTED);
                                    }
                                    else if (arrRaw1[1] == TsServerStatus.BREAK)
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.BREAK);
                                    }
                                    else
                                    {
                                        field.SetServerStatus(TsServerStatusField.ETsServerStatus.UNKNOWN);
                                    }
                                }
                                break;
                            // A segment that is just 2 followed by 0x03 stores an empty
                            // description, not null.
                            case "2":
                                // The description is stored as it arrives.
                                field.SetDescription(arrRaw1[1]);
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
