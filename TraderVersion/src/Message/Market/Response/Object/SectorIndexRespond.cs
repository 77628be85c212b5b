/*
 * Holds one sector index row. AssignValue reads the fields out of position order, and GetLast
 * falls back to the previous close when no positive last value is present.
 */
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
	public class SectorIndexRespond : MarketMessage
	{
		private string index;

		private double prev;

		private double last;

		private double change;

		private int up;

		private int down;

		private double volume;

		private double value;

		private double high;

		private double low;

		private double open;

		public string GetIndex()
		{
			return index;
		}

		public void SetIndex(string index)
		{
			this.index = index;
		}

		public double GetPrev()
		{
			return prev;
		}

		public void SetPrev(double prev)
		{
			this.prev = prev;
		}

		/// <summary>
		/// A zero or negative last is treated as no trade yet: last 0 with prev 650.2 returns
		/// 650.2.
		/// </summary>
		public double GetLast()
		{
			if (last <= 0.0)
			{
				return prev;
			}
			return last;
		}

		public void SetLast(double last)
		{
			this.last = last;
		}

		public double GetChange()
		{
			return change;
		}

		public void SetChange(double change)
		{
			this.change = change;
		}

		public int GetUp()
		{
			return up;
		}

		public void SetUp(int up)
		{
			this.up = up;
		}

		public int GetDown()
		{
			return down;
		}

		public void SetDown(int down)
		{
			this.down = down;
		}

		public double GetVolume()
		{
			return volume;
		}

		public void SetVolume(double volume)
		{
			this.volume = volume;
		}

		public double GetValue()
		{
			return value;
		}

		public void SetValue(double value)
		{
			this.value = value;
		}

		public double GetHigh()
		{
			return high;
		}

		public void SetHigh(double high)
		{
			this.high = high;
		}

		public double GetLow()
		{
			return low;
		}

		public void SetLow(double low)
		{
			this.low = low;
		}

		public double GetOpen()
		{
			return open;
		}

		public void SetOpen(double open)
		{
			this.open = open;
		}

		public override bool AssignValue(string[] arrData)
		{
			// Positions 6 and 11 are skipped, and the highest position read is 15, so arrData
			// needs at least 16 elements.
			AssignHeaderValue(arrData);
			SetIndex(arrData[3]);
			SetChange(StringUtil.ToDouble(arrData[5]));
			// Down comes from position 14 and up from 15, the reverse of the index ticker reply,
			// which reads up before down.
			SetDown(StringUtil.ToInt(arrData[14]));
			SetUp(StringUtil.ToInt(arrData[15]));
			SetValue(StringUtil.ToDouble(arrData[13]));
			SetVolume(StringUtil.ToDouble(arrData[12]));
			// The setters run in a mixed order, but each writes its own field and GetLast only
			// compares at read time, so reordering them does not change the result.
			SetLast(StringUtil.ToDouble(arrData[4]));
			SetPrev(StringUtil.ToDouble(arrData[10]));
			SetOpen(StringUtil.ToDouble(arrData[7]));
			SetHigh(StringUtil.ToDouble(arrData[8]));
			SetLow(StringUtil.ToDouble(arrData[9]));
			return true;
		}
	}
}
