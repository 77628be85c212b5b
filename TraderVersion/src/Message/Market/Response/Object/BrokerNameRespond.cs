/*
 * Holds one broker directory entry parsed from a split market message. AssignValue calls the
 * inherited header step, then copies code, name, type, status and the suspend/release flag from
 * positions 3 to 7 as raw strings, with no numeric conversion.
 */
using System;

namespace TraderVersion.Message.Market.Response.Object
{
    public class BrokerNameRespond : MarketMessage
    {
        private string brokerCode;
        private string brokerName;
        private string brokerType;
        private string brokerStatus;
        private string suspendReleaseFlag;

        public BrokerNameRespond()
        {
        }

        public string GetBrokerCode() { return this.brokerCode; }
        public void SetBrokerCode(string brokerCode) { this.brokerCode = brokerCode; }
        public string GetBrokerName() { return this.brokerName; }
        public void SetBrokerName(string brokerName) { this.brokerName = brokerName; }
        public string GetBrokerType() { return this.brokerType; }
        public void SetBrokerType(string brokerType) { this.brokerType = brokerType; }
        public string GetBrokerStatus() { return this.brokerStatus; }
        public void SetBrokerStatus(string brokerStatus) { this.brokerStatus = brokerStatus; }
        public string GetSuspendReleaseFlag() { return this.suspendReleaseFlag; }
        public void SetSuspendReleaseFlag(string suspendReleaseFlag) { this.suspendReleaseFlag = suspendReleaseFlag; }

        /// <summary>
        /// Requires at least eight elements; a shorter array throws IndexOutOfRangeException
        /// partway through, after the earlier fields are already set. Returns true when it
        /// finishes.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetBrokerCode(arrData[3]);
            this.SetBrokerName(arrData[4]);
            this.SetBrokerType(arrData[5]);
            this.SetBrokerStatus(arrData[6]);
            this.SetSuspendReleaseFlag(arrData[7]);

            return true;
        }
    }
}
