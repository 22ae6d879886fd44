/*
 * Keeps the JsonData by reference and reads a key each time a property is read, not at
 * construction. A missing or wrongly typed key therefore fails only when its property is read.
 * Lists and arrays are built anew on every read.
 */
using System.Collections.Generic;
using System.Linq;
using LitJson;

namespace Belvalio
{
	/// <summary>
	/// The levels at which the meta screen's features open, and its other settings, from the
	/// game's data (Resources/Settings/Meta).
	/// </summary>
	public class MetaSettings : IMetaSettings
	{
		private readonly JsonData data;

		public MetaSettings(JsonData data)
		{
			this.data = data;
		}

		/// <summary>
		/// The key must hold a JSON integer; LitJson's explicit cast to int does not convert other
		/// kinds.
		/// </summary>
		private int number(string key)
		{
			return (int)data[key];
		}

		public List<string> SupportedLanguages
		{
			// A new list on each read, so changing it leaves the data and later reads unchanged.
			get { return Enumerable.Range(0, data["supportedLanguages"].Count).Select(i => (string)data["supportedLanguages"][i]).ToList(); }
		}

		public int[] RatingLevels
		{
			get { return Enumerable.Range(0, data["ratingLevels"].Count).Select(i => (int)data["ratingLevels"][i]).ToArray(); }
		}

		/// <summary>
		/// Read as double and then narrowed to float, so the data must hold this value as a number
		/// with a decimal point.
		/// </summary>
		public float RatingDialogDelay { get { return (float)(double)data["ratingDialogDelay"]; } }
		public float LiveRefresh { get { return (float)(double)data["liveRefresh"]; } }
		public int GachaLevel { get { return number("gachaLevel"); } }
		public int RateDismissLimit { get { return number("rateDismissLimit"); } }
		public int FortuneTellerLevel { get { return number("fortuneTellerLevel"); } }
		public int EndlessLevelLevel { get { return number("endlessLevelLevel"); } }
		public int DiamondsLevel { get { return number("diamondsLevel"); } }
		public int ResourcesLevel { get { return number("resourcesLevel"); } }
		public int EventsLevel { get { return number("eventsLevel"); } }
		public int EnergyContainerLevel { get { return number("energyContainerLevel"); } }
		public int DiceBagLevel { get { return number("diceBagLevel"); } }
		public int TimeMachineLevel { get { return number("timeMachineLevel"); } }
		public int FirstPurchaseLevel { get { return number("firstPurchaseLevel"); } }
		public int FirstPurchaseSessions { get { return number("firstPurchaseSessions"); } }
		public int OfferLevel { get { return number("offerLevel"); } }
		public int OfferSessions { get { return number("offerSessions"); } }
		public int DailyLevelLevel { get { return number("dailyLevelLevel"); } }
	}
}
