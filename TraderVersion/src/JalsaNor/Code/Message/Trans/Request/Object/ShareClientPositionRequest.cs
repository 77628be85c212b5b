/*
 * Builds a request for client share positions. The caller fills ShareClientPositionRequestField
 * with account, branch, sales and stock filters, and MsgToString writes the header, the request
 * type and a field block with keys "0" to "6". AssignValue copies the request type and the raw
 * block from a split message, but ParseField only resets the field, so incoming values are
 * reachable only through GetMsgFieldRaw.
 */
using System;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Message.Util;

namespace JalsaNor.Code.Message.Trans.Request.Object
{
    //cspr|19657|C|1|cspr|14^0^0^^^^0^

    public class ShareClientPositionRequestField
    {
        /// <summary>
        /// The two Int64 IDs are 0 until set, as long fields default to zero. The string filters
        /// stay null until set.
        /// </summary>
        private Int64 userAccountID;
        private string subBranch;
        private Int64 salesID;
        private string accountType;
        private string stockType;
        private string stockCode;
        private string reportStatus;

        public Int64 GetUserAccountID()
        {
            return userAccountID;
        }

        public void SetUserAccountID(Int64 userAccountID)
        {
            this.userAccountID = userAccountID;
        }

        public string GetSubBranch()
        {
            return subBranch;
        }

        public void SetSubBranch(string subBranch)
        {
            this.subBranch = subBranch;
        }

        public Int64 GetSalesID()
        {
            return salesID;
        }

        public void SetSalesID(Int64 salesID)
        {
            this.salesID = salesID;
        }

        public string GetAccountType()
        {
            return accountType;
        }

        public void SetAccountType(string accountType)
        {
            this.accountType = accountType;
        }

        public string GetStockType()
        {
            return stockType;
        }

        public void SetStockType(string stockType)
        {
            this.stockType = stockType;
        }

        public string GetStockCode()
        {
            return stockCode;
        }

        public void SetStockCode(string stockCode)
        {
            this.stockCode = stockCode;
        }

        public string GetReportStatus()
        {
            return reportStatus;
        }

        public void SetReportStatus(string reportStatus)
        {
            this.reportStatus = reportStatus;
        }
    }

    /// <summary>
    /// Pairs in the field block are split on char 4 and key from value on char 3, the same
    /// separators the parsers in the other message types use.
    /// </summary>
    public class ShareClientPositionRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private ShareClientPositionRequestField field;

        public ShareClientPositionRequest()
        {
            SetMsgCommand("cspr");
            field = new ShareClientPositionRequestField();
        }

        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public string GetRequestType()
        {
            return requestType;
        }

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public ShareClientPositionRequestField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(ShareClientPositionRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData must hold at least six entries; index 4 is the request type and index 5 the raw
        /// block, which is stored but not decoded into the field.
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
            MsgBuilder builder = new MsgBuilder("|");
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());
            builder.AddData(this.GetRequestType());

            string msgField = "";
            MsgFieldBuilder msgFieldbuilder = new MsgFieldBuilder(((char)4).ToString(), ((char)3).ToString());
            // Keys follow the order of these calls: "0" account ID, "1" sub branch, "2" sales ID,
            // "3" account type, "4" stock type, "5" stock code, "6" report status. An unset string
            // goes to AddData as null, and an unset ID as 0.
            msgFieldbuilder.AddData("0", GetFieldData().GetUserAccountID());
            msgFieldbuilder.AddData("1", GetFieldData().GetSubBranch());
            msgFieldbuilder.AddData("2", GetFieldData().GetSalesID());
            msgFieldbuilder.AddData("3", GetFieldData().GetAccountType());
            msgFieldbuilder.AddData("4", GetFieldData().GetStockType());
            msgFieldbuilder.AddData("5", GetFieldData().GetStockCode());
            msgFieldbuilder.AddData("6", GetFieldData().GetReportStatus());

            // The finished block becomes the sixth "|" position, after the request type.
            msgField = msgFieldbuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Only swaps in a fresh field with zero IDs and null strings; raw is not read.
                field = new ShareClientPositionRequestField();
            }
            catch (Exception ex) { }
        }
    }
}
