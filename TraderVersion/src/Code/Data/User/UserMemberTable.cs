/*
 * Keeps one shared, in-memory table of user account records, grouped first by user id and then by
 * account id, and serves lookups, lists and display DataTables from it. AddMemberAccount fills the
 * table, and every caller reaches the same table through Instance. GetListUser keeps only the
 * first non-null record of each user, so the per-user tables built from it show one row per user.
 * GetListUserAccountAll flattens every account, so the account tables and the account-id and
 * account-name lookups built from it see one entry per account. Most table builders keep records
 * whose IsActive is exactly "1", may also check the user type, then sort through a DataView and
 * return the sorted copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Data.User
{
    public class UserMemberTable
    {
        /// <summary>
        /// Backing field for Instance. It is public, so other code can read it or replace the
        /// shared table directly.
        /// </summary>
        public static UserMemberTable cls;

        /// <summary>
        /// Creates the table on first access and returns that same object on every later access.
        /// </summary>
        public static UserMemberTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new UserMemberTable();
                }
                return cls;
            }
        }

        /// <summary>
        /// The outer key is the user id and the inner key is the record's GetUserAccountid value. A
        /// user with three accounts has one outer entry whose inner dictionary holds three records.
        /// </summary>
        private Dictionary<String, Dictionary<String, UserMemberData>> tblUserMemberAccount =
            new Dictionary<String, Dictionary<String, UserMemberData>>();

        /// <summary>
        /// Private, so the only way to get a table is through Instance.
        /// </summary>
        private UserMemberTable()
        {
        }

        /// <summary>
        /// The first account of a user creates that user's inner dictionary. Later calls use
        /// indexer assignment, so adding an account id that already exists replaces the stored
        /// record with the newer data instead of throwing.
        /// </summary>
        public void AddMemberAccount(String userID, UserMemberData data)
        {
            Dictionary<String, UserMemberData> tblData = null;
            if (!tblUserMemberAccount.TryGetValue(userID, out tblData))
            {
                tblData = new Dictionary<String, UserMemberData>();
                tblData.Add(data.GetUserAccountid(), data);
                tblUserMemberAccount.Add(userID, tblData);
            }
            else
            {
                tblData[data.GetUserAccountid()] = data;
            }
        }

        /// <summary>
        /// Returns a new list of the user's records in dictionary order, or an empty list, never
        /// null, for an unknown user. Changing the list does not change the table, but the records
        /// in it are the same objects.
        /// </summary>
        public List<UserMemberData> GetMemberAccount(String userID)
        {
            List<UserMemberData> lstData = new List<UserMemberData>();
            Dictionary<String, UserMemberData> tblData = null;
            if (tblUserMemberAccount.TryGetValue(userID, out tblData))
            {
                foreach (UserMemberData data in tblData.Values)
                {
                    lstData.Add(data);
                }
            }
            return lstData;
        }

        /// <summary>
        /// Reads the full name from the first non-null record of the user and treats it as the
        /// user's name. Returns "" for an unknown user or one whose records are all null.
        /// </summary>
        public String GetUserFullName(String userID)
        {
            Dictionary<String, UserMemberData> tblData = null;
            if (tblUserMemberAccount.TryGetValue(userID, out tblData))
            {
                foreach (UserMemberData data in tblData.Values)
                {
                    if (data != null)
                    {
                        return data.GetFullname();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Works like GetUserFullName but returns the login name. Any exception during the lookup,
        /// for example from a null userID key, also ends in "".
        /// </summary>
        public String GetUserNameByUserID(String userID)
        {
            try
            {
                Dictionary<String, UserMemberData> tblData = null;
                if (tblUserMemberAccount.TryGetValue(userID, out tblData))
                {
                    foreach (UserMemberData data in tblData.Values)
                    {
                        if (data != null)
                        {
                            return data.GetUsername();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
             
            }
           
            return "";
        }

        /// <summary>
        /// Unlike the name getters, this also requires the record's own user id to equal the key,
        /// ignoring case. Returns the first such record, or null.
        /// </summary>
        public UserMemberData GetUserMember(String userID)
        {
            Dictionary<String, UserMemberData> tblData = null;
            if (tblUserMemberAccount.TryGetValue(userID, out tblData))
            {
                foreach (UserMemberData data in tblData.Values)
                {
                    if (data != null && data.GetUserid().Equals(userID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns one record per user: the first non-null entry of each inner dictionary. A user
        /// with three accounts appears once.
        /// </summary>
        public List<UserMemberData> GetListUser()
        {
            List<UserMemberData> listUser = new List<UserMemberData>();
            if (tblUserMemberAccount == null)
            {
                return listUser;
            }
            // The loop walks a shallow copy of the outer dictionary. The inner dictionaries it
            // reads are still the live ones.
            Dictionary<String, Dictionary<String, UserMemberData>> tbl = new Dictionary<String, Dictionary<String, UserMemberData>>(tblUserMemberAccount);
            foreach (Dictionary<String, UserMemberData> tblData in tbl.Values)
            {
                if (tblData != null)
                {
                    foreach (UserMemberData data in tblData.Values)
                    {
                        if (data != null)
                        {
                            listUser.Add(data);
                            // Stops after the first non-null record, which is what limits each
                            // user to one entry.
                            break;
                        }
                    }
                }
            }
            return listUser;
        }

        /// <summary>
        /// Linear scan over every account with an exact, case-sensitive comparison. Account ids are
        /// only unique within one user, so if two users share an id, the first one in enumeration
        /// order is returned. Returns null when nothing matches.
        /// </summary>
        public UserMemberData GetMemberDataByAccountID(String accountID)
        {
            List<UserMemberData> lstMem = GetListUserAccountAll();
            for (int i = 0; i < lstMem.Count; i++)
            {
                UserMemberData data = lstMem[i];
                if (data.GetUserAccountid() == accountID)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Same scan as GetMemberDataByAccountID, but by account name. Account names are not keys,
        /// so duplicates can exist, and the first one found wins.
        /// </summary>
        public UserMemberData GetMemberDataByAccountName(String accountName)
        {
            List<UserMemberData> lstMem = GetListUserAccountAll();
            for (int i = 0; i < lstMem.Count; i++)
            {
                UserMemberData data = lstMem[i];
                if (data.GetUserAccountName() == accountName)
                {
                    return data;
                }
            }
            return null;
        }


        /// <summary>
        /// Flattens every non-null record of every user into one list, in outer-then-inner
        /// dictionary order.
        /// </summary>
        public List<UserMemberData> GetListUserAccountAll()
        {
            List<UserMemberData> listUser = new List<UserMemberData>();
            if (tblUserMemberAccount == null)
            {
                return listUser;
            }
            Dictionary<String, Dictionary<String, UserMemberData>> tbl = new Dictionary<String, Dictionary<String, UserMemberData>>(tblUserMemberAccount);
            foreach (Dictionary<String, UserMemberData> tblData in tbl.Values)
            {
                if (tblData != null)
                {
                    foreach (UserMemberData data in tblData.Values)
                    {
                        if (data != null)
                        {
                            listUser.Add(data);
                        }
                    }
                }
            }
            return listUser;
        }

        /// <summary>
        /// Returns a new outer dictionary that holds the same inner dictionaries. Changes the
        /// caller makes to an inner dictionary therefore reach the shared table.
        /// </summary>
        public Dictionary<String, Dictionary<String, UserMemberData>> GetTblMemberAccounts()
        {
            Dictionary<String, Dictionary<String, UserMemberData>> tbl =
                new Dictionary<String, Dictionary<String, UserMemberData>>(tblUserMemberAccount);
            return tbl;
        }

        /// <summary>
        /// One row per user, taken from GetListUser, keeping active users of any type, sorted by
        /// full name. Only the first record of each user is checked for IsActive.
        /// </summary>
        public DataTable GetUserMemberTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UserID", typeof (string));
            dt.Columns.Add("UserName", typeof (string));
            dt.Columns.Add("UserFullName", typeof (string));
            List<UserMemberData> lstData = GetListUser();
            try
            {
                for (int i = 0; i < lstData.Count; i++)
                {
                    UserMemberData data = lstData[i];
                    if (data == null) continue;
                    // Only the exact string "1" passes. Every other value, including null, skips
                    // the user.
                    if (data.GetIsActive() != "1") continue;
                    String userID = data.GetUserid();
                    String userName = data.GetUsername();
                    String userFullName = data.GetFullname();
                    DataRow row = dt.NewRow();
                    row["UserID"] = userID;
                    row["UserName"] = userName;
                    row["UserFullName"] = userFullName;
                    dt.Rows.Add(row);
                }
                // Setting Sort on the DefaultView and calling ToTable produces a new table in
                // sorted order. If an exception is thrown, the unsorted rows added so far are
                // returned instead.
                DataView dv = dt.DefaultView;
                dv.Sort = "UserFullName ASC";
                dt = dv.ToTable();
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        /// <summary>
        /// One row per account rather than per user, and only with name and type columns. Keeps
        /// active records whose user type is "C" in either case and whose account name is not
        /// empty, sorted by the user's full name.
        /// </summary>
        public DataTable GetUserMemberAccountTable2()
        {
            DataTable dt = new DataTable();            
            dt.Columns.Add("AccountName", typeof(string));
            dt.Columns.Add("UserFullName", typeof(string));
            dt.Columns.Add("AccountType", typeof(string));
            List<UserMemberData> lstData = GetListUserAccountAll();
            try
            {
                for (int i = 0; i < lstData.Count; i++)
                {
                    UserMemberData data = lstData[i];
                    if (data == null) continue;
                    if (data.GetIsActive() != "1") continue;
                    // ToUpper makes "c" and "C" both count as this type.
                    if (data.GetUserType().ToUpper() != "C") continue;
                    if (String.IsNullOrEmpty(data.GetUserAccountName())) continue;
                    String userID = data.GetUserid();
                    String userName = data.GetUsername();
                    String userFullName = data.GetFullname();
                    String userAccID = data.GetUserAccountid();
                    String userAccName = data.GetUserAccountName();
                    String userAccType = data.GetUserAccountType();
                    DataRow row = dt.NewRow();                
                    row["UserFullName"] = userFullName;
                    row["AccountName"] = userAccName;                    
                    row["AccountType"] = userAccType;
                    dt.Rows.Add(row);
                }
                DataView dv = dt.DefaultView;
                dv.Sort = "UserFullName ASC";
                dt = dv.ToTable();
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        /// <summary>
        /// Same filter as GetUserMemberAccountTable2, but with the user and account ids included
        /// and sorted by login name.
        /// </summary>
        public DataTable GetUserMemberAccountTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UserID", typeof(string));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("UserFullName", typeof(string));
            dt.Columns.Add("AccountID", typeof(string));
            dt.Columns.Add("AccountName", typeof(string));
            dt.Columns.Add("AccountType", typeof(string));
            List<UserMemberData> lstData = GetListUserAccountAll();
            try
            {
                for (int i = 0; i < lstData.Count; i++)
                {                    
                    UserMemberData data = lstData[i];
                    if (data == null) continue;
                    if (data.GetIsActive() != "1") continue;
                    if (data.GetUserType().ToUpper() != "C") continue;
                    if (String.IsNullOrEmpty(data.GetUserAccountName())) continue;
                    String userID = data.GetUserid();
                    String userName = data.GetUsername();
                    String userFullName = data.GetFullname();
                    String userAccID = data.GetUserAccountid();
                    String userAccName = data.GetUserAccountName();
                    String userAccType = data.GetUserAccountType();
                    DataRow row = dt.NewRow();
                    row["UserID"] = userID;
                    row["UserName"] = userName;
                    row["UserFullName"] = userFullName;
                    row["AccountID"] = userAccID;
                    row["AccountName"] = userAccName;
                    row["AccountType"] = userAccType;
                    dt.Rows.Add(row);
                }
                DataView dv = dt.DefaultView;
                dv.Sort = "UserName ASC";
                dt = dv.ToTable();
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        /// <summary>
        /// Lists one user's accounts. The account whose name equals the user's login name, ignoring
        /// case, goes first, the rest are sorted by account name, and repeated account types are
        /// then numbered.
        /// </summary>
        public DataTable GetUserAccTable(String userID)
        {
            DataTable dt = new DataTable();            
            dt.Columns.Add("AccountID", typeof(string));
            dt.Columns.Add("AccountName", typeof(string));
            dt.Columns.Add("AccountType", typeof(string));
            List<UserMemberData> lstData = GetMemberAccount(userID);
            // The login name comes from the user's first non-null record and is used below to pick
            // out the default account.
            String userName = GetUserNameByUserID(userID);
            try
            {
                String defUserAccountID = "";
                String defUserAccountName = "";
                String defUserAccountType = "";
                // count tracks Regular, count1 tracks Margin and count2 tracks Netting. Each type
                // has its own counter.
                int count = 0;
                int count1 = 0;
                int count2 = 0;
                for (int i = 0; i < lstData.Count; i++)
                {
                    UserMemberData data = lstData[i];
                    String userAccID = data.GetUserAccountid();
                    String userAccName = data.GetUserAccountName();
                    String userAccType = data.GetUserAccountType();

                    // Null name and type become "" so that the ToUpper calls and the table cells
                    // below always get a string.
                    if (userAccName == null)
                    {
                        userAccName = "";
                    }
                    if (userAccType == null)
                    {
                        userAccType = "";
                    }

                    // The matching account is held aside instead of getting a row. If several
                    // accounts match, the last one seen is kept.
                    if (!String.IsNullOrEmpty(userName) && userAccName.ToUpper() == userName.ToUpper())
                    {
                        defUserAccountID = userAccID;
                        defUserAccountName = userAccName;
                        defUserAccountType = userAccType;
                        continue;
                    }
                    DataRow row = dt.NewRow();
                    row["AccountID"] = userAccID;
                    row["AccountName"] = userAccName;
                    row["AccountType"] = userAccType;
                    dt.Rows.Add(row);
                }
                DataView dv = dt.DefaultView;
                dv.Sort = "AccountName ASC";
                dt = dv.ToTable();
                // The default account is inserted at index 0 after sorting, so it stays on top.
                if (!String.IsNullOrEmpty(defUserAccountID))
                {
                    DataRow row = dt.NewRow();
                    row["AccountID"] = defUserAccountID;
                    row["AccountName"] = defUserAccountName;
                    row["AccountType"] = defUserAccountType;
                    dt.Rows.InsertAt(row, 0);
                }

                // Numbering follows the final row order, so the default account is counted first.
                // For example, Regular (default), Margin, Regular becomes Regular, Margin,
                // Regular-2. The comparison ignores case, but the suffix keeps the original text:
                // "regular" becomes "regular-2".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (row == null)
                        continue;
                    String accType = StringUtil.CastToString(row["AccountType"]);
                    if (accType.ToUpper() == "REGULAR")
                    {
                        count++;
                        if (count > 1)
                        {
                            row["AccountType"] = accType + "-" + count;
                        }
                    }
                    if (accType.ToUpper() == "NETTING")
                    {
                        count2++;
                        if (count2 > 1)
                        {
                            row["AccountType"] = accType + "-" + count2;
                        }
                    }
                    if (accType.ToUpper() == "MARGIN")
                    {
                        count1++;
                        if (count1 > 1)
                        {
                            row["AccountType"] = accType + "-" + count1;
                        }
                    }
                }            

            }
            catch (Exception ex)
            {
                // On an error the message is written to the console and the rows built so far are
                // returned.
                Console.WriteLine(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Returns a new DataTable with no columns and no rows.
        /// </summary>
        public DataTable GetUserAccTableAll()
        {
            DataTable dt = new DataTable();
          
            return dt;
        }

        /// <summary>
        /// For each user, only the first inner entry is compared. The break ends the inner loop
        /// whether or not that entry matched, and a null first entry skips the user. The name
        /// comparison is exact. Returns "" when nothing matches.
        /// </summary>
        public String GetUserIDByName(String name)
        {
            foreach (Dictionary<String, UserMemberData> tblData in tblUserMemberAccount.Values)
            {
                if (tblData != null)
                {
                    // Enumerates a copy of the user's inner dictionary, not the live one.
                    Dictionary<String, UserMemberData> tbl = new Dictionary<string, UserMemberData>(tblData);
                    foreach (UserMemberData data in tbl.Values)
                    {
                        if (data == null)
                            break;
                        if (data.GetUsername() == name)
                        {
                            return data.GetUserid();
                        }
                        break;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// One row per user (first record) whose type is "C" in either case and whose IsActive is
        /// "1", sorted by login name.
        /// </summary>
        public DataTable GetActiveClientTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UserID", typeof(string));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("UserFullName", typeof(string));
            List<UserMemberData> users = GetListUser();
            try
            {
                for (int i = 0; i < users.Count; i++)
                {
                    UserMemberData data = users[i];
                    String userID = data.GetUserid();
                    String userName = data.GetUsername();
                    String userFullName = data.GetFullname();
                    String alias = data.GetUserNameAlias();
                    int status = StringUtil.ToInt(data.GetStatus());
                    if (data.GetUserType().ToUpper().Equals("C") && data.GetIsActive() == "1")
                    {
                        DataRow row = dt.NewRow();
                        row["UserID"] = userID;
                        row["UserName"] = userName;
                        row["UserFullName"] = userFullName;
                        dt.Rows.Add(row);
                    }
                }
                DataView dv = dt.DefaultView;
                dv.Sort = "UserName ASC";
                dt = dv.ToTable();
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        /// <summary>
        /// Same as GetActiveClientTable, but keeps user type "U" instead of "C".
        /// </summary>
        public DataTable GetActiveSalesPersonTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UserID", typeof(string));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("UserFullName", typeof(string));
            List<UserMemberData> users = GetListUser();
            try
            {
                for (int i = 0; i < users.Count; i++)
                {
                    UserMemberData data = users[i];
                    String userID = data.GetUserid();
                    String userName = data.GetUsername();
                    String userFullName = data.GetFullname();
                    String alias = data.GetUserNameAlias();
                    int status = StringUtil.ToInt(data.GetStatus());
                    if (data.GetUserType().ToUpper().Equals("U") && data.GetIsActive() == "1")
                    {
                        DataRow row = dt.NewRow();
                        row["UserID"] = userID;
                        row["UserName"] = userName;
                        row["UserFullName"] = userFullName;
                        dt.Rows.Add(row);
                    }
                }
                DataView dv = dt.DefaultView;
                dv.Sort = "UserName ASC";
                dt = dv.ToTable();
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        /// <summary>
        /// Builds the whole sales-person table on every call, then returns the UserID of the first
        /// row whose login name matches, ignoring case, or "" if none does.
        /// </summary>
        public String GetUserIdFromSalesUserName(String userName)
        {
            DataTable dt = GetActiveSalesPersonTable();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if(dt.Rows[i]["UserName"].ToString().Equals(userName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return dt.Rows[i]["UserID"].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Lists the offices of active users that have a non-empty office id, using each user's
        /// first record.
        /// </summary>
        public DataTable GetOfficeTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("OfficeId", typeof(string));
            dt.Columns.Add("OfficeName", typeof(string));
            List<UserMemberData> users = GetListUser();
            try
            {
                for (int i = 0; i < users.Count; i++)
                {
                    UserMemberData data = users[i];
                    String officeId = data.GetOfficeId();
                    String officeName = data.GetOfficeName();
                    if (data.GetIsActive() == "1" && !String.IsNullOrEmpty(officeId))
                    {
                        DataRow row = dt.NewRow();
                        row["OfficeId"] = officeId;
                        row["OfficeName"] = officeName;
                        dt.Rows.Add(row);
                    }
                }
                DataView dv = dt.DefaultView;
                dv.Sort = "OfficeName ASC";
                // Passing true to ToTable removes duplicate (OfficeId, OfficeName) pairs and keeps
                // the sort. For example, three users in office "A" with the same name give one
                // row, but the same id recorded with two different names gives two rows.
                dt = dv.ToTable(true, new String []{"OfficeId", "OfficeName"});
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        /// <summary>
        /// One row per active user of any type, sorted by login name.
        /// </summary>
        public DataTable GetAllClientTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UserID", typeof(string));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("UserFullName", typeof(string));
            List<UserMemberData> users = GetListUser();
            try
            {
                for (int i = 0; i < users.Count; i++)
                {
                    UserMemberData data = users[i];
                    String userID = data.GetUserid();
                    String userName = data.GetUsername();
                    String userFullName = data.GetFullname();
                    if (data.GetIsActive() == "1")
                    {
                        DataRow row = dt.NewRow();
                        row["UserID"] = userID;
                        row["UserName"] = userName;
                        row["UserFullName"] = userFullName;
                        dt.Rows.Add(row);
                    }
                }
                DataView dv = dt.DefaultView;
                dv.Sort = "UserName ASC";
                dt = dv.ToTable();
            }
            catch (Exception ex)
            {
            }
            return dt;
        }

        /// <summary>
        /// Searches only the given user's accounts, with an exact comparison on the account name.
        /// Returns the first match's account id, or "" if none matches.
        /// </summary>
        public String GetUserAccountIdByClientIDAndUserAccName(String userID, String userAccName)
        {
            List<UserMemberData> list = GetMemberAccount(userID);
            for (int i = 0; i < list.Count;i++)
            {
                if (list[i] != null)
                {
                    if (list[i].GetUserAccountName() == userAccName)
                    {
                        return list[i].GetUserAccountid();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Only the account id is used. Each user's inner dictionary is probed by key, and the
        /// first user holding that id supplies the account name. Returns "" when no user has it.
        /// </summary>
        public String GetUserAccNameByClientIdAndUserAccId(String userAccId)
        {
            foreach (Dictionary<String, UserMemberData> tblData in tblUserMemberAccount.Values)
            {
                if (tblData != null)
                {
                    UserMemberData data;
                    if (tblData.TryGetValue(userAccId, out data))
                    {
                        return data.GetUserAccountName();
                    }
                }
            }
            return "";
        }
    }
}
