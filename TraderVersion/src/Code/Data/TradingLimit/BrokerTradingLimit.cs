/*
 * Holds one broker's trading limit record in a lazily created single instance. The record covers
 * identifying fields, cash balance and positions, and two limit amounts with their use flags.
 * UpdateBrokerTradingLimit overwrites all eleven fields at once from a trading limit response, so
 * the instance reflects only the latest response. The individual setters each change one field,
 * and nothing here checks or combines the values.
 */
using System;




namespace TraderVersion.Code.Data.TradingLimit
{
    public class BrokerTradingLimit
    {
        /// <summary>
        /// These fields have no access modifier, so they are private and reachable only through the
        /// get/set methods and the update method.
        /// </summary>
        String brokerID;
        int seqNum;
        String currency;
        String description;
        double openCashBal;
        double currentCashPos;
        double plannedCashPos;
        double limit1;
        /// <summary>
        /// Each limit has its own string flag, which this class stores as received without reading
        /// it.
        /// </summary>
        string useLimit1;
        double limit2;
        string useLimit2;
        
       
        //Singleton
        public static BrokerTradingLimit cls;

        /// <summary>
        /// Creates the instance on the first read and returns the stored one afterwards; the
        /// constructor is private.
        /// </summary>
        public static BrokerTradingLimit Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new BrokerTradingLimit();
                }
                return cls;
            }
        }


       

        private BrokerTradingLimit()
        {
        }

        public string GetBrokerID()
        {
            return brokerID;
        }
        public void SetBrokerID(string fBrokerID)
        {
            brokerID = fBrokerID;
        }
        public int GetSeqNum()
        {
            return seqNum;
        }
        public void SetSeqNum(int fSeqNum)
        {
            this.seqNum = fSeqNum;
        }
        public string GetCurrency()
        {
            return currency;
        }
        public void SetCurrency(string fCurrency)
        {
            this.currency = fCurrency;
        }
        public string GetDescription()
        {
            return description;
        }
        public void SetDescription(string fDescription)
        {
            this.description = fDescription;
        }
        public double GetOpenCashBal()
        {
            return openCashBal;
        }
        public void SetOpenCashBal(double fOpenCashBal)
        {
            this.openCashBal = fOpenCashBal;
        }
        public double GetCurrentCashPos()
        {
            return currentCashPos;
        }
        public void SetCurrentCashPos(double fCurrentCashPos)
        {
            this.currentCashPos = fCurrentCashPos;
        }
        public double GetPlannedCashPos()
        {
            return plannedCashPos;
        }
        public void SetPlannedCashPos(double fPlannedCashPos)
        {
            this.plannedCashPos = fPlannedCashPos;
        }
        public double GetLimit1()
        {
            return limit1;
        }
        public void SetLimit1(double fLimit1)
        {
            this.limit1 = fLimit1;
        }
        public string GetUseLimit1()
        {
            return useLimit1;
        }
        public void SetUseLimit1(string fUseLimit1)
        {
            this.useLimit1 = fUseLimit1;
        }
        public double GetLimit2()
        {
            return limit2;
        }
        public void SetLimit2(double fLimit2)
        {
            this.limit2 = fLimit2;
        }
        public string GetUseLimit2()
        {
            return useLimit2;
        }
        public void SetUseLimit2(string fUseLimit2)
        {
            this.useLimit2 = fUseLimit2;
        }
        /// <summary>
        /// A null tlr or null field data throws on the first assignment, before any field changes.
        /// Otherwise each of the eleven fields is replaced by the value from tlr.GetFieldData(),
        /// which is called once per field.
        /// </summary>
        public void UpdateBrokerTradingLimit(TraderVersion.Code.Message.Trans.Response.Object.TradingLimitRespond tlr)
        {
            brokerID = tlr.GetFieldData().GetBrokerID();
            seqNum = tlr.GetFieldData().GetSeqNum();
            currency = tlr.GetFieldData().GetCurrency();
            description = tlr.GetFieldData().GetDescription();
            openCashBal = tlr.GetFieldData().GetOpenCashBal();
            currentCashPos = tlr.GetFieldData().GetCurrentCashPos();
            plannedCashPos = tlr.GetFieldData().GetPlannedCashPos();
            limit1 = tlr.GetFieldData().GetLimit1();
            useLimit1 = tlr.GetFieldData().GetUseLimit1();
            limit2 = tlr.GetFieldData().GetLimit2();
            useLimit2 = tlr.GetFieldData().GetUseLimit2();
            
        }
       
        

    }
}
