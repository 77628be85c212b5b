/*
 * Holds a record of descriptive strings, each behind a Get/Set method pair over a private field.
 * Unlike the shared UserData object, it has a public default constructor, so callers create one
 * object per record and fill it with setters. Every getter returns the stored value as is, which
 * is null if it was never set. The exception is GetUserAccountTypeShort, which derives a
 * one-letter code instead of returning a field.
 */
namespace TraderVersion.Code.Data.User
{
    public class UserMemberData
    {
        /// <summary>
        /// Each field below is written only through its setter and starts as null.
        /// </summary>
        private string userAccountid;
        public string GetUserAccountid()
        {
            return userAccountid;
        }
        public void SetUserAccountid(string useraccountid)
        {
            this.userAccountid = useraccountid;
        }

        private string userid;
        public string GetUserid()
        {
            return userid;
        }
        public void SetUserid(string userid)
        {
            this.userid = userid;
        }

        private string parentid;
        public string GetParentid()
        {
            return parentid;
        }
        public void SetParentid(string parentid)
        {
            this.parentid = parentid;
        }

        private string username;
        public string GetUsername()
        {
            return username;
        }
        public void SetUsername(string username)
        {
            this.username = username;
        }

        private string fullname;
        public string GetFullname()
        {
            return fullname;
        }
        public void SetFullname(string fullname)
        {
            this.fullname = fullname;
        }

        private string userAccountName;
        public string GetUserAccountName()
        {
            return userAccountName;
        }
        public void SetUserAccountName(string userAccountName)
        {
            this.userAccountName = userAccountName;
        }

        private string userType;
        public string GetUserType()
        {
            return userType;
        }
        /// <summary>
        /// The parameter is named type but is stored in userType.
        /// </summary>
        public void SetUserType(string type)
        {
            this.userType = type;
        }

        private string level;
        public string GetLevel()
        {
            return level;
        }
        public void SetLevel(string level)
        {
            this.level = level;
        }

        private string status;
        public string GetStatus()
        {
            return status;
        }
        public void SetStatus(string status)
        {
            this.status = status;
        }

        /// <summary>
        /// Kept as text rather than as a bool; the class does not interpret the value.
        /// </summary>
        private string isActive;
        public string GetIsActive()
        {
            return isActive;
        }
        public void SetIsActive(string isActive)
        {
            this.isActive = isActive;
        }

        private string account;
        public string GetAccount()
        {
            return account;
        }
        public void SetAccount(string account)
        {
            this.account = account;
        }


        /// <summary>
        /// Holds the full account type text. GetUserAccountTypeShort derives its abbreviation from
        /// this field on every call, so changing the field through the setter changes the result of
        /// both getters.
        /// </summary>
        private string userAccountType;
        public string GetUserAccountType()
        {
            return userAccountType;
        }
        /// <summary>
        /// Returns the first character of the account type, so "Regular" gives "R". It returns an
        /// empty string when the type is null or empty, so Substring never sees a zero-length
        /// string.
        /// </summary>
        public string GetUserAccountTypeShort()
        {
            if (string.IsNullOrEmpty(this.userAccountType))
                return "";
            else
                return this.userAccountType.Substring(0, 1);
        }
        public void SetUserAccountType(string userAccountType)
        {
            this.userAccountType = userAccountType;
        }

        private string userNameAlias;
        public string GetUserNameAlias()
        {
            return userNameAlias;
        }
        public void SetUserNameAlias(string userNameAlias)
        {
            this.userNameAlias = userNameAlias;
        }

        private string officeId;
        public string GetOfficeId()
        {
            return officeId;
        }
        public void SetOfficeId(string officeId)
        {
            this.officeId = officeId;
        }

        private string officeName;
        public string GetOfficeName()
        {
            return officeName;
        }
        public void SetOfficeName(string officeName)
        {
            this.officeName = officeName;
        }
    }
}
