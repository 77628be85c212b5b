/*
 * Keeps the process-wide lookup of stock reference data in two hash tables keyed by stock code: a
 * main list of StockData and a secondary list of TSStockData. Lookups by code try the main list
 * first and fall back to the secondary one, converting that entry into a StockData copy. Several
 * builders turn the lists into DataTables of code and name, dropping codes that repeat when case
 * is ignored and sorting by code. The lists change only through the add, remove and clear methods,
 * each of which acts on one list, so callers must keep the two lists in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


using System.Data;

namespace TraderVersion.Code.Data.Stock
{
    public class StockTable
    {
        //Singleton
        public static StockTable cls;

        /// <summary>
        /// Creates the instance on the first read and returns the stored one on later reads; the
        /// constructor is private.
        /// </summary>
        public static StockTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new StockTable();
                }
                return cls;
            }
        }
        //Main List, for Normal Stock
        private Hashtable stockList = new Hashtable();

        //Secondary List, for Trading Stock (Containing TP, Odd, and Block Stock)
        private Hashtable tsstockList = new Hashtable();

        private StockTable()
        {
        }
        /// <summary>
        /// Indexer assignment adds or replaces, so adding the same code again overwrites the
        /// earlier entry instead of failing. Keys use default string equality, so 'abc' and 'ABC'
        /// are separate entries.
        /// </summary>
        public void AddStock(String StockCode, StockData data)
        {
            stockList[StockCode] = data;
        }

        /// <summary>
        /// Follows the same add-or-replace rule as AddStock but works on the secondary list, so one
        /// code may sit in both lists at once.
        /// </summary>
        public void AddTSStock(String StockCode, TSStockData data)
        {
            tsstockList[StockCode] = data;
        }

        /// <summary>
        /// Returns the main-list entry itself when one exists. Otherwise a secondary-list entry is
        /// copied into a new StockData with code, name, status, sector, security type and lot size.
        /// Notation, notation description and the board fields are not carried over, and edits to
        /// the returned copy do not reach the stored TSStockData. A code found in neither list
        /// gives null.
        /// </summary>
        public StockData GetStock(String StockCode)
        {
            Object data = stockList[StockCode];
            if (data != null)
                return (StockData)data;
            else
            {
                data = tsstockList[StockCode];
                if (data != null)
                {
                    StockData stock = new StockData();
                    stock.SetStockCode(((TSStockData)data).GetStockCode());
                    stock.SetStockName(((TSStockData)data).GetStockName());
                    stock.SetSecurityStatus(((TSStockData)data).GetSecurityStatus());
                    stock.SetSectorType(((TSStockData)data).GetSectorType());
                    stock.SetSecurityType(((TSStockData)data).GetSecurityType());
                    stock.SetSharePerLot(((TSStockData)data).GetSharePerLot());
                    return stock;
                }
                else
                    return null;

            }
        }
        /// <summary>
        /// Returns true only when the stock is found in either list and its security type equals
        /// ACCEL ignoring case. 'accel' passes; 'ACCEL2' and a null type do not.
        /// </summary>
        public bool IsStockInAccelBoard(string szStockCode)
        {
            StockData oStockData = GetStock(szStockCode);
            if (oStockData != null)
            {
                if (oStockData.GetSecurityType() != null && oStockData.GetSecurityType().Equals("ACCEL", StringComparison.InvariantCultureIgnoreCase))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Matches any security type that contains _CALL, using an ordinal, case-sensitive search.
        /// 'ABC_CALL' and '_CALLX' pass but 'abc_call' does not; unknown stocks and null types give
        /// false.
        /// </summary>
        public bool IsStockInCABoard(string szStockCode)
        {
            StockData oStockData = GetStock(szStockCode);
            if (oStockData != null)
            {
                if (oStockData.GetSecurityType() != null && oStockData.GetSecurityType().Contains("_CALL"))                
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Looks only in the secondary list and returns the stored object itself, or null when the
        /// code is absent.
        /// </summary>
        public TSStockData GetTSStock(String StockCode)
        {
            Object data = tsstockList[StockCode];
            if (data != null)
                return (TSStockData) data;
            else
                return null;  
        }

        /// <summary>
        /// Affects only the main list; if the code is also in the secondary list, GetStock still
        /// finds it there.
        /// </summary>
        public void RemoveStock(String StockCode)
        {
            stockList.Remove(StockCode);
        }

        public void RemoveTSStock(String StockCode)
        {
            tsstockList.Remove(StockCode);
        }

        /// <summary>
        /// Empties only the main list; ClearTSStock has to be called separately to empty the
        /// secondary one.
        /// </summary>
        public void ClearTable()
        {
            stockList.Clear();
        }

        public void ClearTSStock()
        {
            tsstockList.Clear();
        }
        /// <summary>
        /// Hashtable.Clone is shallow. Callers may add or remove keys in the result freely, but its
        /// values are the same StockData objects the table holds.
        /// </summary>
        public Hashtable GetStockList()
        {
            Hashtable result = (Hashtable)stockList.Clone();

            return result;
        }

        public Hashtable GetTSStockList()
        {
            Hashtable result = (Hashtable)tsstockList.Clone();

            return result;
        }

        /// <summary>
        /// Builds a Code/Name/Remark table in two passes. First come all main-list stocks, with
        /// their notation as Remark. Then come secondary stocks whose exact code is not a main-list
        /// key, with Remark left empty. Each new row is checked against all earlier rows ignoring
        /// case, so for codes that differ only in case the first one seen is kept; this scan makes
        /// the build quadratic in the number of stocks.
        /// </summary>
        public DataTable GetStockDataTable2()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Code", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Remark", typeof(string));
            try
            {
                foreach (StockData stockData in stockList.Values)
                {
                    string StockCode = stockData.GetStockCode();
                    string StockName = stockData.GetStockName();
                    string StockRemark = stockData.GetNotation();
                    bool found = false;
                    foreach (DataRow item in dt.Rows)
                    {
                        if ((item != null) && item["Code"].ToString().Equals(StockCode, StringComparison.InvariantCultureIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["Code"] = StockCode;
                        newRow["Name"] = StockName;
                        newRow["Remark"] = StockRemark;
                        dt.Rows.Add(newRow);
                    }
                }
                //Use the below codes if also want to add TSStocks (e.g. Block trade stock)
                foreach (TSStockData tsstockData in tsstockList.Values)
                {
                    // ContainsKey is case-sensitive, so a secondary 'abc' gets past this check
                    // when the main list holds 'ABC'; the row scan below then drops it.
                    if (!stockList.ContainsKey(tsstockData.GetStockCode()))
                    {
                        string StockCode = tsstockData.GetStockCode();
                        string StockName = tsstockData.GetStockName();
                        bool found = false;
                        foreach (DataRow item in dt.Rows)
                        {
                            if ((item != null) && item["Code"].ToString().Equals(StockCode, StringComparison.InvariantCultureIgnoreCase))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow["Code"] = StockCode;
                            newRow["Name"] = StockName;
                            dt.Rows.Add(newRow);
                        }

                    }
                }
                //Use the below codes, to sort the table based on Stock Code
                DataView dv = dt.DefaultView;
                // Sorting the default view and copying it with ToTable produces a new table in
                // ascending code order; the unsorted dt is replaced.
                dv.Sort = "Code ASC";
                dt = dv.ToTable();
            }
            catch (Exception e)
            {
            }
            // Any exception stops the build, and the rows added so far are returned, unsorted if
            // the failure happened before ToTable.
            return dt;
        }

        /// <summary>
        /// Performs the same merge as GetStockDataTable2 but with StockCode and StockName columns
        /// and no remark; main-list names win over secondary ones for the same code.
        /// </summary>
        public DataTable GetStockDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("StockCode", typeof(string));
            dt.Columns.Add("StockName", typeof(string));
            try
            {
                foreach (StockData stockData in stockList.Values)
                {
                    string StockCode = stockData.GetStockCode();
                    string StockName = stockData.GetStockName();
                    bool found = false;
                    foreach (DataRow item in dt.Rows)
                    {
                        if ((item != null) && item["StockCode"].ToString().Equals(StockCode, StringComparison.InvariantCultureIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["StockCode"] = StockCode;
                        newRow["StockName"] = StockName;
                        dt.Rows.Add(newRow);
                    }
                }
                //Use the below codes if also want to add TSStocks (e.g. Block trade stock)
                foreach (TSStockData tsstockData in tsstockList.Values)
                {
                    if (!stockList.ContainsKey(tsstockData.GetStockCode()))
                    {
                        string StockCode = tsstockData.GetStockCode();
                        string StockName = tsstockData.GetStockName();
                        bool found = false;
                        foreach (DataRow item in dt.Rows)
                        {
                            if ((item != null) && item["StockCode"].ToString().Equals(StockCode, StringComparison.InvariantCultureIgnoreCase))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow["StockCode"] = StockCode;
                            newRow["StockName"] = StockName;
                            dt.Rows.Add(newRow);
                        }

                    }
                }
                //Use the below codes, to sort the table based on Stock Code
                DataView dv = dt.DefaultView;
                dv.Sort = "StockCode ASC";
                dt = dv.ToTable();                                              
            }catch (Exception e)
            {
            }
            return dt;
        }

        /// <summary>
        /// Uses the same columns as GetStockDataTable but fills from the secondary list first. Take
        /// a secondary 'abc' and a main 'ABC': ContainsKey('abc') is false, so the secondary row is
        /// added, and the main row is then dropped as a duplicate. GetStockDataTable would keep the
        /// main row instead. Codes that match exactly still resolve to the main entry, because the
        /// first loop skips them.
        /// </summary>
        public DataTable GetStockDataTableMixed()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("StockCode", typeof(string));
            dt.Columns.Add("StockName", typeof(string));
            try
            {
                foreach (TSStockData tsstockData in tsstockList.Values)
                {
                    if (!stockList.ContainsKey(tsstockData.GetStockCode()))
                    {
                        string StockCode = tsstockData.GetStockCode();
                        string StockName = tsstockData.GetStockName();
                        bool found = false;
                        foreach (DataRow item in dt.Rows)
                        {
                            if ((item != null) && item["StockCode"].ToString().Equals(StockCode, StringComparison.InvariantCultureIgnoreCase))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow["StockCode"] = StockCode;
                            newRow["StockName"] = StockName;
                            dt.Rows.Add(newRow);
                        }
                    }
                }
                foreach (StockData stockData in stockList.Values)
                {
                    string StockCode = stockData.GetStockCode();
                    string StockName = stockData.GetStockName();
                    bool found = false;
                    foreach (DataRow item in dt.Rows)
                    {
                        if ((item != null) && item["StockCode"].ToString().Equals(StockCode, StringComparison.InvariantCultureIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["StockCode"] = StockCode;
                        newRow["StockName"] = StockName;
                        dt.Rows.Add(newRow);
                    }
                }
                //Use the below codes, to sort the table based on Stock Code
                DataView dv = dt.DefaultView;
                dv.Sort = "StockCode ASC";
                dt = dv.ToTable();                                              
            }catch (Exception e)
            {
            }
            return dt;
        }

        /// <summary>
        /// Lists only secondary stocks, with duplicates ignoring case removed and rows sorted by
        /// code, whatever the main list holds.
        /// </summary>
        public DataTable GetTSStockDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("StockCode", typeof(string));
            dt.Columns.Add("StockName", typeof(string));
            try
            {
                foreach (TSStockData tsstockData in tsstockList.Values)
                {
                    string StockCode = tsstockData.GetStockCode();
                    string StockName = tsstockData.GetStockName();
                    bool found = false;
                    foreach (DataRow item in dt.Rows)
                    {
                        if ((item != null) && item["StockCode"].ToString().Equals(StockCode, StringComparison.InvariantCultureIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["StockCode"] = StockCode;
                        newRow["StockName"] = StockName;
                        dt.Rows.Add(newRow);
                    }
                }

                DataView dv = dt.DefaultView;
                dv.Sort = "StockCode ASC";
                dt = dv.ToTable();
                             
            }
            catch (Exception e)
            {
            }
            return dt;
        }

        /// <summary>
        /// Reads the lot size only from the secondary list; main-list lot sizes are never
        /// consulted. An unknown code gives 100, a stored 0 becomes 1, a stored 500 returns 500,
        /// and negative values pass through unchanged.
        /// </summary>
        public int GetSharePerLotFromStock(String stock)
        {
            int fQLot2 = 100;
            TSStockData stock2 = StockTable.Instance.GetTSStock(stock);
            if (stock2 == null)
            {
                fQLot2 = 100;

            }
            else
            {
                fQLot2 = stock2.GetSharePerLot();
            }
            if (fQLot2 == 0)
                fQLot2 = 1;

            return (fQLot2);
        }
        /// <summary>
        /// Returns an empty string when the code is not in the secondary list, without checking the
        /// main list; a stored null name is returned as null.
        /// </summary>
        public String GetTSStockNameFromStockCode(string stock)
        {
            String stockName = "";
            TSStockData ss = StockTable.Instance.GetTSStock(stock);
            if (ss !=null)
                stockName = ss.GetStockName();
            return (stockName);
        }
    }
}
