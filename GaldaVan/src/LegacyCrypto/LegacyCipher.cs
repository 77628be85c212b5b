/*
 * Encrypts and decrypts single strings to and from Base64 with Rijndael in CBC mode, using a key
 * derived from a fixed password and a fixed IV, so text encrypted here can only be decrypted with
 * the same two settings. UpdateInfo stores each line of its state file this way.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LegacyCrypto
{
	internal class LegacyCipher
	{
		public static string EncryptText(string plainText)
		{
			string result;
			// Null and empty input both give an empty string instead of ciphertext, and
			// DecryptText maps them back the same way.
			if (plainText == "" || plainText == null)
			{
				result = "";
			}
			else
			{
				// The IV is taken as UTF-8 bytes here and as ASCII bytes in DecryptText; the two
				// agree only while the string is plain ASCII and exactly 16 bytes long, which is
				// the Rijndael default block size.
				byte[] bytes = Encoding.UTF8.GetBytes("IV_PLACEHOLDER16");
				byte[] bytes2 = Encoding.UTF8.GetBytes(plainText);
				PasswordDeriveBytes passwordDeriveBytes = new PasswordDeriveBytes("PASSWORD_PLACEHOLDER", null);
				// PasswordDeriveBytes with no salt gives a new instance the same 32 bytes each
				// time, so this 256-bit key matches the one built in DecryptText.
				byte[] rgbKey = passwordDeriveBytes.GetBytes(32);
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform cryptoTransform = rijndaelManaged.CreateEncryptor(rgbKey, bytes);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);
				cryptoStream.Write(bytes2, 0, bytes2.Length);
				cryptoStream.FlushFinalBlock();
				byte[] array = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				result = Convert.ToBase64String(array);
			}
			return result;
		}

		public static string DecryptText(string cipherText)
		{
			string result;
			if (cipherText == "" || cipherText == null)
			{
				result = "";
			}
			else
			{
				byte[] bytes = Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");
				byte[] array = Convert.FromBase64String(cipherText);
				PasswordDeriveBytes passwordDeriveBytes = new PasswordDeriveBytes("PASSWORD_PLACEHOLDER", null);
				byte[] rgbKey = passwordDeriveBytes.GetBytes(32);
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor(rgbKey, bytes);
				MemoryStream memoryStream = new MemoryStream(array);
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read);
				// Padded CBC plaintext is never longer than its ciphertext, so a buffer of the
				// ciphertext length is enough. The loop repeats because Read may return fewer
				// bytes than asked for, and count ends at the real plaintext length.
				byte[] array2 = new byte[array.Length];
				int count = 0;
				int num;
				while (count < array2.Length && (num = cryptoStream.Read(array2, count, array2.Length - count)) > 0)
				{
					count += num;
				}
				memoryStream.Close();
				cryptoStream.Close();
				result = Encoding.UTF8.GetString(array2, 0, count);
			}
			return result;
		}
	}
}
