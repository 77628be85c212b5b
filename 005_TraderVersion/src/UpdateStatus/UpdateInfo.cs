using System;
using System.IO;
using LegacyCrypto;
using TraderVersion.Code.Utility;

namespace UpdateStatus
{
	internal class UpdateInfo
	{
		public string GetCurrentVersion()
		{
			bool flag = this.currentVersion != null;
			string result;
			if (flag)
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
			bool flag = this.updateVersionDate != null;
			string result;
			if (flag)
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
			bool flag = this.skipVersion != null;
			string result;
			if (flag)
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
			bool flag = this.skipVersionDate != null;
			string result;
			if (flag)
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
			bool flag = string.IsNullOrEmpty(this.fileServer);
			if (flag)
			{
				FileUtil fileUtil = new FileUtil();
				bool flag2 = fileUtil.IsFileExist("ASET-RT.exe");
				if (flag2)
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
				this.lines = File.ReadAllLines("updnew.qualefen");
			}
			catch (Exception)
			{
				return;
			}
			bool flag = this.lines.Length > 7;
			if (flag)
			{
				string t = LegacyCipher.DecryptText(this.lines[7]);
				bool flag2 = !string.IsNullOrEmpty(this.lines[7]) && t == "New Format 1.0";
				if (flag2)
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
			string[] array = text.Split(new char[]
			{
				':'
			});
			bool flag = array.Length == 2;
			string result;
			if (flag)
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
