/*
 * Holds one corporate action record for a stock: an id, the action type, an amount, two ratio
 * parts and five dates. AssignValue fills the header and reads indices 3 to 13. Only the amount
 * and the two ratios are converted to doubles; the id, type and all five dates stay as the raw
 * strings sent.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.Message.Market.Response.Object
{
    public class CorporateActionRespond : MarketMessage
    {
        private String id;
        private String stock;
        private String corporateType;
        private double amount;
        /// <summary>
        /// The ratio is held as two separate numbers from indices 7 and 8. The class never divides
        /// them, so a zero in either is simply stored.
        /// </summary>
        private double ratio1;
        private double ratio2;
        /// <summary>
        /// The five dates stay strings in whatever format arrives. Comparing or sorting them needs
        /// parsing outside this class.
        /// </summary>
        private String cumDate;
        private String exDate;
        private String recDate;
        private String distDate;
        private String expiredDate;


        public String GetID()
        {
            return id;
        }

        public void SetID(String id)
        {
            this.id = id;
        }

        public String GetStock()
        {
            return stock;
        }

        public void SetStock(String stock)
        {
            this.stock = stock;
        }


        public String GetCorporateType()
        {
            return corporateType;
        }

        public void SetCorporateType(String corporateType)
        {
            this.corporateType = corporateType;
        }

        public double GetAmount()
        {
            return amount;
        }

        public void SetAmount(double amount)
        {
            this.amount = amount;
        }

        public double GetRatio1()
        {
            return ratio1;
        }

        public void SetRatio1(double ratio1)
        {
            this.ratio1 = ratio1;
        }

        public double GetRatio2()
        {
            return ratio2;
        }

        public void SetRatio2(double ratio2)
        {
            this.ratio2 = ratio2;
        }

        public String GetCumDate()
        {
            return cumDate;
        }

        public void SetCumDate(String cumDate)
        {
            this.cumDate = cumDate;
        }

        public String GetExDate()
        {
            return exDate;
        }

        public void SetExDate(String exDate)
        {
            this.exDate = exDate;
        }


        public String GetRecDate()
        {
            return recDate;
        }

        public void SetRecDate(String recDate)
        {
            this.recDate = recDate;
        }

        public String GetDistDate()
        {
            return distDate;
        }

        public void SetDistDate(String distDate)
        {
            this.distDate = distDate;
        }

        public String GetExpiredDate()
        {
            return expiredDate;
        }

        public void SetExpiredDate(String expiredDate)
        {
            this.expiredDate = expiredDate;
        }

        public override bool AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            // Fixed layout after the header: id, stock and type at 3 to 5, amount and ratios at 6
            // to 8, then cum, ex, record, distribution and expiry dates at 9 to 13. Fourteen
            // entries are needed.
            SetID(arrData[3]);
            SetStock(arrData[4]);
            SetCorporateType(arrData[5]);
            SetAmount(StringUtil.ToDouble(arrData[6]));
            SetRatio1(StringUtil.ToDouble(arrData[7]));
            SetRatio2(StringUtil.ToDouble(arrData[8]));
            SetCumDate(arrData[9]);
            SetExDate(arrData[10]);
            SetRecDate(arrData[11]);
            SetDistDate(arrData[12]);
            SetExpiredDate(arrData[13]);

            return true;
        }
    }
}
