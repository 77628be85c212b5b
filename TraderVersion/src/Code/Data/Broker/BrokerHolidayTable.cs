/*
 * Stores holiday responses keyed by a date string in one lazily created shared instance backed by
 * a Hashtable. Entries are added, read, removed or cleared by that date key.
 */
using System;
using System.Collections.Generic;

using System.Collections;

using TraderVersion.Message.Trans.Response.Object;

namespace TraderVersion.Code.Data.Broker
{
    public class BrokerHolidayTable
    {
        public static BrokerHolidayTable cls;

        public static BrokerHolidayTable Instance
        {
            get {
                if (cls == null)
                {
                    cls = new BrokerHolidayTable();
                }
                return cls;
            }
        }

        private System.Collections.Hashtable brokerHolidayList = new Hashtable();

        private BrokerHolidayTable()
        {
        }

        /// <summary>
        /// Assigning through the indexer replaces any entry already stored under the same date.
        /// </summary>
        public void AddBrokerHoliday(String strDate, HolidayListRespond data)
        {
            brokerHolidayList[strDate] = data;
        }

        /// <summary>
        /// A Hashtable returns null for a missing key, so an unknown date yields null here.
        /// </summary>
        public HolidayListRespond GetBrokerHoliday(String strDate)
        {
            Object brokerHolidayData = brokerHolidayList[strDate];
            if (brokerHolidayData != null)
            {
                return (HolidayListRespond)brokerHolidayData;
            }
            else
            {
                return null;
            }
        }

        public void RemoveBrokerHoliday(String strDate)
        {
            brokerHolidayList.Remove(strDate);
        }

        public void ClearTable()
        {
            brokerHolidayList.Clear();
        }

        /// <summary>
        /// Returns the live Hashtable, not a copy, so changes made by a caller change this table.
        /// </summary>
        public Hashtable GetBrokerHolidayList()
        {
            return brokerHolidayList;
        }
    }
}
