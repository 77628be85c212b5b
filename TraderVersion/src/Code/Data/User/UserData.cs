/*
 * Keeps one process-wide, lazily created instance that holds user identity strings behind Get/Set
 * method pairs, plus numeric, boolean and text settings as auto-properties. Callers read and write
 * through Instance, so every part of the program sees the same values. Each value stays as set
 * until something overwrites it.
 */
using System.Collections;

namespace TraderVersion.Code.Data.User
{
    public class UserData
    {
        /// <summary>
        /// Backing fields for the Get/Set pairs below; they start as null, and only GetUserType
        /// replaces null with an empty string.
        /// </summary>
        private string userID, keySession, userSession, userName, userFullName, userType, userLevel, status;

        public bool AllowLoginMock { get; set; }

        public int SessionInMinute { get; set; }

        public int ApproveOfflineAction { get; set; }

        public bool AllowNotifMargin { get; set; }

        public bool CanSplitMatchOrder { get; set; }

        public int MaxSplitOrder { get; set; }

        public int TotalUserAccount { get; set; }

        public bool AllowAutoSplit { get; set; }

        public long MaxOrderAutoSplit { get; set; }

        public long MaxOrderRG_Shares { get; set; }

        public string Banner1 { get; set; }
        public string Banner2 { get; set; }
        public string Banner3 { get; set; }

        /// <summary>
        /// Created in the constructor, so it is non-null on first use unless a caller assigns null
        /// through the public setter.
        /// </summary>
        public Hashtable MapAccessLevel { get; set; }

        public int ExitFormAfterOrder { get; set; }

        public int ConfirmOrderAfterInput { get; set; }

        public int ConfirmAfterSent { get; set; }

        public int MaxLotPerOrder { get; set; }

        public long MaxValuePerOrder { get; set; }

        public int AllowBoardTN { get; set; }

        public int AllowNormalizeOrder { get; set; }

        public int TSMode { get; set; }

        public bool EnableShortcutMakretOrder { get; set; }

        public long LastOrderLot { get; set; }

        /// <summary>
        /// Shared instance, created on the first read of Instance and returned unchanged
        /// afterwards.
        /// </summary>
        private static UserData cls; 

        public static UserData Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new UserData(); 
                }

                return cls; 
            }
        }

        /// <summary>
        /// Private, so instances of this class come only from Instance; it also creates
        /// MapAccessLevel before any caller can read it.
        /// </summary>
        private UserData()
        {
            MapAccessLevel = new Hashtable();
        }

        public string GetUserID()
        {
            return this.userID; 
        }
        public void SetUserID(string userID)
        {
            this.userID = userID; 
        }

        public string GetKeySession()
        {
            return this.keySession; 
        }

        public void SetKeySession(string keySession)
        {
            this.keySession = keySession; 
        }

        public string GetUserSession()
        {
            return this.userSession; 
        }
        public void SetUserSession(string userSession)
        {
            this.userSession = userSession;
        }

        public string GetUserName()
        {
            return this.userName;
        }

        public void SetUserName(string userName)
        {
            this.userName = userName; 
        }

        public string GetUserFullName()
        {
            return this.userFullName; 
        }

        public void SetUserFullName(string userFullName)
        {
            this.userFullName = userFullName;
        }

        /// <summary>
        /// Returns an empty string rather than null when no type has been set, so callers can
        /// compare it or call string methods on it without a null check.
        /// </summary>
        public string GetUserType()
        {
            if (this.userType == null) return ""; 
            return this.userType; 
        }

        public void SetUserType(string userType)
        {
            this.userType = userType; 
        }

        public string GetUserLevel()
        {
            return this.userLevel; 
        }

        public void SetUserLevel(string userLevel)
        {
            this.userLevel = userLevel; 
        }

        public string GetStatus()
        {
            return this.status; 
        }
        public void SetStatus(string status)
        {
            this.status = status; 
        }
    }
}
