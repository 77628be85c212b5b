/*
 * Holds the metadata and content of one report file part as strings set by FileReportRespond,
 * converting only the report type to an enum when it is read.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class FileReportRespondField
    {
        private String reportType;
        private String currentPartNumber;
        private String maxPartNumber;
        private String currentDataLength;
        private String maxDataLength;
        private String datContentBase64;

        /// <summary>
        /// Matches case-insensitively by uppercasing, so "csv" gives RPT_CSV, and any unrecognised
        /// text also gives RPT_PDF. If SetReportType was never called or was given null, ToUpper
        /// throws a NullReferenceException.
        /// </summary>
        public EReportFileType GetReportType()
        {
            switch (reportType.ToUpper())
            {
                case "PDF":
                    return EReportFileType.RPT_PDF;
                case "CSV":
                    return EReportFileType.RPT_CSV;
                case "XLS":
                    return EReportFileType.RPT_XLS;
            }
            return EReportFileType.RPT_PDF;
        }

        public void SetReportType(String reportType)
        {
            this.reportType = reportType;
        }

        /// <summary>
        /// Part numbers and lengths are returned exactly as received, so callers must parse them
        /// themselves and handle empty or non-numeric text.
        /// </summary>
        public String GetCurrentPartNumber()
        {
            return this.currentPartNumber;
        }

        public void SetCurrentPartNumber(String currentPartNumber)
        {
            this.currentPartNumber = currentPartNumber;
        }

        public String GetMaxPartNumber()
        {
            return this.maxPartNumber;
        }

        public void SetMaxPartNumber(String maxPartNumber)
        {
            this.maxPartNumber = maxPartNumber;
        }

        public String GetCurrentDataLength()
        {
            return this.currentDataLength;
        }

        public void SetCurrentDataLength(String currentDataLength)
        {
            this.currentDataLength = currentDataLength;
        }

        public String GetMaxDataLength()
        {
            return this.maxDataLength;
        }

        public void SetMaxDataLength(String maxDataLength)
        {
            this.maxDataLength = maxDataLength;
        }

        /// <summary>
        /// Returned as the raw text from the message; no decoding is done here.
        /// </summary>
        public String GetDatContentBase64()
        {
            return this.datContentBase64;
        }

        public void SetDatContentBase64(String datContentBase64)
        {
            this.datContentBase64 = datContentBase64;
        }

        /// <summary>
        /// Returned by GetReportType, where RPT_PDF also serves as the fallback for unknown type
        /// text.
        /// </summary>
        public enum EReportFileType
        {
            RPT_PDF,
            RPT_CSV,
            RPT_XLS
        }
    }
}
