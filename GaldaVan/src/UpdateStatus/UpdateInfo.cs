/*
 * Keeps the updater's state in the file updnew.qualefen, with one LegacyCipher-encrypted line per
 * value: the current version and its date, the skip version and its date, the file server, and a
 * format marker on the eighth line, with separators on the third and sixth lines. The constructor
 * loads the file, each Set method changes two fields and rewrites the whole file through Save, and
 * GetFileServer picks a default server when none was stored.
 */
using System;
using System.IO;
using LegacyCrypto;
using TraderVersion.Code.Utility;

namespace UpdateStatus
{
	internal class UpdateInfo
	{
		/// <summary>
		/// The getters return an empty string in place of null, so callers never see null.
		/// </summary>
		public string GetCurrentVersion()
		{
			string result;
			if (this.currentVersion != null)
			{
				result = this.currentVersion;
			}
			else
			{
				result = "";
			}
			return result;
		}

		public string GetUpdateVersionDate()
		{
			string result;
			if (this.updateVersionDate != null)
			{
				result = this.updateVersionDate;
			}
			else
			{
				result = "";
			}
			return result;
		}

		public string GetSkipVersion()
		{
			string result;
			if (this.skipVersion != null)
			{
				result = this.skipVersion;
			}
			else
			{
				result = "";
			}
			return result;
		}

		public string GetSkipVersionDate()
		{
			string result;
			if (this.skipVersionDate != null)
			{
				result = this.skipVersionDate;
			}
			else
			{
				result = "";
			}
			return result;
		}

		public string GetFileServer()
		{
			// The server chosen here is cached in the field and written to the file by the next
			// Save.
			if (string.IsNullOrEmpty(this.fileServer))
			{
				FileUtil fileUtil = new FileUtil();
				if (fileUtil.IsFileExist("ASET-RT.exe"))
				{
					this.fileServer = "svfull.qualefen";
				}
				else
				{
					this.fileServer = "svlite.qualefen";
				}
			}
			return this.fileServer;
		}

		public UpdateInfo()
		{
			this.currentVersion = "";
			this.skipVersion = "";
			try
			{
				// A missing or unreadable file leaves the empty defaults and skips parsing.
				this.lines = File.ReadAllLines("updnew.qualefen");
			}
			catch (Exception)
			{
				return;
			}
			if (this.lines.Length > 7)
			{
				string t = LegacyCipher.DecryptText(this.lines[7]);
				// Fields are read only when the eighth line decrypts to the marker, so a file in
				// any other layout is ignored.
				if (!string.IsNullOrEmpty(this.lines[7]) && t == "New Format 1.0")
				{
					this.currentVersion = this.ParseValue(this.lines[0]);
					this.updateVersionDate = this.ParseValue(this.lines[1]);
					this.skipVersion = this.ParseValue(this.lines[3]);
					this.skipVersionDate = this.ParseValue(this.lines[4]);
					this.fileServer = this.ParseValue(this.lines[6]);
				}
			}
		}

		private string ParseValue(string line)
		{
			string text = LegacyCipher.DecryptText(line);
			// The text must contain exactly one colon; for example, Current Version : 1.2 yields
			// 1.2, while a value holding its own colon splits into three parts and yields an empty
			// string.
			string[] array = text.Split(new char[]
			{
				':'
			});
			string result;
			if (array.Length == 2)
			{
				result = array[1].Trim();
			}
			else
			{
				result = "";
			}
			return result;
		}

		private void Save()
		{
			// The line order must match the indexes the constructor reads, and the marker must
			// come last.
			this.lines = new string[]
			{
				LegacyCipher.EncryptText("Current Version : " + this.currentVersion),
				LegacyCipher.EncryptText("Update Version Date : " + this.updateVersionDate),
				LegacyCipher.EncryptText("-----------------------------------"),
				LegacyCipher.EncryptText("Skip Version : " + this.skipVersion),
				LegacyCipher.EncryptText("Skip Version Date : " + this.skipVersionDate),
				LegacyCipher.EncryptText("-----------------------------------"),
				LegacyCipher.EncryptText("File Server Info : " + this.GetFileServer()),
				LegacyCipher.EncryptText("New Format 1.0")
			};
			// Write failures are swallowed, so the new state then exists only in memory.
			try
			{
				File.WriteAllLines("updnew.qualefen", this.lines);
			}
			catch
			{
			}
		}

		public void SetCurrentUpdate(string version, string versionDate)
		{
			this.currentVersion = version;
			this.updateVersionDate = versionDate;
			this.Save();
		}

		public void SetSkipUpdate(string version, string versionDate)
		{
			this.skipVersion = version;
			this.skipVersionDate = versionDate;
			this.Save();
		}

		private string[] lines;

		private string currentVersion;

		private string updateVersionDate;

		private string skipVersion;

		private string skipVersionDate;

		private string fileServer;
	}
}
