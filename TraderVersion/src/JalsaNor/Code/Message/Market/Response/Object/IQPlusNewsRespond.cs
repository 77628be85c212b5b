/*
 * Turns two kinds of split market messages into objects. IQPlusNewsRespond stores one news packet
 * (key, status, packet count and number, id, date, time, category, subject, headline and content).
 * It reads from index 2 without calling AssignHeaderValue. RegionalIndexAndCurrencyRespond takes a
 * type from index 1 and a code from index 2, and collects every later "key;value" item into a
 * Hashtable. Its GetDescription maps the code to a display name through one of two fixed tables,
 * chosen by the type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;

namespace JalsaNor.Code.Message.Market.Response.Object
{
    /// <summary>
    /// Holds one news packet as plain fields. The class does no joining or checking across packets;
    /// it only stores what AssignValue reads.
    /// </summary>
    public class IQPlusNewsRespond : MarketMessage
    {
        #region variable
            private String newsKey;
            private int status;
            private int numPacket;
            private int packet;
            private long newsId;
            private String date;            // YYYY-MM-DD
            private String time;            // HH:MM:SS
            private String category;        // PER,TREFHP,NONTREF,TEMBUSER,TANHP12J15
            private String subject;
            private String headline;
            private String content;
        #endregion

        #region setter/getter

        public String GetNewsKey()
        {
            return newsKey;
        }

        public void SetNewsKey(String newsKey)
        {
            this.newsKey = newsKey;
        }

        public int GetStatus()
        {
            return status;
        }

        public void SetStatus(int status)
        {
            this.status = status;
        }

        public int GetNumPacket()
        {
            return numPacket;
        }

        public void SetNumPacket(int numPacket)
        {
            this.numPacket = numPacket;
        }

        public int GetPacket()
        {
            return packet;
        }

        public void SetPacket(int packet)
        {
            this.packet = packet;
        }

        public long GetNewsId()
        {
            return newsId;
        }

        public void SetNewsId(long newsId)
        {
            this.newsId = newsId;
        }

        public String GetDate()
        {
            return date;
        }

        public void SetDate(String date)
        {
            this.date = date;
        }

        public String GetTime()
        {
            return time;
        }

        public void SetTime(String time)
        {
            this.time = time;
        }

        public String GetHeadline()
        {
            return headline;
        }

        public void SetHeadline(String headline)
        {
            this.headline = headline;
        }

        public String GetContent()
        {
            return content;
        }

        public void SetContent(String content)
        {
            this.content = content;
        }

        public String GetCategory()
        {
            return category;
        }

        public void SetCategory(String category)
        {
            this.category = category;
        }

        public String GetSubject()
        {
            return subject;
        }

        public void SetSubject(String subject)
        {
            this.subject = subject;
        }

        #endregion

        #region ISetter

        public override bool AssignValue(String[] arrData)
        {
            // Reading starts at index 2 with no header call, unlike the replies here that start at
            // index 3 after AssignHeaderValue. Thirteen entries are needed, up to index 12.
            SetNewsKey(arrData[2]);
            // Status, packet count, packet number and news id are converted with StringUtil. Date,
            // time, category, subject, headline and content are kept exactly as sent.
            SetStatus(TraderVersion.Utililty.StringUtil.ToInt(arrData[3]));
            SetNumPacket(TraderVersion.Utililty.StringUtil.ToInt(arrData[4]));
            SetPacket(TraderVersion.Utililty.StringUtil.ToInt(arrData[5]));
            SetNewsId(TraderVersion.Utililty.StringUtil.ToLong(arrData[6]));
            SetDate(arrData[7]);
            SetTime(arrData[8]);
            SetCategory(arrData[9]);
            SetSubject(arrData[10]);
            SetHeadline(arrData[11]);
            SetContent(arrData[12]);

            return true;
        }

        #endregion
    }

    /// <summary>
    /// Quote for a regional index or a currency pair. Its values arrive as a variable list of
    /// "key;value" items rather than at fixed positions.
    /// </summary>
    public class RegionalIndexAndCurrencyRespond : MarketMessage
    {
        #region variable

        private String type;
        private String code;
        /// <summary>
        /// Filled only through AssignValue. GetFields returns this same table object, so changes a
        /// caller makes to it are seen by this instance.
        /// </summary>
        private Hashtable htField;

        /// <summary>
        /// Maps codes under type 1.1 to display names. Every key here carries a leading "-", so a
        /// code without it is not found and the lookup in GetDescription throws.
        /// </summary>
        private Dictionary<string, String> dtRegionalIndex = 
            new Dictionary<string, string>
            {
                {"-SHCI","Shanghai Composite"},
                {"-AORD","All Ordinaries Australia"},
                {"-BSE30","BSE 30 Bombay"},
                {"-BSET","Thailand Stock Exchange"},
                {"-DJIA","Dow Jones Industrial Average"},
                {"-CAC40","CAC 40 Paris"},
                {"-FTSE","FTSE 100 London"},
                {"-GDAXI","DAX Xetra Frankfurt"},
                {"-SPX","S&P 500"},
                {"-HSI","Hangseng Index "},
                {"-NDXI","Nasdaq Composite"},
                {"-KLSE","Kuala Lumpur Stock Exchange"},
                {"-KOSPI","Korea Composite"},
                {"-N225","Nikkei 225 Osaka"},
                {"-PSE","Philippine Stock Exchange"},
                {"-STI","Straits Times Singapore"},
                {"-TWSE","Taiwan Stock Exchange "}
            };

        /// <summary>
        /// Display names for type 1.2 codes. Keys put "-" between the two currencies and values use
        /// "/", for example "USD-IDR" becomes "USD/IDR".
        /// </summary>
        private Dictionary<string, String> dtCurrency =
            new Dictionary<string, string>
            {
                {"AUD-USD","AUD/USD"},
                {"EUR-USD","EUR/USD"},
                {"GBP-USD","GBP/USD"},
                {"NZD-USD","NZD/USD"},
                {"AUD-IDR","AUD/IDR"},
                {"EUR-IDR","EUR/IDR"},
                {"GBP-IDR","GBP/IDR"},
                {"HKD-IDR","HKD/IDR "},
                {"JPY-IDR","JPY/IDR"},
                {"KRW-IDR","KRW/IDR"},
                {"NZD-IDR","NZD/IDR"},
                {"SAR-IDR","SAR/IDR"},
                {"SGD-IDR","SGD/IDR"},
                {"THB-IDR","THB/IDR"},
                {"USD-IDR","USD/IDR"},
                {"USD-CAD","USD/CAD"},
                {"USD-CNY","USD/CNY"},
                {"USD-HKD","USD/HKD"},
                {"USD-JPY","USD/JPY"},
                {"USD-KRW","USD/KRW"},
                {"USD-PHP","USD/PHP"},
                {"USD-SGD","USD/SGD"},
                {"USD-THB","USD/THB"},
                {"USD-TWD","USD/TWD"},
                {"MYR-IDR","MYR/IDR"},
                {"CNY-IDR","CNY/IDR"}
            };


        #endregion

        /// <summary>
        /// constructor Regional
        /// </summary>
        public RegionalIndexAndCurrencyRespond()
            : base()
        {
            // Created here so GetFields returns an empty table, not null, before AssignValue has
            // run.
            htField = new Hashtable();
        }

        #region methods

        /// <summary>
        /// get Type
        /// </summary>
        public String GetType()
        {
            // Has the same name as object.GetType, but this one returns the message type string
            // set from index 1.
            return type;
        }

        /// <summary>
        /// set Type
        /// </summary>
        public void SetType(String type)
        {
            this.type = type;
        }

        /// <summary>
        /// get Code
        /// </summary>
        public String GetCode()
        {
            return code;
        }

        /// <summary>
        /// set Code
        /// </summary>
        public void SetCode(String code)
        {
            this.code = code;
        }

        /// <summary>
        /// get Description
        /// </summary>
        public String GetDescription()
        {
            // Starts empty, so a type other than "1.1" or "1.2", including a null type, matches no
            // case and returns an empty string.
            String content = "";
            switch (type)
            {
                case "1.1":     //Regional Index    
                    // Indexing a Dictionary throws KeyNotFoundException when the code is absent,
                    // and ArgumentNullException when the code is null.
                    content = dtRegionalIndex[code];
                break;
                
                case "1.2":     //Currency Ex
                    content = dtCurrency[code];
                break;
            }

            return content;
        }

        /// <summary>
        /// get Fields
        /// </summary>
        public Hashtable GetFields()
        {
            return htField;
        }

        #endregion

        #region ISetter

        /// <summary>
        /// set all value in one shot
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {

            // Type and code sit at indices 1 and 2, with no header call. Everything from index 3
            // on is treated as optional field data.
            SetType(arrData[1]);
            SetCode(arrData[2]);

            // With exactly three entries no fields are added. The table is never cleared, so on a
            // second AssignValue call, keys from the earlier call stay.
            if (arrData.Length>3)
            {
                for (int i = 3; i < arrData.Length; i++)
                {
                    // For an item "5;120.5" the table gets key "5" with value "120.5". A later
                    // item with the same key overwrites the earlier value.
                    InsertIntoHastable(arrData[i]);
                }
            }

            return true;
        }

        private void InsertIntoHastable(String data)
        {
            // Items with no ";" are skipped. Only the first two split parts are used, so "a;b;c"
            // stores "b" under "a", and "a;" stores an empty string.
            if (data.IndexOf(";") > -1)
            {
                String[] content = data.Split(';');
                htField[content[0]] = content[1];
            }
        }

        #endregion
    }
}
