/*
 * Keeps favourite-stock groups in a Hashtable keyed by the upper-cased group name, behind a single
 * instance created on first access. Because of that key, add, get and remove match names
 * regardless of case. Callers can read a shallow copy of the map, or a DataTable of name and stock
 * list sorted by name.
 */
using System;
using System.Collections;
using System.Data;

namespace TraderVersion.Code.Data.FavouriteStock
{
    public class FavouriteStockTable
    {
        public static FavouriteStockTable cls;

        public static FavouriteStockTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new FavouriteStockTable();
                }
                return FavouriteStockTable.cls;
            }
        }

        private Hashtable FavStockList = new Hashtable();

        private FavouriteStockTable()
        {

        }

        /// <summary>
        /// A later group whose name differs only in case replaces the earlier one. GroupName must
        /// not be null, because ToUpper is called on it.
        /// </summary>
        public void AddFavStock(string GroupName, FavouriteStockData data)
        {
            FavStockList[GroupName.ToUpper()] = data;
        }

        /// <summary>
        /// Returns null when no group has that upper-cased name.
        /// </summary>
        public FavouriteStockData GetFavStock(string GroupName)
        {
            Object obj = FavStockList[GroupName.ToUpper()];
            if (obj != null)
            {
                return (FavouriteStockData)obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removing a name that is not present does nothing.
        /// </summary>
        public void RemoveFavStock(string GroupName)
        {
            FavStockList.Remove(GroupName.ToUpper());
        }

        public void ClearTable()
        {
            FavStockList.Clear();
        }

        public Hashtable GetFavStockList()
        {
            // Shallow copy: the map is new, but the FavouriteStockData objects are the ones the
            // table holds, so editing them changes the stored groups.
            Hashtable htList = (Hashtable)FavStockList.Clone();
            return htList;
        }

        public DataTable GetFavStockDataTable()
        {
            DataTable datatable = new DataTable();

            datatable.Columns.Add("Name");
            datatable.Columns.Add("StockList");
            try
            {
                // Rows use the name stored in each data object, not the map key. When two objects
                // carry names that are equal ignoring case, only the first one met gets a row, and
                // Hashtable order decides which one that is.
                foreach (FavouriteStockData data in FavStockList.Values)
                {
                    string GroupName = data.GetGroupName();
                    string StockList = data.GetStockList();
                    bool foundData = false;

                    foreach (DataRow datar in datatable.Rows)
                    {
                        if (datar != null)
                        {
                            if (datar["Name"].ToString().Equals(GroupName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                foundData = true;
                                break;
                            }
                        }
                    }

                    if (!foundData)
                    {
                        DataRow newRow = datatable.NewRow();
                        newRow["Name"] = GroupName;
                        newRow["StockList"] = StockList;

                        datatable.Rows.Add(newRow);
                    }

                }
                //sort
                DataView dv = datatable.DefaultView;
                // Sorts by the Name text, ascending, and ToTable returns a new table in that
                // order; an exception leaves the rows built so far unsorted.
                dv.Sort = "Name ASC";
                datatable = dv.ToTable();
            }
            catch (Exception)
            { }
            return datatable;
        }  




    }
}
