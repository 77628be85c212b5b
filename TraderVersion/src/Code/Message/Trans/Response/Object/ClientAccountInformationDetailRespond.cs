/*
 * Turns the body of an account-detail response into a ClientAccountInformationDetailRespondField.
 * AssignValue passes the whole array to AssignHeaderValue first, keeps elements 4 and 5 as the
 * request type and raw body, then ParseField splits the body into key/value rows and routes each
 * numbered key to one setter of a fresh field object. Callers read the result through
 * GetFieldData, and the three bank getters split the stored bank string on '^' into its parts.
 */
using System;
using TraderVersion.Code.Message.Trans.Request;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Plain holder for one account's details; every value is kept exactly as the received string,
    /// with no trimming or checking, and unset values stay null.
    /// </summary>
    public class ClientAccountInformationDetailRespondField
    {
        private string userid;
	    private string username;
	    private string userfullname;
	    private string accountID;
	    private string accountType;
	    private string userAccStatus;
	    private string salesPerson;
	    private string office;
	    private string fixphone;
	    private string mobilephone;
	    private string fax;
	    private string email;
	    private string investorID;
        private string bankRdnInfo;
        private string salesFullName;

        public string GetUserid() { return userid; }
	    public void SetUserid(string userid) { this.userid = userid; }

	    public string GetUsername() { return username; }
	    public void SetUsername(string username) { this.username = username; }

	    public string GetUserfullname() { return userfullname; }
	    public void SetUserfullname(string userfullname) { this.userfullname = userfullname; }

	    public string GetAccountID() { return accountID; }
	    public void SetAccountID(string accountID) { this.accountID = accountID; }

	    public string GetAccountType() { return accountType; }
	    public void SetAccountType(string accountType) { this.accountType = accountType; }

	    public string GetUserAccStatus() { return userAccStatus; }
	    public void SetUserAccStatus(string userStatus)
        {
            this.userAccStatus = userStatus;
        }

        /// <summary>
        /// GetSp and SetSp read and write the salesPerson field, which ParseField fills from key 6.
        /// </summary>
        public string GetSp()
        { 
            return salesPerson; 
        }
        public void SetSp(string sp)
        {
            this.salesPerson = sp;
        }

	    public string GetOffice() { return office; }
	    public void SetOffice(string office) { this.office = office; }

	    public string GetFixphone() { return fixphone; }
	    public void SetFixphone(string fixphone) { this.fixphone = fixphone; }

	    public string GetMobilephone() { return mobilephone; }
	    public void SetMobilephone(string mobilephone) { this.mobilephone = mobilephone; }

	    public string GetFax() { return fax; }
	    public void SetFax(string fax) { this.fax = fax; }

	    public string GetEmail() { return email; }
	    public void SetEmail(string email) { this.email = email; }

        public string GetInvestorID() { return investorID; }
	    public void SetInvestorID(string investorID) { this.investorID = investorID; }

        /// <summary>
        /// Raw bank string from key 13, laid out as three '^'-separated parts; the three getters
        /// below pick parts out of it, and CurrentUserDetailInfoFieldRespond.GetBankInfo1 and
        /// GetBankInfo2 build strings in the same layout.
        /// </summary>
        public string GetBankRDNInfo()
        {
            return this.bankRdnInfo;
        }
        public void SetBankRDNInfo(string bankRdnInfo)
        {
            this.bankRdnInfo = bankRdnInfo;
        }


        /// <summary>
        /// Returns part 0 of the '^' split, e.g. "A^B^C" gives "A"; a string with no '^' comes back
        /// whole, and null or empty gives "".
        /// </summary>
        public string GetBankRDNInfo_BankName()
        {
            if (!string.IsNullOrEmpty(bankRdnInfo))
            {
                try
                {
                    return bankRdnInfo.Split('^')[0];
                }
                catch (Exception ee)
                {

                }
            }
            return "";
        }

        /// <summary>
        /// Returns part 1, e.g. "A^B^C" gives "B"; with no '^' index 1 is out of range, the
        /// exception is caught and "" is returned, the same as for null or empty.
        /// </summary>
        public string GetBankRDNInfo_BankAccount()
        {
            if (!string.IsNullOrEmpty(bankRdnInfo))
            {
                try
                {
                    return bankRdnInfo.Split('^')[1];
                }
                catch (Exception ee)
                {

                }
            }
            return "";
        }

        /// <summary>
        /// Returns part 2; "A^B" has only two parts, so the index fails, is caught, and "" comes
        /// back, while parts past the third are ignored.
        /// </summary>
        public string GetBankRDNInfo_BeneficiaryName()
        {
            if (!string.IsNullOrEmpty(bankRdnInfo))
            {
                try
                {
                    return bankRdnInfo.Split('^')[2];
                }
                catch (Exception ee)
                {

                }
            }
            return "";
        }

        public string GetSalesFullName()
        {
            return salesFullName;
        }
        public void SetSalesFullName(string salesFullName)
        {
            this.salesFullName = salesFullName;
        }

    }

    public class ClientAccountInformationDetailRespond : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private ClientAccountInformationDetailRespondField field;


        /// <summary>
        /// Starts with an empty field object so GetFieldData returns an object, not null, before
        /// any message is assigned.
        /// </summary>
        public ClientAccountInformationDetailRespond()
        {
            field = new ClientAccountInformationDetailRespondField();
        }

        public void SetRequestType(String reqType)
        {
            requestType = reqType;
        }
        public void SetMsgFieldRaw(String raw)
        {
            this.msgFieldRaw = raw;
        }

        //gets
        public String GetRequestType() { return requestType; }
        public String GetMsgFieldRaw() { return msgFieldRaw; }
        /// <summary>
        /// Returns the held object itself; a later ParseField swaps in a new object, so a reference
        /// taken earlier keeps the old values.
        /// </summary>
        public ClientAccountInformationDetailRespondField GetFieldData() { return field; }

        //sets
        public void SetFieldData(ClientAccountInformationDetailRespondField _field) { field = _field; }


        /// <summary>
        /// Needs at least six elements: indices 4 and 5 are read directly, so a shorter array
        /// throws here uncaught. The body is stored before parsing, and the method returns true
        /// whenever it returns.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            base.AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            String retval = "";

            return retval;
        }

        private void ParseField(String raw)
        {
            try
            {
                field = new ClientAccountInformationDetailRespondField();
                // A null body throws here; the outer catch swallows it and the field stays the
                // empty object created just above.
                String[] arrField = raw.Split('\u0004');
                String[] arrFieldRow;
                foreach (String strRow in arrField)
                {
                    arrFieldRow = strRow.Split('\u0003');
                    if (arrFieldRow.Length > 1)
                    {
                        try
                        {
                            // Unknown keys fall through and are ignored; a repeated key
                            // overwrites, so the last row wins.
                            switch (arrFieldRow[0])
                            {
                                case "0":
                                    field.SetUserid(arrFieldRow[1]);
                                    break;
                                case "1":
                                    field.SetUsername(arrFieldRow[1]);
                                    break;
                                case "2":
                                    field.SetUserfullname(arrFieldRow[1]);
                                    break;
                                case "3":
                                    field.SetAccountID(arrFieldRow[1]);
                                    break;
                                case "4":
                                    field.SetAccountType(arrFieldRow[1]);
                                    break;
                                case "5":
                                    field.SetUserAccStatus(arrFieldRow[1]);
                                    break;
                                case "6":
                                    field.SetSp(arrFieldRow[1]);
                                    break;
                                case "7":
                                    field.SetOffice(arrFieldRow[1]);
                                    break;
                                case "8":
                                    field.SetFixphone(arrFieldRow[1]);
                                    break;
                                case "9":
                                    field.SetMobilephone(arrFieldRow[1]);
                                    break;
                                case "10":
                                    field.SetFax(arrFieldRow[1]);
                                    break;
                                case "11":
                                    field.SetEmail(arrFieldRow[1]);
                                    break;
                                case "12":
                                    field.SetInvestorID(arrFieldRow[1]);
                                    break;
                                case "13":
                                    field.SetBankRDNInfo(arrFieldRow[1]);
                                    break;
                                case "14":
                                    field.SetSalesFullName(arrFieldRow[1]);
                                    break;
                            }
                        }
                        catch (Exception ee)
                        {
                            // A failure in one row is printed and parsing moves on to the next
                            // row.
                            Console.WriteLine(ee.Message);
                        }

                    }

                }

            }
            catch (Exception ee)
            {

            }
        }
    }
    
}
