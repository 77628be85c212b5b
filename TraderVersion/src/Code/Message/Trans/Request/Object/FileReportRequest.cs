/*
 * Builds the "rptf" request for a report file. MsgToString writes seven keyed entries: it turns
 * the three enum settings of FileReportRequestField into short text codes through the three ToTeks
 * helpers and passes the client, account and date strings through unchanged. AssignValue stores
 * the request type and raw text from an incoming array. ParseField has an empty body, so the field
 * object keeps whatever the constructor created or the caller set through SetFieldData.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class FileReportRequest : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private FileReportRequestField field;

        public FileReportRequest() {
            this.SetMsgCommand("rptf");
            field = new FileReportRequestField();
        }

        public void SetRequestType(String reqType) {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(String raw) {
            this.msgFieldRaw = raw;
        }

        public String GetRequestType () {
            return requestType;
        }

        public String GetMsgFieldRaw() {
            return msgFieldRaw;
        }
        
        public FileReportRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(FileReportRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Index 4 is the request type and index 5 is the raw text; a shorter array throws. The raw
        /// text can be read afterwards through GetMsgFieldRaw, but it does not change the field
        /// data, and the method returns true.
        /// </summary>
        public override Boolean AssignValue(String[] arrData) {
            AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString() {
            MsgBuilder builder = new MsgBuilder("|");

            builder.AddData(GetMsgRef());
            builder.AddData(GetMsgType());
            builder.AddData(GetMsgCommand());
            builder.AddData(GetUserRequest());
            builder.AddData(GetRequestType());
            String field = "";

            // Keys "0" to "6" carry, in order: report type, client ID, account ID, from date, to
            // date, file type and side. With a freshly created field object every enum is 0, so
            // the three coded entries become "rovl", "pdf" and "a", and the four strings are
            // passed as null.
            MsgFieldBuilder fieldBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldBuilder.AddData("0", this.ReportTypeToTeks(GetFieldData().GetReportType()));
            fieldBuilder.AddData("1", GetFieldData().GetClientID());
            fieldBuilder.AddData("2", GetFieldData().GetClientAccountID());
            fieldBuilder.AddData("3", GetFieldData().GetFromDate());
            fieldBuilder.AddData("4", GetFieldData().GetToDate());
            fieldBuilder.AddData("5", this.FileReportTypeToTeks(GetFieldData().GetFileType()));
            fieldBuilder.AddData("6", this.ReportSideToTeks(GetFieldData().GetSide()));
            field = fieldBuilder.ToString();

            builder.AddData(field);
            return builder.ToString();
        }

        /// <summary>
        /// Maps the side to a single letter: ALL to "a", BUY to "b" and SELL to "s". A value
        /// outside the enum, for example (EReportSide)5, reaches the default branch and yields an
        /// empty string, which is still sent under key "6".
        /// </summary>
        private string ReportSideToTeks(FileReportRequestField.EReportSide fside)
        {
            switch (fside)
            {
                case FileReportRequestField.EReportSide.ALL:
                    return "a";
                case FileReportRequestField.EReportSide.BUY:
                    return "b";
                case FileReportRequestField.EReportSide.SELL:
                    return "s";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Maps RPT_PDF, RPT_CSV and RPT_XLS to "pdf", "csv" and "xls". Any other numeric value
        /// gives an empty string for key "5".
        /// </summary>
        private string FileReportTypeToTeks(FileReportRequestField.EReportFileType ftype)
        {
            switch (ftype)
            {
                case FileReportRequestField.EReportFileType.RPT_PDF:
                    return "pdf";
                case FileReportRequestField.EReportFileType.RPT_CSV:
                    return "csv";
                case FileReportRequestField.EReportFileType.RPT_XLS:
                    return "xls";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Each of the four defined report types has a four-letter code, for example RPT_TRADE_LIST
        /// gives "rtdl". A value outside the enum returns an empty string, which is still added
        /// under key "0".
        /// </summary>
        private string ReportTypeToTeks(FileReportRequestField.EReportType ertype)
        {
            switch (ertype)
            {
                case FileReportRequestField.EReportType.RPT_CLIENT_OVERLIMIT:
                    return "rovl";
                case FileReportRequestField.EReportType.RPT_CLIENT_SHORTSELL:
                    return "rshs";
                case FileReportRequestField.EReportType.RPT_DAFTAR_PESANAN:
                    return "rpbs";
                case FileReportRequestField.EReportType.RPT_TRADE_LIST:
                    return "rtdl";
                default:
                    break;
            }
            return "";
        }
        
        /// <summary>
        /// The body is empty, so the raw text passed in from AssignValue is not decoded.
        /// </summary>
        private void ParseField(String raw) {
        }
    }
}
