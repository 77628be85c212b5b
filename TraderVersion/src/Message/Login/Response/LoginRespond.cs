/*
 * Parses a login response into fields and exposes them through getter and setter pairs.
 * AssignValue copies the header from the first three elements. It then reads status, session, user
 * ID, message, name, full name, type, level, status text and account count from indices 3 to 12.
 * Up to three banners are taken only when the array is long enough. The status codes are declared
 * as string constants, while the parsed login status is stored as an int through StringUtil.ToInt.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Login.Response
{
    public class LoginRespond : LoginMessage
    {
        /// <summary>
        /// Holds the value parsed from index 3. The LOGIN_ constants below list its possible values
        /// as strings.
        /// </summary>
        private int loginStatus;
        private string loginSession;
        private string userID;
        private string message;
        private string userName;
        private string userFullName;
        private string userType;
        private string userLevel;
        private string status;
        /// <summary>
        /// Number of accounts reported at login, parsed from index 12.
        /// </summary>
        private int userAccountListCount;
        private string banner1;
        private string banner2;
        private string banner3;

        public const string LOGIN_RESPONSE_REJECTED = "0"; //................  | Log inRequest Rejected
        public const string LOGIN_RESPONSE_PASW_EXPIRED = "1";//.................| Your password is EXPIRED,Please use the changepassword menu to change your password |                
        public const string LOGIN_RESPONSE_ACCEPTED = "2";//...............| User id (Login Accepted)
        public const string LOGIN_CONCURRENT_USER_REJECTED = "3";//............. | Concurrent user (Rejected) | User is currently logged on an other session.  
        public const string LOGIN_REJECTED_INVALID_VERSION = "4";//................ | System Version is not Valid. Please auto update on next login 
        public const string LOGIN_USER_INACTIVE = "5"; //................ | User tidak active
        public const string LOGIN_USER_NOT_ALLOW_MOCK = "6"; //........... | User tidak diijinkan lewat mock
        public const string LOGIN_STATUS_CONCURRENT_USER_ACCEPTED = "7"; //................. | User sebelumnya akan diputus, dan diminta relogin    
        public const string LOGIN_STATUS_USER_EXPIRED = "8"; //.................... | User tidak bisa login lagi. Karena melebihi batas login expired              

        public LoginRespond()
        {

        }
        // Set Get Property

        public int GetLoginStatus()
        {
            return loginStatus;
        }
        public void SetLoginStatus(int loginStatus)
        {
            this.loginStatus = loginStatus;
        }

        public string GetLoginSession()
        {
            return loginSession;
        }
        public void SetLoginSession(string loginSession)
        {
            this.loginSession = loginSession;
        }
        public string GetUserID()
        {
            return userID;
        }
        public void SetUserID(string userID)
        {
            this.userID = userID;
        }

        public string GetMessage()
        {
            return message;
        }
        public void SetMessage(string message)
        {
            this.message = message;
        }

        public string GetUserName()
        {
            return userName;
        }
        public void SetUserName(string userName)
        {
            this.userName = userName;
        }

        public string GetUserFullName()
        {
            return userFullName;
        }
        public void SetUserFullName(string userFullName)
        {
            this.userFullName = userFullName;
        }

        public string GetUserType()
        {
            return userType;
        }
        public void SetUserType(string userType)
        {
            this.userType = userType;
        }

        public string GetUserLevel()
        {
            return userLevel;
        }
        public void SetUserLevel(string userLevel)
        {
            this.userLevel = userLevel;
        }

        public string GetStatus()
        {
            return status;
        }
        public void SetStatus(string status)
        {
            this.status = status;
        }

        public int GetUserAccountListCount()
        {
            return userAccountListCount;
        }
        public void SetUserAccountListCount(int userAccountListCount)
        {
            this.userAccountListCount = userAccountListCount;
        }

        public string GetBanner1()
        {
            return banner1;
        }
        public void SetBanner1(string banner1)
        {
            this.banner1 = banner1;
        }

        public string GetBanner2()
        {
            return banner2;
        }
        public void SetBanner2(string banner2)
        {
            this.banner2 = banner2;
        }

        public string GetBanner3()
        {
            return banner3;
        }
        public void SetBanner3(string banner3)
        {
            this.banner3 = banner3;
        }

        /// <summary>
        /// Requires at least 13 elements, because indices 0 to 12 are read without a length check;
        /// the banners are optional. For example, a 14-element array sets Banner1 from index 13 and
        /// leaves Banner2 and Banner3 unchanged, which is null on a fresh instance. The method
        /// always returns true, so its result does not report a short array.
        /// </summary>
        public bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);

            // Login status and account count go through StringUtil.ToInt. All other fields are
            // stored as raw strings.
            SetLoginStatus(StringUtil.ToInt(arrData[3]));
            SetLoginSession(arrData[4]);
            SetUserID(arrData[5]);
            SetMessage(arrData[6]);
            SetUserName(arrData[7]);
            SetUserFullName(arrData[8]);
            SetUserType(arrData[9]);
            SetUserLevel(arrData[10]);
            SetStatus(arrData[11]);
            SetUserAccountListCount(StringUtil.ToInt(arrData[12]));

            // Each banner check tests the length its own index needs, so banners fill in order.
            // With 15 elements, Banner1 and Banner2 are set; with 16 or more, all three are set.
            if (arrData.Length > 13)
            {
                SetBanner1(arrData[13]);
            }

            if (arrData.Length > 14)
            {
                SetBanner2(arrData[14]);
            }

            if (arrData.Length > 15)
            {
                SetBanner3(arrData[15]);
            }
            return true;
        }
    }
}
