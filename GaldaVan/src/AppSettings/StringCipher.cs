/*
 * Provides the updater's connection details and a few environment checks. Server address, user and
 * password come from app settings by name, falling back to Base64 text decrypted with AES using a
 * fixed key and IV, so Encrypt and Decrypt must keep the same key and IV to read the stored
 * values. Whether ASET-RT.exe is present chooses between the Full and Lite getters and picks the
 * executable name. GetDailyKeyHash derives a value that changes hourly from a fixed prefix and the
 * local clock.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using TraderVersion.Code.Utility;

namespace AppSettings
{
	internal class StringCipher
	{
		public static string Encrypt(string plainText)
		{
			// Both methods build the same 16-byte zero-filled IV; changing one without the other
			// makes existing Base64 values undecryptable.
			byte[] iv = new byte[16];
			byte[] array;
			string text = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
			using (Aes aes = Aes.Create())
			{
				// Setting Key throws unless the UTF-8 text is 16, 24 or 32 bytes long, which
				// selects AES-128, -192 or -256.
				aes.Key = Encoding.UTF8.GetBytes(text);
				aes.IV = iv;
				using (ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
						{
							using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
							{
								streamWriter.Write(plainText);
							}
							// This read must come after the writer is disposed, because disposing
							// it closes the CryptoStream, which writes the final padded block;
							// reading earlier would drop that block. ToArray still works on the
							// closed MemoryStream.
							array = memoryStream.ToArray();
						}
					}
				}
			}
			return Convert.ToBase64String(array);
		}

		public static string Decrypt(string cipherText)
		{
			byte[] iv = new byte[16];
			// Text that is not Base64 throws FormatException here, and a wrong key or damaged data
			// usually fails with CryptographicException when the padding is checked.
			byte[] buffer = Convert.FromBase64String(cipherText);
			string text = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
			string result;
			using (Aes aes = Aes.Create())
			{
				aes.Key = Encoding.UTF8.GetBytes(text);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
				{
					using (MemoryStream memoryStream = new MemoryStream(buffer))
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
						{
							using (StreamReader streamReader = new StreamReader(cryptoStream))
							{
								result = streamReader.ReadToEnd();
							}
						}
					}
				}
			}
			return result;
		}

		public static string GetLiteSetting()
		{
			// The Lite and Full getters pass the same setting name and fallback, so each pair
			// returns the same value.
			return StringCipher.GetSetting("Server", "IeT+NUcfQQ2B2t9Wb8XxIA==");
		}

		public static string GetFullSetting()
		{
			return StringCipher.GetSetting("Server", "IeT+NUcfQQ2B2t9Wb8XxIA==");
		}

		public static string GetLiteKey()
		{
			return StringCipher.GetSetting("User", "s5KfrKlAl0KvcejDJRKjQQ==");
		}

		public static string GetLiteKeyAlt()
		{
			return StringCipher.GetSetting("Password", "WBeOlWVPOupTZELzzmalIA==");
		}

		public static string GetLiteAltSetting()
		{
			return StringCipher.GetSetting("AltServer", "IeT+NUcfQQ2B2t9Wb8XxIA==");
		}

		public static string GetFullAltSetting()
		{
			return StringCipher.GetSetting("AltServer", "IeT+NUcfQQ2B2t9Wb8XxIA==");
		}

		public static string GetFullKey()
		{
			return StringCipher.GetSetting("User", "s5KfrKlAl0KvcejDJRKjQQ==");
		}

		public static string GetFullKeyAlt()
		{
			return StringCipher.GetSetting("Password", "WBeOlWVPOupTZELzzmalIA==");
		}

		/// <summary>
		/// The update server's address and login come from the updater's settings when set there,
		/// otherwise from the built-in encrypted value.
		/// </summary>
		private static string GetSetting(string name, string cipherText)
		{
			string value = ConfigurationManager.AppSettings[name];
			// An empty setting counts as unset, so the decrypted fallback is used.
			return string.IsNullOrEmpty(value) ? StringCipher.Decrypt(cipherText) : value;
		}

		/// <summary>
		/// The update server's SFTP port: the setting Port when set, otherwise 9122.
		/// </summary>
		public static int GetPort()
		{
			string value = ConfigurationManager.AppSettings["Port"];
			// int.Parse throws FormatException when Port is set but is not a whole number.
			return string.IsNullOrEmpty(value) ? 9122 : int.Parse(value);
		}

		public static string GetDailyKeyHash()
		{
			FileUtil fileUtil = new FileUtil();
			// The text changes with each hour of local time, so both sides must compute it in the
			// same hour and time zone; hh is the 12-hour clock, so a morning hour and the matching
			// evening hour give the same hash.
			return fileUtil.CalculateMD5Hash("$DAILY_KEY_SALT_PLACEHOLDER$" + DateTime.Now.ToString("yyyy-MM-dd hh"));
		}

		public static string GetExecutableName()
		{
			FileUtil fileUtil = new FileUtil();
			bool flag = fileUtil.IsFileExist("ASET-RT.exe");
			string result;
			if (flag)
			{
				result = "ASET-RT.exe";
			}
			else
			{
				result = "ASET.exe";
			}
			return result;
		}

		public static string SelectSetting()
		{
			FileUtil fileUtil = new FileUtil();
			// SelectSetting and SelectAltSetting use the same ASET-RT.exe check as
			// GetExecutableName, so the chosen server always matches the chosen executable.
			bool flag = fileUtil.IsFileExist("ASET-RT.exe");
			string result;
			if (flag)
			{
				result = StringCipher.GetFullSetting();
			}
			else
			{
				result = StringCipher.GetLiteSetting();
			}
			return result;
		}

		public static string SelectAltSetting()
		{
			FileUtil fileUtil = new FileUtil();
			bool flag = fileUtil.IsFileExist("ASET-RT.exe");
			string result;
			if (flag)
			{
				result = StringCipher.GetFullAltSetting();
			}
			else
			{
				result = StringCipher.GetLiteAltSetting();
			}
			return result;
		}
	}
}
