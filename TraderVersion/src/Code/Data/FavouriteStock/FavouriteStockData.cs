/*
 * Plain holder for one favourite-stock group: an ID, the owning user ID, the group name and the
 * group's stock list, kept as one string. FavouriteStockTable stores these by upper-cased group
 * name. It reads GetGroupName and GetStockList when it builds its display table.
 */
namespace TraderVersion.Code.Data.FavouriteStock
{
    public class FavouriteStockData
    {
        private string favID;
        private string userID;
        private string groupName;
        private string stockList;

        public string GetFavID()
        {
            return favID;
        }
        public void SetFavID(string fFavID)
        {
            favID = fFavID;
        }

        public string GetUserID()
        {
            return userID;
        }
        public void SetUserID(string fUserID)
        {
            userID = fUserID;
        }

        public string GetGroupName()
        {
            return groupName;
        }
        public void SetGroupName(string groupName)
        {
            this.groupName = groupName;
        }

        public string GetStockList()
        {
            return stockList;
        }
        public void SetStockList(string stockList)
        {
            this.stockList = stockList;
        }
    } 
}
