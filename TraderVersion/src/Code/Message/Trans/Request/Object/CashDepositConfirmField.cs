/*
 * Holds the values of a cash-deposit confirmation as private fields with get and set methods. The
 * input source is fixed when the object is created and has no setter. The execute date is free
 * text with no format check.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class CashDepositConfirmField
    {
        /// <summary>
        /// Read-only outside the class: every instance reports the same built-in source text, which
        /// the confirm request sends under key 7.
        /// </summary>
        private String inputSource = "ASET Desktop";
        private String clientID;
        private String accountID;
        /// <summary>
        /// A plain double with no range check; zero and negative amounts are stored as given.
        /// </summary>
        private double amount;
        private String bankInfo;
        private String refNo;
        private String executeDate;
        private String remark;

        public String GetInputSource()
        {
            return inputSource;
        }

        public String GetClientID()
        {
            return clientID;
        }

        public void SetClientID(String clientID)
        {
            this.clientID = clientID;
        }

        public String GetAccountID()
        {
            return accountID;
        }

        public void SetAccountID(String accountID)
        {
            this.accountID = accountID;
        }

        public double GetAmount()
        {
            return amount;
        }

        public void SetAmount(double amount)
        {
            this.amount = amount;
        }

        public String GetBankInfo()
        {
            return bankInfo;
        }

        public void SetBankInfo(String bankInfo)
        {
            this.bankInfo = bankInfo;
        }

        public String GetRefNo()
        {
            return refNo;
        }

        public void SetRefNo(String refNo)
        {
            this.refNo = refNo;
        }

        public String GetExecuteDate()
        {
            return executeDate;
        }

        public void SetExecuteDate(String executeDate)
        {
            this.executeDate = executeDate;
        }

        public String GetRemark()
        {
            return remark;
        }

        public void SetRemark(String remark)
        {
            this.remark = remark;
        }
    }
}
