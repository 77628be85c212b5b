/*
 * Holds the settings of a report file request. The report type, file type and side are enums,
 * while the client, account and date values are strings passed through without checks.
 * FileReportRequest.MsgToString reads every value here and turns each enum into a text code. A new
 * enum member therefore needs a matching case in the helper there, or it is sent as an empty
 * string.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class FileReportRequestField
    {
        /// <summary>
        /// Numbered from zero, so a file type that is never set reads as RPT_PDF.
        /// </summary>
        public enum EReportFileType
        {
            RPT_PDF = 0,
            RPT_CSV = 1,
            RPT_XLS = 2
        }

        /// <summary>
        /// ALL is 0 and is therefore the side of a newly created object.
        /// </summary>
        public enum EReportSide
        {
            ALL = 0,
            BUY = 1,
            SELL = 2
        }

        /// <summary>
        /// RPT_CLIENT_OVERLIMIT is 0, so it is the report type until SetReportType is called.
        /// </summary>
        public enum EReportType
        {
            RPT_CLIENT_OVERLIMIT = 0,
            RPT_CLIENT_SHORTSELL = 1,
            RPT_DAFTAR_PESANAN = 2,
            RPT_TRADE_LIST = 3
        }

        private EReportType reportType;
        private String clientID;
        private String clientAccountID;
        /// <summary>
        /// No date format is enforced here; both date strings go into the message as given, and
        /// null if never set.
        /// </summary>
        private String fromDate;
        private String toDate;
        private EReportFileType fileType;
        private EReportSide side;

        public FileReportRequestField() {
        }

        public EReportType GetReportType() {
            return reportType;
        }

        public void SetReportType(EReportType reportType) {
            this.reportType = reportType;
        }

        public String GetClientID() {
            return clientID;
        }

        public void SetClientID(String clientID) {
            this.clientID = clientID;
        }

        public String GetClientAccountID() {
            return clientAccountID;
        }

        public void SetClientAccountID(String clientAccountID) {
            this.clientAccountID = clientAccountID;
        }

        public String GetFromDate() {
            return fromDate;
        }

        public void SetFromDate(String fromDate) {
            this.fromDate = fromDate;
        }

        public String GetToDate() {
            return toDate;
        }

        public void SetToDate(String toDate) {
            this.toDate = toDate;
        }

        public EReportFileType GetFileType() {
            return fileType;
        }

        public void SetFileType(EReportFileType fileType) {
            this.fileType = fileType;
        }

        public EReportSide GetSide() {
            return side;
        }

        public void SetSide(EReportSide side) {
            this.side = side;
        }
    }
}
