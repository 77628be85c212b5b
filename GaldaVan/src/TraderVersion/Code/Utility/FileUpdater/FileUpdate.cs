/*
 * Turns one row of an update list, already split into fields, into a record of file name, size,
 * hash, version, mandatory flag and last-update date.
 */
using System;
using System.Globalization;

namespace TraderVersion.Code.Utility.FileUpdater
{
	public class FileUpdate
	{
		public string File
		{
			get
			{
				return this.file;
			}
			set
			{
				this.file = value;
			}
		}

		public int Size
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
			}
		}

		public string Hash
		{
			get
			{
				return this.hash;
			}
			set
			{
				this.hash = value;
			}
		}

		public string Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}

		public bool Mandatory
		{
			get
			{
				return this.mandatory;
			}
			set
			{
				this.mandatory = value;
			}
		}

		public DateTime LastUpdate
		{
			get
			{
				return this.lastUpdate;
			}
			set
			{
				this.lastUpdate = value;
			}
		}

		public FileUpdate(string[] rowText)
		{
			// rowText needs at least six elements or indexing throws; any fields after the sixth
			// are ignored.
			this.file = rowText[0];
			// A size that does not parse is left as 0 rather than throwing.
			int.TryParse(rowText[1], out this.size);
			this.hash = rowText[2];
			this.version = rowText[3];
			// Only Y in either case marks the file mandatory; for example, y gives true but Yes
			// gives false.
			if (rowText[4].Equals("Y", StringComparison.InvariantCultureIgnoreCase))
			{
				this.mandatory = true;
			}
			else
			{
				this.mandatory = false;
			}
			// The date must be exactly yyyy-MM-dd; otherwise LastUpdate is DateTime.MinValue.
			DateTime.TryParseExact(rowText[5], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out this.lastUpdate);
		}

		private string file;

		private int size;

		private string hash;

		private string version;

		private bool mandatory;

		private DateTime lastUpdate;
	}
}
