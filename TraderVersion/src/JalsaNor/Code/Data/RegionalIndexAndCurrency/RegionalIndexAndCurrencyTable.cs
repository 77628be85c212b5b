/*
 * Keeps regional index entries and currency entries in two maps keyed by code, behind a single
 * instance created on first access. AddRegionalIndexAndCurrency routes each entry by its type
 * string, while AddCurrency skips that check. Readers get either a copied map or a single entry.
 */
using System.Collections.Generic;

namespace JalsaNor.Code.Data.RegionalIndexAndCurrency
{
    public class RegionalIndexAndCurrencyTable
    {
        public static RegionalIndexAndCurrencyTable cls;
        public static RegionalIndexAndCurrencyTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new RegionalIndexAndCurrencyTable();
                }
                return RegionalIndexAndCurrencyTable.cls;
            }
        }

        private Dictionary<string, RegionalIndexAndCurrencyData> dtRegionalIndex = new Dictionary<string, RegionalIndexAndCurrencyData>();
        private Dictionary<string, RegionalIndexAndCurrencyData> dtCurrency = new Dictionary<string, RegionalIndexAndCurrencyData>();

        private RegionalIndexAndCurrencyTable()
        {

        }

        public void AddRegionalIndexAndCurrency(RegionalIndexAndCurrencyData data)
        {
            // Type "1.1" goes to the regional-index map and "1.2" to the currency map, compared
            // exactly. Any other type, including null, is ignored, and an entry whose code already
            // exists in the chosen map is replaced.
            if (data.GetType() == "1.1")
            {
                dtRegionalIndex[data.GetCode()] = data;  
            }
            else if(data.GetType() == "1.2")
            {
                dtCurrency[data.GetCode()] = data;  
            }           
        }

        /// <summary>
        /// Stores the entry in the currency map whatever its type says.
        /// </summary>
        public void AddCurrency(RegionalIndexAndCurrencyData data)
        {
            dtCurrency[data.GetCode()] = data; 
        }

        public void RemoveRegionalIndex(string code)
        {
            // Removing an absent code does nothing; a null code makes the Dictionary throw
            // ArgumentNullException.
            dtRegionalIndex.Remove(code); 
        }

        public void RemoveCurrency(string code)
        {
            dtCurrency.Remove(code);
        }

        public void ClearTable()
        {
            dtRegionalIndex.Clear();
            dtCurrency.Clear();
        }
        public Dictionary<string, RegionalIndexAndCurrencyData> GetRegionalIndexList()
        {            
            // Copies the entries into a new dictionary, so adding or removing through it leaves
            // the table unchanged, though the entry objects are shared.
            Dictionary<string, RegionalIndexAndCurrencyData> htList = new Dictionary<string, RegionalIndexAndCurrencyData>(dtRegionalIndex);
            return htList;
        }
        public Dictionary<string, RegionalIndexAndCurrencyData> GetCurrencyList()
        {
            Dictionary<string, RegionalIndexAndCurrencyData> htList = new Dictionary<string, RegionalIndexAndCurrencyData>(dtCurrency);
            return htList;
        }

        /// <summary>
        /// Returns null when the code is absent.
        /// </summary>
        public RegionalIndexAndCurrencyData GetRegionalIndex(string code)
        {
            if (dtRegionalIndex.ContainsKey(code))
            {
                return dtRegionalIndex[code];

            }
            else
            {
                return null;
            }
        }

        public RegionalIndexAndCurrencyData GetCurrency(string code)
        {
            if (dtCurrency.ContainsKey(code))
            {
                return dtCurrency[code];

            }
            else
            {
                return null;
            }
        }

    } 
}
