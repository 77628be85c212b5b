/*
 * Holds one holiday entry as two untouched strings, a date and its description, through plain
 * getters and setters. Nothing here parses the date, so its format is whatever the setter
 * receives.
 */
using System;

using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Message.Trans.Response.Object
{
    public class HolidayListRespondField
    {
        #region Private Field
        private String fDate;
        private String fHolidayDescription;
        #endregion

        #region Setter/Getter
        public String GetDate()
        {
            return fDate;
        }
        public void SetDate(String fDate)
        {
            this.fDate = fDate;
        }
        public String GetHolidayDescription()
        {
            return fHolidayDescription;
        }
        public void SetHolidayDescription(String fHolidayDescription)
        {
            this.fHolidayDescription = fHolidayDescription;
        }
        #endregion

    }
}
