/*
 * Stores BrokerData in one lazily created shared instance, keyed by broker code in a Hashtable.
 * GetBrokerList hands out a clone of that Hashtable. The three DataTable builders each walk the
 * clone and return a new table sorted by the code column. Two of them keep one row per code,
 * compared case-insensitively; the negotiation variant writes two suffixed rows for every broker.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Data;

namespace TraderVersion.Code.Data.Broker
{
    public class BrokerTable
    {
        public static BrokerTable cls;

        public static BrokerTable Instance
        {
            get {
                if (cls == null)
                {
                    cls = new BrokerTable();
                }
                return cls;
            }
        }

        private Hashtable brokerList = new Hashtable();

        private BrokerTable()
        {
        }

        /// <summary>
        /// Assigning through the indexer replaces any broker already stored under the same code.
        /// </summary>
        public void AddBroker(String brokerCode, BrokerData data)
        {
            brokerList[brokerCode] = data;
        }

        /// <summary>
        /// Returns null when the code is not present.
        /// </summary>
        public BrokerData GetBroker(String brokerCode)
        {
            Object brokerData = brokerList[brokerCode];
            if (brokerData != null)
            {
                return (BrokerData)brokerData;
            }
            else
            {
                return null;
            }
        }

        public void RemoveBroker(String brokerCode)
        {
            brokerList.Remove(brokerCode);
        }

        public void ClearTable()
        {
            brokerList.Clear();
        }

        /// <summary>
        /// Hashtable.Clone is shallow: callers may add or remove entries without touching this
        /// table, but the BrokerData objects are shared with it.
        /// </summary>
        public Hashtable GetBrokerList()
        {
            Hashtable returnValue = (Hashtable)brokerList.Clone();
            return returnValue;
        }

        /// <summary>
        /// Builds BrokerCode/BrokerName rows from each broker's own GetBrokerCode value rather than
        /// from the table key. Codes that differ only in case, such as "ab" and "AB", give a single
        /// row. Hashtable order is unspecified, so which of those names survives is not fixed. Each
        /// row is checked by a linear scan of the rows already added.
        /// </summary>
        public DataTable GetBrokerDataTable()
        {
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("BrokerCode", typeof(String));
            dtTemp.Columns.Add("BrokerName", typeof(String));

            // The local shadows the field and reads through Instance, which is this same object
            // because the constructor is private.
            Hashtable brokerList = Instance.GetBrokerList();
            if ((brokerList != null) && (brokerList.Count > 0))
            {
                foreach (BrokerData brokerData in brokerList.Values)
                {
                    String brokerCode = brokerData.GetBrokerCode();
                    String brokerName = brokerData.GetBrokerName();

                    {
                        bool bExisted = false;
                        foreach (DataRow dataRowExisted in dtTemp.Rows)
                        {
                            if (dataRowExisted != null)
                            {
                                if (dataRowExisted["BrokerCode"].ToString().Equals(brokerCode, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    bExisted = true;
                                    break;
                                }
                            }
                        }

                        if (bExisted == false)
                        {
                            DataRow dataRow = dtTemp.NewRow();
                            dataRow["BrokerCode"] = brokerCode;
                            dataRow["BrokerName"] = brokerName;
                            dtTemp.Rows.Add(dataRow);
                        }
                    }
                }
            }

            // Sorting the default view and calling ToTable produces a new table in code order,
            // which replaces dtTemp.
            DataView dvSort = dtTemp.DefaultView;
            dvSort.Sort = "BrokerCode ASC";
            dtTemp = dvSort.ToTable();

            return dtTemp;
        }

        /// <summary>
        /// Same steps as GetBrokerDataTable, but with columns named Code and Name.
        /// </summary>
        public DataTable GetBrokerDataTable2()
        {
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("Code", typeof(String));
            dtTemp.Columns.Add("Name", typeof(String));

            Hashtable brokerList = Instance.GetBrokerList();
            if ((brokerList != null) && (brokerList.Count > 0))
            {
                foreach (BrokerData brokerData in brokerList.Values)
                {
                    String brokerCode = brokerData.GetBrokerCode();
                    String brokerName = brokerData.GetBrokerName();

                    {
                        bool bExisted = false;
                        foreach (DataRow dataRowExisted in dtTemp.Rows)
                        {
                            if (dataRowExisted != null)
                            {
                                if (dataRowExisted["Code"].ToString().Equals(brokerCode, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    bExisted = true;
                                    break;
                                }
                            }
                        }

                        if (bExisted == false)
                        {
                            DataRow dataRow = dtTemp.NewRow();
                            dataRow["Code"] = brokerCode;
                            dataRow["Name"] = brokerName;
                            dtTemp.Rows.Add(dataRow);
                        }
                    }
                }
            }

            DataView dvSort = dtTemp.DefaultView;
            dvSort.Sort = "Code ASC";
            dtTemp = dvSort.ToTable();

            return dtTemp;
        }

        /// <summary>
        /// Skips de-duplication and writes two rows per broker, appending "TR1001" and "TR1002" to
        /// the code and lower-casing the result; "XY" becomes "xytr1001" and "xytr1002". Codes that
        /// differ only in case therefore repeat rows.
        /// </summary>
        public DataTable GetBrokerDataTableForNego()
        {
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("BrokerCode", typeof(String));
            dtTemp.Columns.Add("BrokerName", typeof(String));

            Hashtable brokerList = Instance.GetBrokerList();
            if ((brokerList != null) && (brokerList.Count > 0))
            {
                foreach (BrokerData brokerData in brokerList.Values)
                {
                    String brokerCode = brokerData.GetBrokerCode();
                    String brokerName = brokerData.GetBrokerName();

                    {
                        DataRow dataRow;

                        dataRow = dtTemp.NewRow();
                        dataRow["BrokerCode"] = (brokerCode + "TR1001").ToLower();
                        dataRow["BrokerName"] = brokerName;
                        dtTemp.Rows.Add(dataRow);

                        dataRow = dtTemp.NewRow();
                        dataRow["BrokerCode"] = (brokerCode + "TR1002").ToLower();
                        dataRow["BrokerName"] = brokerName;
                        dtTemp.Rows.Add(dataRow);
                    }
                }
            }

            DataView dvSort = dtTemp.DefaultView;
            dvSort.Sort = "BrokerCode ASC";
            dtTemp = dvSort.ToTable();

            return dtTemp;
        }
    }
}
