/*
 * Holds the current user's ID, account ID, e-mail and two sets of bank details, and can join each
 * set into a single '^'-separated string.
 */
using System;
using TraderVersion.Code.Message.Trans.Request;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Plain holder; every getter returns what its setter stored, and null until set.
    /// </summary>
    public class CurrentUserDetailInfoFieldRespond
    {
        private String userID;
        private String userAccountID;
        private String email;
        private String bank1Name;
        private String bank1AccNo;
        private String bank1BeneficiaryName;
        private String bank2Name;
        private String bank2AccNo;
        private String bank2BeneficiaryName;

        public String GetUserID() { return userID; }
        public void SetUserID(String userID) { this.userID = userID; }

        public String GetUserAccountID() { return userAccountID; }
        public void SetUserAccountID(String userAccountID) { this.userAccountID = userAccountID; }

        public String GetEmail() { return email; }
        public void SetEmail(String email) { this.email = email; }

        public String GetBank1Name() { return bank1Name; }
        public void SetBank1Name(String bank1Name) { this.bank1Name = bank1Name; }

        public String GetBank1AccNo() { return bank1AccNo; }
        public void SetBank1AccNo(String bank1AccNo) { this.bank1AccNo = bank1AccNo; }

        public String GetBank1BeneficiaryName() { return bank1BeneficiaryName; }
        public void SetBank1BeneficiaryName(String bank1BeneficiaryName) { this.bank1BeneficiaryName = bank1BeneficiaryName; }

        public String GetBank2Name() { return bank2Name; }
        public void SetBank2Name(String bank2Name) { this.bank2Name = bank2Name; }

        public String GetBank2AccNo() { return bank2AccNo; }
        public void SetBank2AccNo(String bank2AccNo) { this.bank2AccNo = bank2AccNo; }

        public String GetBank2BeneficiaryName() { return bank2BeneficiaryName; }
        public void SetBank2BeneficiaryName(String bank2BeneficiaryName) { this.bank2BeneficiaryName = bank2BeneficiaryName; }

        /// <summary>
        /// Joins name, account number and beneficiary with '^', the layout that
        /// ClientAccountInformationDetailRespondField splits in its GetBankRDNInfo_ getters; e.g.
        /// "N", "1" and "B" give "N^1^B". Null parts concatenate as empty, so with nothing set the
        /// result is "^^".
        /// </summary>
        public String GetBankInfo1() { return bank1Name + '^' + bank1AccNo + '^' + bank1BeneficiaryName; }
        /// <summary>
        /// Same layout for the second bank set; with bank2 values unset it also gives "^^".
        /// </summary>
        public String GetBankInfo2() { return bank2Name + '^' + bank2AccNo + '^' + bank2BeneficiaryName; }


    }
}
