using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// The game's entry to the services its UI scripts reach: the debug switch, the player's settings,
/// number formatting and the player's currency counts.
/// </summary>
public static class GameEntry
{
	public static bool isDebug = false;
	public static readonly SettingComponent Setting = new SettingComponent();
	public static readonly LuaComponent Lua = new LuaComponent();
	public static readonly ConfigurationComponent Configuration = new ConfigurationComponent();

	public class SettingComponent
	{
		// 0 shows numbers in full; any other value lets labels shorten them.
		public int is_use_short_number = 0;
	}

	public class LuaComponent
	{
		// The full form of a number, with thousands separators: 1234567 gives "1,234,567".
		public string GetNumberFormatFullNumber(int number)
		{
			return number.ToString("N0", CultureInfo.InvariantCulture);
		}
	}

	public class ConfigurationComponent
	{
		// Currency id -> the amount the player holds, filled by whoever loads the player's data.
		public Dictionary<int, double> CurrencyCounts = new Dictionary<int, double>();

		// An id with no entry counts 0.
		public double GetCurrencyCount(int currencyId)
		{
			double count;
			return CurrencyCounts.TryGetValue(currencyId, out count) ? count : 0;
		}
	}
}
