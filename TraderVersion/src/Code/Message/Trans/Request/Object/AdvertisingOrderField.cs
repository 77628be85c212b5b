using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Field values for an advertising order message; each one maps to a numbered tag in
    /// AdvertisingOrderRequest.
    /// </summary>
    public class AdvertisingOrderField
    {
        /// <summary>
        /// OrderCode
        /// </summary>
        private string orderCode;

        /// <summary>
        /// OrderSide
        /// </summary>
        private int orderSide;

        /// <summary>
        /// OrderQuantity
        /// </summary>
        private long orderQuantity;

        /// <summary>
        /// OrderType
        /// </summary>
        private int orderType;

        /// <summary>
        /// OrderPrice
        /// </summary>
        private double orderPrice;

        /// <summary>
        /// UserID, Account and UserAccount are sent as tags 5, 6 and 7 after the order values.
        /// </summary>
        private string userID;

        private string account;

        private string userAccount;

        #region Getter & Setter

        /// <summary>
        /// Get OrderCode
        /// </summary>
        /// <returns>OrderCode</returns>
        public string GetOrderCode()
        {
            return orderCode;
        }

        /// <summary>
        /// Set OrderCode
        /// </summary>
        /// <param name="orderCode">OrderCode</param>
        public void SetOrderCode(string orderCode)
        {
            this.orderCode = orderCode;
        }

        /// <summary>
        /// Get OrderSide
        /// </summary>
        /// <returns>OrderSide</returns>
        public int GetOrderSide()
        {
            return orderSide;
        }

        /// <summary>
        /// Set OrderSide
        /// </summary>
        /// <param name="orderSide">OrderSide</param>
        public void SetOrderSide(int orderSide)
        {
            this.orderSide = orderSide;
        }

        /// <summary>
        /// Get OrderQuantity
        /// </summary>
        /// <returns>OrderQuantity</returns>
        public long GetOrderQuantity()
        {
            return orderQuantity;
        }

        /// <summary>
        /// Set OrderQuantity
        /// </summary>
        /// <param name="orderQuantity">OrderQuantity</param>
        public void SetOrderQuantity(long orderQuantity)
        {
            this.orderQuantity = orderQuantity;
        }

        /// <summary>
        /// Get OrderType
        /// </summary>
        /// <returns>OrderType</returns>
        public int GetOrderType()
        {
            return orderType;
        }

        /// <summary>
        /// Set OrderType
        /// </summary>
        /// <param name="orderType">OrderType</param>
        public void SetOrderType(int orderType)
        {
            this.orderType = orderType;
        }

        /// <summary>
        /// Get OrderPrice
        /// </summary>
        /// <returns>OrderPrice</returns>
        public double GetOrderPrice()
        {
            return orderPrice;
        }

        /// <summary>
        /// Set OrderPrice
        /// </summary>
        /// <param name="orderPrice">OrderPrice</param>
        public void SetOrderPrice(double orderPrice)
        {
            this.orderPrice = orderPrice;
        }

        /// <summary>
        /// Get UserID
        /// </summary>
        /// <returns>UserID</returns>
        public string GetUserID()
        {
            return userID;
        }

        /// <summary>
        /// Set UserID
        /// </summary>
        /// <param name="userID">UserID</param>
        public void SetUserID(string userID)
        {
            this.userID = userID;
        }

        /// <summary>
        /// Get Account
        /// </summary>
        /// <returns>Account</returns>
        public string GetAccount()
        {
            return account;
        }

        /// <summary>
        /// Set Account
        /// </summary>
        /// <param name="account">Account</param>
        public void SetAccount(string account)
        {
            this.account = account;
        }

        /// <summary>
        /// Get UserAccount
        /// </summary>
        /// <returns>UserAccount</returns>
        public string GetUserAccount()
        {
            return userAccount;
        }

        /// <summary>
        /// Set UserAccount
        /// </summary>
        /// <param name="userAccount">UserAccount</param>
        public void SetUserAccount(string userAccount)
        {
            this.userAccount = userAccount;
        }

        #endregion End Getter & Setter

    }
}
