/*
 * Holds the values of a cash-withdrawal request as private fields with get and set methods, plus
 * an auto-property for Password2. The input source is fixed when the object is created and has no
 * setter. The dates are free text and the amount is a double, and nothing here checks them.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class CashWithdrawalRequestField
    {
        /// <summary>
        /// Read-only: every instance reports the same built-in text.
        /// </summary>
        private String inputSource = "ASET Desktop";
        private String withdrawDate;
        private String clientID;
        private String accountID;
        /// <summary>
        /// No range check; zero or negative amounts are kept as given.
        /// </summary>
        private double amount;
        private String bankInfo;
        private String refNo;
        private String executeDate;
        private String remark;
        /// <summary>
        /// Unlike the other values, this one is an auto-property, set by assignment rather than
        /// through a Set method.
        /// </summary>
        public String Password2
        {
            get;
            set;
        }

        public String GetInputSource()
        {
            return inputSource;
        }

        public String GetWithdrawDate()
        {
            return withdrawDate;
        }

        public void SetWithdrawDate(String withdrawDate)
        {
            this.withdrawDate = withdrawDate;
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
