/*
 * A value of four resource counts that are compared, summed and subtracted part by part; the
 * operators return new objects, so combining never changes either operand.
 */
using System.Collections.Generic;
using Pathfinding.Serialization.JsonFx;

namespace Belvalio
{
	/// <summary>
	/// Amounts of basic and rare resources, gold and diamonds.
	/// </summary>
	public class GameResources
	{
		/// <summary>
		/// Fixed order Basic, Rare, Gold, Diamond for anything that walks Types.
		/// </summary>
		private static readonly ResourceType[] types = { ResourceType.Basic, ResourceType.Rare, ResourceType.Gold, ResourceType.Diamond };

		public GameResources()
		{
		}

		/// <summary>
		/// Gold and diamonds only.
		/// </summary>
		public GameResources(int gold, int diamonds) : this(0, 0, gold, diamonds)
		{
		}

		public GameResources(int basic, int rare, int gold, int diamonds)
		{
			Basic = basic;
			Rare = rare;
			Gold = gold;
			Diamonds = diamonds;
		}

		public static IEnumerable<ResourceType> Types { get { return types; } }

		[JsonName("basic")] public int Basic { get; set; }
		[JsonName("rare")] public int Rare { get; set; }
		[JsonName("gold")] public int Gold { get; set; }
		[JsonName("diamonds")] public int Diamonds { get; set; }

		public bool Empty
		{
			// Negative parts count as not empty.
			get { return Basic == 0 && Rare == 0 && Gold == 0 && Diamonds == 0; }
		}

		/// <summary>
		/// At least the given amount of every part.
		/// </summary>
		public bool Has(GameResources amount)
		{
			// Every part must cover its counterpart; one short part, such as 4 gold against 5,
			// makes the whole result false.
			return Basic >= amount.Basic && Rare >= amount.Rare && Gold >= amount.Gold && Diamonds >= amount.Diamonds;
		}

		public int GetAmount(ResourceType type)
		{
			switch (type)
			{
				case ResourceType.Basic:
					return Basic;
				case ResourceType.Rare:
					return Rare;
				case ResourceType.Gold:
					return Gold;
				// Any type other than the first three reads Diamonds.
				default:
					return Diamonds;
			}
		}

		public static GameResources operator +(GameResources a, GameResources b)
		{
			return new GameResources(a.Basic + b.Basic, a.Rare + b.Rare, a.Gold + b.Gold, a.Diamonds + b.Diamonds);
		}

		public static GameResources operator -(GameResources a, GameResources b)
		{
			// Nothing clamps at zero: 3 gold minus 5 gold gives -2.
			return new GameResources(a.Basic - b.Basic, a.Rare - b.Rare, a.Gold - b.Gold, a.Diamonds - b.Diamonds);
		}

		public override string ToString()
		{
			return string.Format("basic {0}, rare {1}, gold {2}, diamonds {3}", Basic, Rare, Gold, Diamonds);
		}
	}
}
