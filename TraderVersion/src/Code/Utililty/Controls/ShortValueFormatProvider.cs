/*
 * Custom formatter for composite formatting: GetFormat returns itself when asked for
 * ICustomFormatter, and Format handles the codes "cv", "cv2" and "sv" before falling back to the
 * argument's own formatting. "sv" shortens large numbers into T, B or M units through RoundLong.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Utililty.Controls
{
    public class ShortValueFormatProvider : IFormatProvider, ICustomFormatter
    {
        public Object GetFormat(Type service)
        {
            if (service == typeof(ICustomFormatter))
                return this;
            else
                return null;
        }

        /// <summary>
        /// Example: -1,234,567 keeps the sign "-" and becomes 1.23 M, giving "-1.23 M". Values at
        /// or below 1,000,000, including exactly 1,000,000, leave roundNumber at 0 and print with
        /// N0 group separators. Because the thresholds use &gt;, 1,000,000,000 shows as "1000 M".
        /// </summary>
        public string RoundLong(double input)
        {
            string strSign = "";
            if (input < 0)
            {
                strSign = "-";
            }
            input = Math.Abs(input);

            double roundNumber = 0;
            string prefix = "";
            string format = "";
            if (input > 1000000000000)
            {
                roundNumber = Math.Round(((input / 1000000000000)), 2);
                prefix = " T";
            }
            else if (input > 1000000000)
            {
                roundNumber = Math.Round(((input / 1000000000)), 2);
                prefix = " B";
            }
            else if (input > 1000000)
            {
                roundNumber = Math.Round(((input / 1000000)), 2);
                prefix = " M";
            }
            try
            {
                if (roundNumber == 0)
                {
                    format = input.ToString("N0");
                }
                else
                {
                    format = roundNumber.ToString("0.###") + prefix;
                }                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return strSign + format;
        }

        public static bool IsInteger(double number)
        {
            return (number == Math.Truncate(number));
        }

        public string Format(string fmt, Object arg, IFormatProvider provider)
        {
            // A null format with a null arg returns an empty string.
            if (fmt == null)
                return arg == null ? string.Empty : arg.ToString();
            // For "cv", whole numbers print with N0 and all others with N2. An argument Convert
            // cannot turn into a double becomes 0.
            if (fmt.Trim().Equals("cv"))
            {
                double d = 0;
                try
                {
                    d = Convert.ToDouble(arg);
                }
                catch (Exception) { }
                if (IsInteger(d))
                {
                    return d.ToString("N0");
                }
                else
                {
                    return d.ToString("N2");
                }
            }
            // "cv2" floors before formatting, so 2.9 shows as 2 and -1.5 shows as -2.
            if (fmt.Trim().Equals("cv2"))
            {
                double d = 0;
                try
                {
                    d = Convert.ToDouble(arg);
                }
                catch (Exception) { }

                return Math.Floor(d).ToString("N0");
            }
            if (fmt.Trim().Equals("sv"))
            {
                // The argument's text goes through StringUtil.ToLong, so any fraction is gone
                // before RoundLong picks a unit.
                long d = StringUtil.ToLong(arg.ToString());

                return RoundLong(d);
            }
            else
            {
                // Any other format string goes to the argument's own IFormattable.ToString with
                // the same provider; a non-formattable argument uses plain ToString.
                if (arg is IFormattable)
                    return ((IFormattable)arg).ToString(fmt, provider);
                else if (arg != null)
                    return arg.ToString();
                else
                    return string.Empty;
            }
        }
    }
}
