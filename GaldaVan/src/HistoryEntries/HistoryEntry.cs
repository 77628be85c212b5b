/*
 * Holds one version-history row: a name, an enabled flag, a code and a description, which
 * HistoryFile reads and writes as fixed-width text. The setters store values as given, and
 * HistoryFile does all padding, trimming and truncation.
 */
namespace HistoryEntries
{
	internal class HistoryEntry
	{
		public string GetName()
		{
			return this.name;
		}

		public void SetName(string value)
		{
			this.name = value;
		}

		public bool GetEnabled()
		{
			return this.enabled;
		}

		public void SetEnabled(bool value)
		{
			this.enabled = value;
		}

		public string GetCode()
		{
			return this.code;
		}

		public void SetCode(string value)
		{
			this.code = value;
		}

		public string GetDescription()
		{
			return this.description;
		}

		public void SetDescription(string value)
		{
			this.description = value;
		}

		private string name;

		private bool enabled;

		private string code;

		private string description;
	}
}
