/*
 * Reads a challenge code from a URL and builds lowercase hex MD5 strings from credentials and
 * keys. GetMD5 is the single hashing step the other methods build on: EncryptPassword hashes a
 * password twice, with a reversed copy, and GetSecretCode, GetRenbevexWebKey and the outer hash of
 * EncryptPassword each hash a concatenation of fixed text, keys and earlier hashes. The
 * challenge-code fetch shares no state with the hashing methods. OrderLinkRequest only carries
 * four order strings.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace TraderVersion.Code.Utililty
{
    public class KeyUtil
    {
        /// <summary>
        /// Reads at most three lines, since the cursor is tested at 0, 1 and 2, and stops early
        /// when ReadLine returns null at end of stream. It keeps the last non-empty line, so a
        /// response of "a", "", "b" gives "b" and a body of blank lines gives "". Any exception is
        /// printed and null is returned, so null means failure while "" means no content.
        /// </summary>
        public static string GetRenbevexChallengeCode(string strProtectedUrl)
        {
            try
            {
                string strChallengeCode = "";

                WebRequest request = WebRequest.Create(strProtectedUrl);
                System.IO.Stream requestStream = request.GetResponse().GetResponseStream();
                StreamReader streamReader = new StreamReader(requestStream);

                string strResponseLine = "";
                int iReadCursor = 0;
                while (strResponseLine != null && iReadCursor <= 2)
                {
                    iReadCursor++;

                    strResponseLine = streamReader.ReadLine();
                    if (!string.IsNullOrEmpty(strResponseLine))
                    {
                        strChallengeCode = strResponseLine;
                    }
                }

                return strChallengeCode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }

        public static string GetRenbevexWebKey(string strUserName, string strPassKeyCode)
        {
            try
            {
                // The result is the hash of hash(passkey) + fixed text + hash(user) + the raw user
                // name. A failure such as a null argument reaching Encoding.ASCII.GetBytes is
                // swallowed and returns "".
                return GetMD5(GetMD5(strPassKeyCode) + "WEB_KEY_SALT_PLACEHOLDER" + GetMD5(strUserName) + strUserName);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Builds the reversed string one character at a time, so "abc" gives "cba" and "" gives
        /// "".
        /// </summary>
        private static string ReverseString(string original)
        {
            int length = original.Length;
            string reversedString = "";
            for (int i = length - 1; i >= 0; i--)
            {
                reversedString += original.Substring(i, 1);
            }
            return reversedString;
        }

        public static string EncryptPassword(string oriPass)
        {
            string hashedPass = GetMD5(oriPass);
            // hashedPass is 32 hex characters, so the outer hash input is the fixed text followed
            // by 64 characters: the hash and its mirror image.
            string encyptedPass = GetMD5("PASSWORD_SALT_PLACEHOLDER" + hashedPass + ReverseString(hashedPass));
            return encyptedPass;
        }

        public static string GetSecretCode(string encPassword, string initKey)
        {
            // The loop copies initKey character by character, so alpha equals initKey and the hash
            // input is initKey + encPassword + initKey.
            char[] chars = initKey.ToCharArray();
            string alpha = "";
            foreach (char c in chars)
            {
                alpha += c;
            }

            return GetMD5(initKey + encPassword + alpha);
        }
        
        /// <summary>
        /// Characters outside ASCII are encoded as '?' before hashing.
        /// </summary>
        public static string GetMD5(string input)
        {
            MD5 md5 = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(data);

            // Create a new Stringbuilder to collect the bytes and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data and format each one as a hexadecimal string.
            for (int i = 0; i < hash.Length; i++) sBuilder.Append(hash[i].ToString("X2"));

            // "X2" gives two uppercase hex digits per byte; lowering makes every result exactly 32
            // lowercase characters, which the nested hashes above rely on.
            return sBuilder.ToString().ToLower();
        }
    }

    public class OrderLinkRequest
    {
        private string side;
        private string stock;
        private string board;
        private string price;

        public string Side
        {
            get
            {
                return side;
            }
            set
            {
                side = value;
            }
        }
        public string Stock
        {
            get
            {
                return stock;
            }
            set
            {
                stock = value;
            }
        }
        public string Board
        {
            get
            {
                return board;
            }
            set
            {
                board = value;
            }
        }
        public string Price
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }
    }
}
