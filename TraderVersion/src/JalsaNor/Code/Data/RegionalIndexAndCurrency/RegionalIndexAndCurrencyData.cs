/*
 * Holds one regional index or currency entry: a type string, a code, a description and a Hashtable
 * of further named values. RegionalIndexAndCurrencyTable reads the type to choose its map and keys
 * entries by code.
 */
using System.Collections;
using TraderVersion.Utililty;

namespace JalsaNor.Code.Data.RegionalIndexAndCurrency
{
    public class RegionalIndexAndCurrencyData
    {
        /// <summary>
        /// 1.1 = RegionalIndex
        /// 1.2 = Currency
        /// </summary>
        private string type;
        private string code;
        private string description;
        private Hashtable htField;

        /// <summary>
        /// Returns the type string set through SetType. Since it hides object.GetType, calls made
        /// on a variable of this class reach this method.
        /// </summary>
        public string GetType()
        {
            return type;
        }
        public void SetType(string type)
        {
            this.type = type;
        }   

        public string GetCode()
        {
            return code;
        }
        public void SetCode(string code)
        {
            this.code = code;
        }

        public string GetDescription()
        {
            return description;
        }
        public void SetDescription(string description)
        {
            this.description = description;
        }

        public Hashtable GetFields()
        {
            return htField;
        }
        public void SetFields(Hashtable htField)
        {
            this.htField = htField;
        }

        /// <summary>
        /// Returns "" for a missing field name. SetFields must be called first, since a null map
        /// throws on ContainsKey.
        /// </summary>
        public string GetFields(string field)
        {
            if (htField.ContainsKey(field))
            {
                return StringUtil.CastToString(htField[field]);
            }
            else
            {
                return "";
            }
        }
        
        
    } 
}
