/*
 * Keeps the latest client and stock shortcut responses in static lists and rebuilds lookup views
 * from them on demand. SetShortcut routes a response by its type code. Each Get...Dict or
 * Get...List call re-parses the stored text, where entries are separated by ';' and fields by '#'
 * in the order code, name, shortcut. The dictionaries and tables are static objects that are
 * cleared and refilled on every call, so a reference obtained earlier changes with later calls.
 * The lookup helpers call the dictionary builders, so every lookup re-parses the data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using JalsaNor.Code.Message.Trans.Response.Object;

namespace JalsaNor.Code.Data.UserShortcut
{
    public class UserShortcutTable
    {
        /// <summary>
        /// Each list holds at most one response field, because SetShortcut clears it before adding.
        /// </summary>
        static ArrayList clientShortcutList = new ArrayList(); 
        static ArrayList stockShortcutList = new ArrayList(); 

        /// <summary>
        /// Created on first use and then reused; the column schemas and primary keys are set only
        /// once.
        /// </summary>
        static DataTable dtClient; 
        static DataTable dtStock;

        /// <summary>
        /// Each maps a code to its shortcut and is rebuilt from scratch by every builder call.
        /// </summary>
        static Dictionary<string, string> dcStock; 
        static Dictionary<string, string> dcClient;

        /// <summary>
        /// All state is static, so an instance carries nothing, and the static members work without
        /// one.
        /// </summary>
        public UserShortcutTable()
        {
        }

        /// <summary>
        /// A null response, or a type other than "C" or "S", leaves both lists unchanged; otherwise
        /// the matching list is replaced by this response's field.
        /// </summary>
        public static void SetShortcut(ShortcutRespond shortcut)
        {
            if (shortcut != null)
            {
                ShortcutRespondField objField = shortcut.GetFieldData();

                // Matching on the type code is exact and case-sensitive.
                switch (shortcut.GetFieldData().GetShortcutType())
                {
                    case "C": //client
                        clientShortcutList.Clear();
                        clientShortcutList.Add(objField);
                        break;
                    case "S": //stock
                        stockShortcutList.Clear();
                        stockShortcutList.Add(objField);
                        break;
                }
            }
        }

        /// <summary>
        /// Reverse lookup that returns the first account whose shortcut equals the argument, or ""
        /// if none does. The dictionary is rebuilt up to three times per call.
        /// </summary>
        public static string GetClientAccountByShortcut(string shortcut)
        {
            string value = "";

            if (GetClientShortcutDict() != null &&
                GetClientShortcutDict().ContainsValue(shortcut))
            {
                // If several accounts share the shortcut, dictionary enumeration order decides
                // which key is returned.
                value = GetClientShortcutDict().FirstOrDefault(x => x.Value == shortcut).Key;
            }

            return value;
        }

        /// <summary>
        /// Returns "" when the account has no shortcut or the dictionary is empty.
        /// </summary>
        public static string GetShortcutByClientAccount(string accCode)
        {
            string value = ""; 

            if (GetClientShortcutDict() != null &&
                GetClientShortcutDict().ContainsKey(accCode))
            {
                value = GetClientShortcutDict()[accCode];
            }
            return value;
        }

        /// <summary>
        /// Parses "AB01#Alpha#A1;CD02#Delta#D2" into {AB01: A1, CD02: D2}, skipping the name field.
        /// Split always returns at least one element, so an entry with fewer than three fields
        /// throws. This includes the empty entry after a trailing ';', and the catch then ends
        /// parsing with earlier entries kept. A repeated code makes Dictionary.Add throw in the
        /// same way.
        /// </summary>
        public static Dictionary<string, string> GetClientShortcutDict()
        {
            try
            {
                if (dcClient == null)
                {
                    dcClient = new Dictionary<string, string>();
                }
                else
                {
                    // Clearing rather than replacing keeps the same dictionary object, so every
                    // earlier caller's reference sees the new contents.
                    dcClient.Clear();
                }

                if (clientShortcutList != null &&
                    clientShortcutList.Count > 0)
                {
                    string data = ""; 
                    string[] arr = null;
                    string[] item = null;
                    foreach(ShortcutRespondField objField in clientShortcutList)
                    {
                        data = objField.GetShortcutData();

                        if (data != null)
                        {
                            arr = data.Split(';');

                            if (arr.Length > 0)
                            {
                                for (int i = 0; i < arr.Length; i++)
                                {
                                    item = arr[i].Split('#');

                                    if (item != null && item.Length > 0)
                                    {
                                        dcClient.Add(item[0], item[2]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return dcClient;
        }

        /// <summary>
        /// Builds one row per entry with all three fields. AccountName is the primary key, so a
        /// repeated account throws ConstraintException. Like a short entry, this is caught and
        /// leaves the rows added before it.
        /// </summary>
        public static DataTable GetClientShortcutList()
        {
            try
            {
                if (dtClient == null)
                {
                    dtClient = new DataTable();
                    dtClient.Columns.Add("AccountName", typeof(string));
                    dtClient.Columns.Add("FullName", typeof(string));
                    dtClient.Columns.Add("Shortcut", typeof(string));
                    dtClient.PrimaryKey = new DataColumn[] { dtClient.Columns["AccountName"] };
                }
                else
                {
                    // Clear removes only the rows and keeps the columns and primary key for the
                    // refill.
                    dtClient.Clear();
                }

                if (clientShortcutList != null &&
                    clientShortcutList.Count > 0)
                {
                    string data = "";
                    string[] arr = null;
                    string[] item = null;

                    DataRow dr = null;
                    foreach (ShortcutRespondField objField in clientShortcutList)
                    {
                        data = objField.GetShortcutData();

                        if (data != null)
                        {
                            arr = data.Split(';');

                            if (arr.Length > 0)
                            {
                                for (int i = 0; i < arr.Length; i++)
                                {
                                    item = arr[i].Split('#');

                                    if (item != null && item.Length > 0)
                                    {
                                        dr = dtClient.NewRow();
                                        dr["AccountName"] = item[0];
                                        dr["FullName"] = item[1];
                                        dr["Shortcut"] = item[2];

                                        dtClient.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return dtClient;
        }

        /// <summary>
        /// Same reverse lookup as for clients, over the stock shortcuts; returns "" when no stock
        /// uses the shortcut.
        /// </summary>
        public static string GetStockCodeByShortcut(string shortcut)
        {
            string value = "";

            if (GetStockShortcutDict() != null &&
                GetStockShortcutDict().ContainsValue(shortcut))
            {
                value = GetStockShortcutDict().FirstOrDefault(x => x.Value == shortcut).Key;
            }

            return value;
        }

        /// <summary>
        /// Returns "" when the stock code has no shortcut.
        /// </summary>
        public static string GetShortcutByStockCode(string stockCode)
        {
            string value = "";

            if (GetStockShortcutDict() != null &&
                GetStockShortcutDict().ContainsKey(stockCode))
            {
                value = GetStockShortcutDict()[stockCode];
            }
            return value;
        }

        /// <summary>
        /// Same parsing as the client dictionary, over the stock list. A short entry or a repeated
        /// stock code stops parsing, with earlier entries kept.
        /// </summary>
        public static Dictionary<string, string> GetStockShortcutDict()
        {
            try
            {
                if (dcStock == null)
                {
                    dcStock = new Dictionary<string, string>();
                }
                else
                {
                    dcStock.Clear();
                }

                if (stockShortcutList != null &&
                    stockShortcutList.Count > 0)
                {
                    string data = ""; 
                    string[] arr = null;
                    string[] item = null;

                    foreach (ShortcutRespondField objField in stockShortcutList)
                    {
                        data = objField.GetShortcutData();

                        if (data != null)
                        {
                            arr = data.Split(';');

                            if (arr.Length > 0)
                            {
                                for (int i = 0; i < arr.Length; i++)
                                {
                                    item = arr[i].Split('#');

                                    if (item != null && item.Length > 0)
                                    {
                                        dcStock.Add(item[0], item[2]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return dcStock;
        }

        /// <summary>
        /// Stock counterpart of the client table, keyed by StockCode. Parse failures and duplicate
        /// codes likewise leave the rows added before them.
        /// </summary>
        public static DataTable GetStockShortcutList()
        {
            try
            {
                if (dtStock == null)
                {
                    dtStock = new DataTable();
                    dtStock.Columns.Add("StockCode", typeof(string));
                    dtStock.Columns.Add("StockName", typeof(string));
                    dtStock.Columns.Add("Shortcut", typeof(string));
                    dtStock.PrimaryKey = new DataColumn[] { dtStock.Columns["StockCode"] };
                }
                else
                {
                    dtStock.Clear();
                }

                if (stockShortcutList != null &&
                    stockShortcutList.Count > 0)
                {
                    string data = "";
                    string[] arr = null;
                    string[] item = null;

                    DataRow dr = null;

                    foreach (ShortcutRespondField objField in stockShortcutList)
                    {
                        data = objField.GetShortcutData();

                        if (data != null)
                        {
                            arr = data.Split(';');

                            if (arr.Length > 0)
                            {
                                for (int i = 0; i < arr.Length; i++)
                                {
                                    item = arr[i].Split('#');

                                    if (item != null && item.Length > 0)
                                    {
                                        dr = dtStock.NewRow();
                                        dr["StockCode"] = item[0];
                                        dr["StockName"] = item[1];
                                        dr["Shortcut"] = item[2];

                                        dtStock.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return dtStock;
        }
    }
}
