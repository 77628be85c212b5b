using System;
using System.Text;
using System.Globalization;

namespace TraderVersion.Utililty
{
    public class StringUtil
    {
        public static string Base64Decode(string base64EncodedData)
        {
         
            // Invalid Base64 throws FormatException to the caller. ISO-8859-1 maps each byte to
            // the char of the same value, so every byte 0–255 survives as one character.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(base64EncodedBytes);
        }
        
        /// <summary>
        /// A result of 0 cannot be told apart from a failure. For example, "abc", "1.5" and
        /// "3000000000" are printed to the console and return 0.
        /// </summary>
        public static int ToInt(String str)
        {
            try
            {
                if (String.IsNullOrEmpty(str))
                {
                    return 0;
                }
                else
                {
                    return int.Parse(str, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                Console.WriteLine(str);
            }
            return 0;
        }

        public static string CastToString(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>
        /// Keeps only the text before the first '.', so "123.45" gives 123 and "-1.9" gives -1.
        /// ".5" leaves an empty first part, which fails to parse, so it returns 0. Split always
        /// yields at least one element, so one of the two branches always runs.
        /// </summary>
        public static long ToLong(String str)
        {
            long outright = 0;
            if (!String.IsNullOrEmpty(str))
            {
                try
                {
                    string[] arr = str.Split('.');
                    if (arr.Length > 1)
                    {
                        outright = long.Parse(arr[0], CultureInfo.InvariantCulture);
                    }
                    else if (arr.Length == 1)
                    {
                        outright = long.Parse(str, CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine(str);
                }
            }
            return outright;
        }

        /// <summary>
        /// The default styles allow thousands separators, so in the invariant culture "1,5" parses
        /// as 15, not 1.5.
        /// </summary>
        public static double ToDouble(String str)
        {
            if (!String.IsNullOrEmpty(str))
            {
                try
                {
                    return double.Parse(str, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    Console.WriteLine(str);
                }
            }
            return 0;
        }

        /// <summary>
        /// These overloads only ever set err to true and never reset it, so the caller must start
        /// it at false. Empty input returns 0 without setting it. Unlike ToLong(str), the long
        /// overload does not cut at '.', so "12.5" sets err.
        /// </summary>
        public static int ToInt(String str, ref bool err)
        {
            if (!String.IsNullOrEmpty(str))
            {
                try
                {
                    return int.Parse(str, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    err = true;
                }
            }
            return 0;
        }

        public static long ToLong(String str, ref bool err)
        {
            if (!String.IsNullOrEmpty(str))
            {
                try
                {
                    return long.Parse(str, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    err = true;
                }
            }
            return 0;
        }

        public static double ToDouble(String str, ref bool err)
        {
            if (!String.IsNullOrEmpty(str))
            {
                try
                {
                    return double.Parse(str, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    err = true;
                }
            }
            return 0;
        }

        public static string ToString(Object obj)
        {
            if (obj != null)
            {
                return Convert.ToString(obj);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The text of obj must parse as an invariant-culture number. A non-numeric value throws
        /// because nothing is caught, while null gives 0.
        /// </summary>
        public static decimal ToDecimal(Object obj)
        {
            if (obj != null)
            {
                return Decimal.Parse(obj.ToString(), CultureInfo.InvariantCulture);
            }
            else
            {
                return new decimal();
            }
        }

        /// <summary>
        /// Expects at least eight characters laid out year, month, day: "ABCDEFGH" gives
        /// "ABCD-EF-GH". Characters past the eighth are dropped. Shorter input or null makes
        /// Substring throw, which is swallowed, so the result is "".
        /// </summary>
        public static string StringDateFormat(string strDate)
        {
            string strResult = "";
            try
            {
                strResult = strDate.Substring(0, 4) + "-" + strDate.Substring(4, 2) + "-" + strDate.Substring(6, 2);
            }
            catch (System.Exception)
            {

            }
            return strResult;
        }

        /// <summary>
        /// The thresholds are strictly greater-than. 1024 gives "1024 B", 1025 gives "1 KB" (1.0009
        /// rounds to 1), and exactly 1048576 gives "1024 KB". The initial "0 KB" is always
        /// overwritten.
        /// </summary>
        public static string GetByteString(long value)
        {
            string result = "0 KB";
            double temp = 0;
            if (value > 1024 * 1024 * 1024)
            {
                temp = Math.Round((double)value / 1073741824.0, 2);
                result = temp.ToString() + " GB";
            }
            else if (value > 1024 * 1024)
            {
                temp = Math.Round((double)value / 1048576.0, 2);
                result = temp.ToString() + " MB";
            }
            else if (value > 1024)
            {
                temp = Math.Round((double)value / 1024.0, 2);
                result = temp.ToString() + " KB";
            }
            else
            {
                result = value.ToString() + " B";
            }
            return result;
        }

        /// <summary>
        /// Same thresholds and rounding as GetByteString, with per-second unit suffixes.
        /// </summary>
        public static string GetByteStringPerSecond(long value)
        {
            string result = "0 KBps";
            double temp = 0;
            if (value > 1024 * 1024 * 1024)
            {
                temp = Math.Round((double)value / 1073741824.0, 2);
                result = temp.ToString() + " GBps";
            }
            else if (value > 1024 * 1024)
            {
                temp = Math.Round((double)value / 1048576.0, 2);
                result = temp.ToString() + " MBps";
            }
            else if (value > 1024)
            {
                temp = Math.Round((double)value / 1024.0, 2);
                result = temp.ToString() + " KBps";
            }
            else
            {
                result = value.ToString() + " Bps";
            }
            return result;
        }
        /// <summary>
        /// Replaces every '|' with a space, so "a|b" gives "a b". Null gives "".
        /// </summary>
        public static string ReplacePipeLine (string strSource)
        {
            if (strSource == null)
            {
                return "";
            }
          return  strSource.Replace("|", " ");
        }

        /// <summary>
        /// Treats ',' as the decimal separator and acts only when there is exactly one comma.
        /// "12,500" gives "12,5", "12,000" gives "12" and "1.234,50" gives "1.234,5". Input with no
        /// comma, or with two commas, comes back unchanged. Null throws on Split.
        /// </summary>
        public static string GetStringNumberWithoutTrailingZero(string numberString)
        {
            string returnString = numberString;
            string[] arr = numberString.Split(',');
            if (arr.Length == 2)
            {
                string trimmmed = arr[1].TrimEnd('0');
                if (trimmmed.Length == 0)
                {
                    returnString = arr[0];
                }
                else
                {
                    returnString = arr[0] + "," + trimmmed;
                }
            }
            return returnString;
           
        }
    }
}
