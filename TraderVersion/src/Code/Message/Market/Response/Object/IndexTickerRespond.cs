/*
 * Holds one index ticker quote parsed from a split message. AssignValue lets the base
 * AssignHeaderValue read the header, then converts positions 3 through 15 with StringUtil into
 * doubles, longs and ints in a fixed order. The change and change-percent getters depend on the
 * open value and report zero until it is above zero, so a quote read before the index opens shows
 * no movement. The other getters return stored values unchanged.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class IndexTickerRespond : MarketMessage
	{
		private double currentindex;

		private double changeindex;

		private double changepersen;

		private double openindex;

		private double highindex;

		private double lowindex;

		private double previousindex;

		private long frequency;

		private long volume;

		private long value;

		private int up;

		private int down;

		private int nochange;

		public double GetCurrentindex()
		{
			return currentindex;
		}

		public void SetCurrentindex(double currentindex)
		{
			this.currentindex = currentindex;
		}

		public double GetChangeindex()
		{
			// Change is hidden while openindex is zero or negative, for example open 0 with change
			// 12.5 returns 0.0; the check runs at read time, so the order of the setters in
			// AssignValue does not affect it.
			if (openindex <= 0.0)
			{
				return 0.0;
			}
			return changeindex;
		}

		public void SetChangeindex(double changeindex)
		{
			this.changeindex = changeindex;
		}

		public double GetChangepersen()
		{
			// Uses the same open guard as GetChangeindex, so change and percent always agree on
			// whether movement is shown.
			if (openindex <= 0.0)
			{
				return 0.0;
			}
			return changepersen;
		}

		public void SetChangepersen(double changepersen)
		{
			this.changepersen = changepersen;
		}

		public double GetOpenindex()
		{
			return openindex;
		}

		public void SetOpenindex(double openindex)
		{
			this.openindex = openindex;
		}

		public double GetHighindex()
		{
			return highindex;
		}

		public void SetHighindex(double highindex)
		{
			this.highindex = highindex;
		}

		public double GetLowindex()
		{
			return lowindex;
		}

		public void SetLowindex(double lowindex)
		{
			this.lowindex = lowindex;
		}

		public double GetPreviousindex()
		{
			return previousindex;
		}

		public void SetPreviousindex(double previousindex)
		{
			this.previousindex = previousindex;
		}

		public long GetFrequency()
		{
			return frequency;
		}

		public void SetFrequency(long frequency)
		{
			this.frequency = frequency;
		}

		public long GetVolume()
		{
			return volume;
		}

		public void SetVolume(long volume)
		{
			this.volume = volume;
		}

		public long GetValue()
		{
			return value;
		}

		public void SetValue(long value)
		{
			this.value = value;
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

		public int GetNochange()
		{
			return nochange;
		}

		public void SetNochange(int nochange)
		{
			this.nochange = nochange;
		}

		public override bool AssignValue(string[] arrData)
		{
			// The header comes first and the body starts at position 3, so arrData needs at least
			// 16 elements; a shorter array throws IndexOutOfRangeException partway through,
			// leaving the earlier fields set.
			AssignHeaderValue(arrData);
			SetCurrentindex(StringUtil.ToDouble(arrData[3]));
			SetChangeindex(StringUtil.ToDouble(arrData[4]));
			SetChangepersen(StringUtil.ToDouble(arrData[5]));
			SetOpenindex(StringUtil.ToDouble(arrData[6]));
			SetHighindex(StringUtil.ToDouble(arrData[7]));
			SetLowindex(StringUtil.ToDouble(arrData[8]));
			SetPreviousindex(StringUtil.ToDouble(arrData[9]));
			// Frequency, volume and value are parsed as long and the up, down and unchanged counts
			// as int, unlike the price-like fields above, which are doubles.
			SetFrequency(StringUtil.ToLong(arrData[10]));
			SetVolume(StringUtil.ToLong(arrData[11]));
			SetValue(StringUtil.ToLong(arrData[12]));
			SetUp(StringUtil.ToInt(arrData[13]));
			SetDown(StringUtil.ToInt(arrData[14]));
			SetNochange(StringUtil.ToInt(arrData[15]));
			return true;
		}
	}
}
