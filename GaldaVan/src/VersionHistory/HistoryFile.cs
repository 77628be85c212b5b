/*
 * Loads and saves a version-history text file made of a header line followed by one fixed-width
 * row per entry: the name in columns 0 to 15, a Y or N flag in column 16, the code in columns 17
 * to 24 and the description from column 25 on. The constructor parses the file and records in the
 * valid flag whether it had the header. AddEntry and FindEntry match names after trimming,
 * ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HistoryEntries;

namespace VersionHistory
{
	internal class HistoryFile
	{
		public bool IsValid()
		{
			return this.valid;
		}

		public void SetValid(bool value)
		{
			this.valid = value;
		}

		public bool SaveToFile(string path)
		{
			bool result;
			try
			{
				string text = "[GaldaVanr::HistVersionHeader]\r\n";
				for (int i = 0; i < this.Entries.Count; i++)
				{
					HistoryEntry entry = this.Entries[i];
					// Pads or cuts the name to exactly 16 characters and also changes the stored
					// entry; for example, Core becomes Core followed by 12 spaces.
					if (entry.GetName().Length > 16)
					{
						entry.SetName(entry.GetName().Substring(0, 16));
					}
					else
					{
						entry.SetName((entry.GetName() + "                       ").Substring(0, 16));
					}
					text += entry.GetName();
					text += (entry.GetEnabled() ? "Y" : "N");
					// PadRight only widens, so the columns line up only while the code is at most
					// 8 characters.
					text += entry.GetCode().PadRight(8);
					// Line breaks are removed so the description cannot start a new row.
					text += entry.GetDescription().Replace("\r\n", "");
					text += "\r\n";
				}
				File.WriteAllText(path, text);
				result = true;
			}
			catch (Exception)
			{
				// A null name, code or description, or a failed write, ends here and the method
				// returns false.
				result = false;
			}
			return result;
		}

		public HistoryEntry FindEntry(string name)
		{
			foreach (HistoryEntry entry in this.Entries)
			{
				if (entry.GetName().Trim().ToUpper() == name.Trim().ToUpper())
				{
					return entry;
				}
			}
			return null;
		}

		public bool AddEntry(string name, bool enabled, string description, string code)
		{
			// Truncating first makes the duplicate check compare the name as the saved file would
			// hold it.
			if (name.Length > 16)
			{
				name = name.Substring(0, 16);
			}
			foreach (HistoryEntry entry in this.Entries)
			{
				if (entry.GetName().Trim().ToUpper() == name.Trim().ToUpper())
				{
					return false;
				}
			}
			HistoryEntry newEntry = new HistoryEntry();
			newEntry.SetName(name);
			newEntry.SetEnabled(enabled);
			newEntry.SetCode(code);
			newEntry.SetDescription(description);
			this.Entries.Add(newEntry);
			return true;
		}

		public HistoryFile(string path)
		{
			this.Entries = new List<HistoryEntry>();
			try
			{
				if (this.Entries != null)
				{
					this.Entries.Clear();
				}
				// A missing or unreadable file throws here, which leaves Entries empty and the
				// file marked invalid.
				string[] array = File.ReadAllLines(path);
				if (array.Length < 1)
				{
					this.SetValid(false);
				}
				else
				{
					// The header must match exactly, including case.
					if (array[0].Equals("[GaldaVanr::HistVersionHeader]"))
					{
						for (int i = 1; i < array.Length; i++)
						{
							string text = array[i];
							// Rows shorter than 25 characters are skipped, and a row of exactly 25
							// gets an empty description; codes are uppercased on load.
							if (text.Length >= 25)
							{
								HistoryEntry entry = new HistoryEntry();
								entry.SetName(text.Substring(0, 16).Trim());
								entry.SetEnabled(text.Substring(16, 1).Trim().ToUpper() == "Y");
								entry.SetCode(text.Substring(17, 8).Trim().ToUpper());
								entry.SetDescription(text.Substring(25).Trim());
								this.Entries.Add(entry);
							}
						}
						this.SetValid(true);
					}
					else
					{
						this.SetValid(false);
					}
				}
			}
			catch (Exception)
			{
				this.SetValid(false);
			}
		}

		public List<HistoryEntry> Entries;

		private bool valid;
	}
}
