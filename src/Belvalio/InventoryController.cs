/*
 * Changes the player's data held by the injected syncable: resources, dice, gacha rolls, energy,
 * dice hunts and the first-purchase flag. A resource amount is checked as a whole before any of it
 * is spent, and GameResources arithmetic replaces data.Resources with a new object on each change.
 */
using fertilizer.sync;

namespace Belvalio
{
	/// <summary>
	/// Adds to and spends from the player's resources, dice and energy. Every resource change
	/// is reported to the inventory event dispatcher with its source or sink.
	/// </summary>
	public class InventoryController : IInventoryController
	{
		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public IInventoryEventDispatcher Events { get; set; }

		private Player data
		{
			get { return Player.Data; }
		}

		public bool Has(GameResources amount)
		{
			return data.Resources.Has(amount);
		}

		public void Add(IDiceView dice, ResourceSource source)
		{
			addDice(dice.Name, dice.Level);
		}

		public void Add(string diceName, ResourceSource source)
		{
			addDice(diceName, 1);
		}

		private void addDice(string name, int level)
		{
			// A die the player already owns keeps its stored level; only a new name is added.
			if (!data.HasDice(name))
			{
				data.AddDice(new Dice(name, level, false));
			}
		}

		public void Add(int gachaRolls, ResourceSource source)
		{
			data.GachaRolls += gachaRolls;
		}

		public void Add(GameResources amount, ResourceSource source, IEpisode episode = null)
		{
			// The += assigns a new GameResources, so a reference taken to the old Resources no
			// longer follows the player's amounts.
			data.Resources += amount;
			Events.Added(amount, episode, source);
		}

		public void Add(GameResources amount, ResourceSource source, LevelMeta level)
		{
			data.Resources += amount;
			Events.Added(amount, level, source);
		}

		public bool Consume(GameResources amount, ResourceSink sink, Dice dice)
		{
			// The cast picks the IEpisode overload; a bare null would match the LevelMeta overload
			// too.
			return Consume(amount, sink, (IEpisode)null, dice);
		}

		public bool Consume(GameResources amount, ResourceSink sink, IEpisode episode = null, Dice dice = null)
		{
			// All four parts must be covered. With 100 gold and 5 diamonds, asking for 50 gold and
			// 10 diamonds returns false, takes nothing (not even the gold) and sends no event.
			if (!Has(amount))
			{
				return false;
			}
			data.Resources -= amount;
			Events.Consumed(amount, episode, sink, dice);
			return true;
		}

		public bool Consume(GameResources amount, ResourceSink sink, LevelMeta level, Dice dice = null)
		{
			if (!Has(amount))
			{
				return false;
			}
			data.Resources -= amount;
			Events.Consumed(amount, level, sink, dice);
			return true;
		}

		public int GetGold()
		{
			return data.Resources.Gold;
		}

		public int GetDiamonds()
		{
			return data.Resources.Diamonds;
		}

		public void AddEnergy(int amount, ResourceSource source)
		{
			data.Energy += amount;
		}

		public bool ConsumeEnergy(int amount, ResourceSink sink)
		{
			// Too little energy returns false and leaves the energy unchanged.
			if (data.Energy < amount)
			{
				return false;
			}
			data.Energy -= amount;
			return true;
		}

		public int GetEnergy()
		{
			return data.Energy;
		}

		public void AddFirstPurchase()
		{
			data.FirstPurchase = true;
		}

		public void AddOfferContents(string id, IOfferContents contents)
		{
			// Gold and diamonds go through Add, so they are reported with the OFFER source; basic
			// and rare stay 0.
			Add(new GameResources(contents.Gold, contents.Diamonds), ResourceSource.OFFER);
			data.DiceHunts += contents.DiceHunts;
		}
	}
}
