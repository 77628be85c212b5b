/*
 * Holds the fields of a login request and serialises them into one |-separated message. The
 * constructor sets message type 0 and the lgin command. Callers then set user name, secret code,
 * system version, local address, computer info and application type. MsgToString writes the header
 * fields followed by those six values in that order, matching the request layout in the comment
 * below.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;
using System.Net.Sockets;
using System.Security;

namespace TraderVersion.Message.Login.Request
{
    public class LoginRequest : LoginMessage
    {
        private string userName;
        private string secretCode;
        private string systemVersion;
        private string clientLocalAddress;
        private string clientCompInfo;
        private string appType;

        // Request
        // | lgin | userID | [Password] | [Version Code Trader] | [IP Address] | [OS Name] | [Application Type] 
        // Response
        // | lgin | [Login Status] | [User Session] | [User ID] | [Messages] | [User Name] | [User Alt Name] | [User Type] | [User Level] | [Status] | [Number of Account] | [Banner1] | [Banner2] | [Banner3] 

        // Setup message property
        public LoginRequest()
        {
            SetMsgType("0");
            SetMsgCommand(LoginMessage.LOGIN_COMMAND);
        }

        // - Set & Get Property -
        public string GetUserName()
        {
            return userName;
        }

        public void SetUserName(string userName)
        {
            this.userName = userName;
        }

        public string GetSecretCode()
        {
            return secretCode;
        }

        public void SetSecretCode(string secretCode)
        {
            this.secretCode = secretCode;
        }

        public string GetSystemVersion()
        {
            return systemVersion;
        }

        public void SetSystemVersion(string systemVersion)
        {
            this.systemVersion = systemVersion;
        }

        public string GetClientLocalAddress()
        {
            return clientLocalAddress;
        }

        public void SetClientLocalAddress(string clientLocalAddress)
        {
            this.clientLocalAddress = clientLocalAddress;
        }

        /// <summary>
        /// Computer info fills the slot that the layout above calls OS Name, between the IP address
        /// and the application type.
        /// </summary>
        public void SetClientCompInfo(string clientCompInfo)
        {
            this.clientCompInfo = clientCompInfo;
        }

        public string GetClientCompInfo()
        {
            return clientCompInfo;
        }

        public void SetApplicationType(string appType)
        {
            this.appType = appType;
        }

        public string GetApplicationType()
        {
            return this.appType;
        }

        /// <summary>
        /// Nine fields are appended: the three header values, then the six login values in the
        /// order of the request layout above. The secret code goes in the Password position, and
        /// the system version in the Version Code Trader position.
        /// </summary>
        public string MsgToString()
        {
            MsgBuilder msgBuilder = new MsgBuilder("|");
            msgBuilder.AddData(GetMsgRef());
            msgBuilder.AddData(GetMsgType());
            msgBuilder.AddData(GetMsgCommand());
            msgBuilder.AddData(GetUserName());
            msgBuilder.AddData(GetSecretCode());
            msgBuilder.AddData(GetSystemVersion());
            msgBuilder.AddData(GetClientLocalAddress());
            msgBuilder.AddData(GetClientCompInfo());
            msgBuilder.AddData(GetApplicationType());
            return msgBuilder.ToString();
        }
    }
}
