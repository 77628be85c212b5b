/*
 * Holds one broker's code, name, type, status and flag as strings behind get/set pairs, with no
 * checks; every field is null until set. BrokerTable builds its display rows from the code and
 * name read here.
 */
using System;

namespace TraderVersion.Code.Data.Broker
{
    public class BrokerData
    {
        String brokerCode;
        String brokerName;
        String brokerType;
        String brokerStatus;
        String flag;

        public String GetBrokerCode()
        {
            return brokerCode;
        }

        public void SetBrokerCode(String brokerCode)
        {
            this.brokerCode = brokerCode;
        }

        public String GetBrokerName()
        {
            return brokerName;
        }

        public void SetBrokerName(String brokerName)
        {
            this.brokerName = brokerName;
        }

        public String GetBrokerType()
        {
            return brokerType;
        }

        public void SetBrokerType(String brokerType)
        {
            this.brokerType = brokerType;
        }

        public String GetBrokerStatus()
        {
            return brokerStatus;
        }

        public void SetBrokerStatus(String brokerStatus)
        {
            this.brokerStatus = brokerStatus;
        }

        public String GetFlag()
        {
            return flag;
        }

        public void SetFlag(String flag)
        {
            this.flag = flag;
        }
    }
}
