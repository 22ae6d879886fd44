/*
 * Builds the shop's currency packs from a JSON object: a packs array, two in-game ids that name
 * the direct-purchase packs, and a diamond-to-gold rate. Packs keep their JSON order. The computed
 * properties and FindSuitableDiamondPack work on that list afresh and return new results, while
 * AllCurrencyPacks hands out the stored list itself.
 */
using System.Collections.Generic;
using System.Linq;
using fertilizer.payments;
using LitJson;
using UnityEngine.Purchasing;

namespace Belvalio
{
	/// <summary>
	/// The diamond and gold packs on sale, from the game's data (Resources/Settings/HardCurrency).
	/// </summary>
	public class HardCurrencyPriceSettings : IHardCurrencyPriceSettings
	{
		public class Pack : IHardCurrencyPack
		{
			public int Diamonds { get; set; }
			public int Gold { get; set; }
			public string IngameIapid { get; set; }
			public string StoreIapid { get; set; }
			public string OfflineTitle { get; set; }
			public string DummyPriceString { get; set; }
			public string DummyCurrencyISOCode { get; set; }
		}

		private readonly List<IHardCurrencyPack> packs;

		public HardCurrencyPriceSettings(JsonData data)
		{
			var list = data["packs"];
			// Packs are built before the lookups below, which search this list.
			packs = Enumerable.Range(0, list.Count).Select(i => (IHardCurrencyPack)pack(list[i])).ToList();
			// An id that names no pack leaves the property null.
			DirectPurchaseDiamondPack = find((string)data["directPurchaseDiamondPack"]);
			DirectPurchaseGoldPack = find((string)data["directPurchaseGoldPack"]);
			OutOfGoldDiamondToGoldRate = (float)(double)data["outOfGoldDiamondToGoldRate"];
		}

		private static Pack pack(JsonData data)
		{
			return new Pack
			{
				Diamonds = (int)data["diamonds"],
				Gold = (int)data["gold"],
				IngameIapid = (string)data["ingameIapid"],
				StoreIapid = (string)data["storeIapid"],
				OfflineTitle = (string)data["offlineTitle"],
				DummyPriceString = (string)data["dummyPriceString"],
				DummyCurrencyISOCode = (string)data["dummyCurrencyISOCode"]
			};
		}

		private IHardCurrencyPack find(string ingameIapid)
		{
			// With duplicate in-game ids, the first pack in JSON order wins.
			return packs.FirstOrDefault(p => p.IngameIapid == ingameIapid);
		}

		public List<IHardCurrencyPack> AllCurrencyPacks { get { return packs; } }
		public IHardCurrencyPack DirectPurchaseDiamondPack { get; private set; }
		public IHardCurrencyPack DirectPurchaseGoldPack { get; private set; }
		public float OutOfGoldDiamondToGoldRate { get; private set; }

		public IHardCurrencyPack LargestDiamondPack
		{
			// OrderBy keeps ties in list order, so among equal diamond counts the last listed
			// wins; with no packs the result is null.
			get { return packs.OrderBy(p => p.Diamonds).LastOrDefault(); }
		}

		public List<IdMapping> Iapids
		{
			get { return packs.Select(p => new IdMapping { Id = p.IngameIapid, StoreId = p.StoreIapid }).ToList(); }
		}

		/// <summary>
		/// Products with the packs' offline prices, for showing the shop without a store.
		/// </summary>
		public List<Product> DummyProducts
		{
			get { return packs.Select(p => new Product(p.StoreIapid, p.DummyPriceString)).ToList(); }
		}

		/// <summary>
		/// The smallest diamond pack with at least the required diamonds, else the largest.
		/// </summary>
		public IHardCurrencyPack FindSuitableDiamondPack(int requiredAmount)
		{
			// Packs with 0 diamonds never qualify, even for requiredAmount 0. With packs of 10, 50
			// and 100 diamonds, 30 picks the 50 pack, while 200 finds none and falls back to the
			// 100 pack.
			return packs.Where(p => p.Diamonds >= requiredAmount && p.Diamonds > 0).OrderBy(p => p.Diamonds).FirstOrDefault() ?? LargestDiamondPack;
		}
	}
}
