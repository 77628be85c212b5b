/*
 * Maps a news message into date, time, headline and content strings by reading fields 4, 5, 8 and
 * 9 after the shared header step. Every value is stored as raw text.
 */
using TraderVersion.Message.Market;

namespace TraderVersion.Message.Market.Response.Object
{
	/// <summary>
	/// A news item.
	/// </summary>
	public class NewsRespond : MarketMessage
	{
		private string date;

		private string time;

		private string headline;

		private string content;

		private int newsType;

		public string GetDate()
		{
			return date;
		}

		public void SetDate(string date)
		{
			this.date = date;
		}

		public string GetTime()
		{
			return time;
		}

		public void SetTime(string time)
		{
			this.time = time;
		}

		public string GetHeadline()
		{
			return headline;
		}

		public void SetHeadline(string headline)
		{
			this.headline = headline;
		}

		public string GetContent()
		{
			return content;
		}

		public void SetContent(string content)
		{
			this.content = content;
		}

		public int GetNewsType()
		{
			return newsType;
		}

		public void SetNewsType(int newsType)
		{
			this.newsType = newsType;
		}

		/// <summary>
		/// Fields 3, 6 and 7 are skipped, and newsType is never set here, so it stays 0 unless
		/// assigned elsewhere.
		/// </summary>
		public override bool AssignValue(string[] arrData)
		{
			AssignHeaderValue(arrData);
			// Date and time are kept as unparsed strings, so their format is whatever the feed
			// sends.
			SetDate(arrData[4]);
			SetTime(arrData[5]);
			// Field 9 is the highest index read, so the array needs at least 10 fields or
			// IndexOutOfRangeException is thrown.
			SetHeadline(arrData[8]);
			SetContent(arrData[9]);
			return true;
		}
	}
}
