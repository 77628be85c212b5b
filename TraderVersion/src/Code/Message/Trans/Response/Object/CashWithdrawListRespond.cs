/*
 * Decodes one cash withdrawal record. AssignValue reads the header, stores index 4 as the request
 * type and index 5 as the raw block, and ParseField maps keys "0" to "11" onto the properties of
 * CashWithdrawListRespondField; only Amount is converted, to double. The computed properties
 * BankName, BankAccNo and BankBeneficiaryName split BankInfo on '^' on every read, and Status
 * turns the ProcessStatus code into a label. MsgToString returns an empty string.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class CashWithdrawListRespondField
    {
        /// <summary>
        /// for later assign
        /// </summary>
        public string WithdrawID { get; set; }
        /// <summary>
        /// Raw text from key "1"; no date parsing is done here.
        /// </summary>
        public string DateTime { get; set; }
        /// <summary>
        /// for later assign
        /// </summary>
        public string ClientAccountID { get; set; }
        public double Amount { get; set; }
        /// <summary>
        /// Caret-separated text from key "4". The computed properties read its segments in order as
        /// bank name, account number and beneficiary name.
        /// </summary>
        public string BankInfo { get; set; }
        public string RefNo { get; set; }
        public string Remark { get; set; }        
        /// <summary>
        /// for later assign
        /// </summary>
        public string ExecuteDate { get; set; }
        /// <summary>
        /// Code string from key "8", which Status maps to a label.
        /// </summary>
        public string ProcessStatus { get; set; }

        #region for computed field
        /// <summary>
        /// fetchable
        /// </summary>
        public string BankName
        {
            // First caret segment, or "" when BankInfo is null or empty. With no caret, the whole
            // BankInfo is returned. Example: "X^123^Y" gives "X".
            get
            {
                string bankName = "";
                if (!string.IsNullOrEmpty(BankInfo))
                {
                    string[] BankData = BankInfo.Split('^');
                    bankName = BankData[0];
                }
                return bankName;
            }
        }
        /// <summary>
        /// fetchable
        /// </summary>
        public string BankAccNo
        {
            // Second segment, guarded by Length > 1, so "X" alone gives "". Example: "X^123^Y"
            // gives "123".
            get
            {
                string bankAccount = "";
                if (!string.IsNullOrEmpty(BankInfo))
                {
                    string[] BankData = BankInfo.Split('^');
                    if (BankData.Length > 1)
                    {
                        bankAccount = BankData[1];
                    }
                }
                return bankAccount;
            }
        }
        /// <summary>
        /// for later assign, now included in BankInfo
        /// </summary>
        public string BankBeneficiaryName
        {
            // Third segment, guarded by Length > 2, so "X^123" gives "". Any segments after the
            // third are ignored.
            get
            {
                string BeneficiaryName = "";
                if (!string.IsNullOrEmpty(BankInfo))
                {
                    string[] BankData = BankInfo.Split('^');
                    if (BankData.Length > 2)
                    {
                        BeneficiaryName = BankData[2];
                    }
                }
                return BeneficiaryName;
            }
        }
        /// <summary>
        /// fetchable
        /// </summary>
        public string Status
        {
            // Exact string comparisons: null or "" gives "Not Set", "0" gives Submitted, "1"
            // Processed, "2" Transferred and "3" Cancelled. Anything else, such as "4" or " 1"
            // with a space, gives "Unknown".
            get
            {
                if (string.IsNullOrEmpty(ProcessStatus))
                {
                    return "Not Set";
                }
                else if (ProcessStatus == "0")
                {
                    return "Submitted";
                }
                else if (ProcessStatus == "1")
                {
                    return "Processed";
                }
                else if (ProcessStatus == "2")
                {
                    return "Transferred";
                }
                else if (ProcessStatus == "3")
                {
                    return "Cancelled";
                }

                return "Unknown";
            }
        }
        /// <summary>
        /// for later assign
        /// </summary>
        public string ProcessDate { get; set; }

        /// <summary>
        /// Filled from keys "10" and "11".
        /// </summary>
        public string ClientAccountType { get; set; }
        public string ClientAccountName { get; set; }
        #endregion
    }

    /// <summary>
    /// The getter for the request type is named GeRequestType; callers must use that exact name.
    /// </summary>
    public class CashWithdrawListRespond : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private CashWithdrawListRespondField field;

        public CashWithdrawListRespond()
        {
            field = new CashWithdrawListRespondField();
        }

        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public string GeRequestType()
        {
            return requestType;
        }

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public CashWithdrawListRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(CashWithdrawListRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData must have at least six entries, or indexing throws before the block is parsed.
        /// Returns true whenever it completes.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public string MsgToString()
        {
            return "";
        }

        private void ParseField(string raw)
        {
            try
            {
                // Reset first, so each call starts from an empty record. A null raw throws on
                // Split and is caught, leaving this empty record.
                field = new CashWithdrawListRespondField();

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
                                this.field.WithdrawID = singleField[1];
                                break;
                            case "1":
                                this.field.DateTime = singleField[1];
                                break;
                            case "2":
                                this.field.ClientAccountID = singleField[1];
                                break;
                            case "3":
                                this.field.Amount = StringUtil.ToDouble(singleField[1]);
                                break;
                            case "4":
                                this.field.BankInfo = singleField[1];
                                break;
                            case "5":
                                this.field.RefNo = singleField[1];
                                break;
                            case "6":
                                this.field.Remark = singleField[1];
                                break;
                            case "7":
                                this.field.ExecuteDate = singleField[1];
                                break;
                            case "8":
                                this.field.ProcessStatus = singleField[1];
                                break;
                            case "9":
                                this.field.ProcessDate = singleField[1];
                                break;
                            case "10":
                                this.field.ClientAccountType = singleField[1];
                                break;
                            case "11":
                                this.field.ClientAccountName = singleField[1];
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
