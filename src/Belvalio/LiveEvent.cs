using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using fertilizer.unity;
using LitJson;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// A live event of the game's data (Resources/Settings/LiveEvents): its id, texts, colours and
	/// timing; the kinds are the bonus and the message events.
	/// </summary>
	public abstract class LiveEvent : ILiveEvent
	{
		protected LiveEvent(JsonData data)
		{
			Id = (string)data["id"];
			Title = (string)data["title"];
			Description = (string)data["description"];
			ButtonText = data.Keys.Contains("buttonText") ? (string)data["buttonText"] : null;
			TitleColor = new TextColor(ReadColor(data, "titleColor"));
			DescriptionColor = new TextColor(ReadColor(data, "descriptionColor"));
			MinimumProgress = data.Keys.Contains("minimumProgress") ? (int)data["minimumProgress"] : 0;
			MaximumProgress = data.Keys.Contains("maximumProgress") ? (int)data["maximumProgress"] : int.MaxValue;
			Timing = new EventTiming(data);
		}

		/// <summary>
		/// The events of the data, each of the kind its type names.
		/// </summary>
		public static List<ILiveEvent> Read(JsonData data)
		{
			var events = data["events"];
			return Enumerable.Range(0, events.Count).Select(i => (string)events[i]["type"] == "Bonus" ? (ILiveEvent)new BonusLiveEvent(events[i]) : new MessageLiveEvent(events[i])).ToList();
		}

		/// <summary>
		/// A colour written as [r, g, b] or [r, g, b, a], white when the data has none.
		/// </summary>
		protected static Color ReadColor(JsonData data, string key)
		{
			if (!data.Keys.Contains(key))
			{
				return Color.white;
			}
			var c = data[key];
			Func<int, float> part = i => (float)(double)c[i];
			return new Color(part(0), part(1), part(2), c.Count > 3 ? part(3) : 1);
		}

		public string Id { get; private set; }
		public bool ActivateOnStartOnly { get { return false; } }
		public string Title { get; private set; }
		public string Description { get; private set; }
		public ITextColor TitleColor { get; private set; }
		public ITextColor DescriptionColor { get; private set; }
		public string ButtonText { get; private set; }
		public DialogColor DialogColor { get { return null; } }
		public WelcomeDialogMode DialogMode { get { return default(WelcomeDialogMode); } }
		public DeepLink Link { get { return null; } }
		public IEventTiming Timing { get; private set; }
		public int MaximumProgress { get; private set; }
		public int MinimumProgress { get; private set; }
		public int MinimumLogins { get { return 0; } }
		public NotificationDef Notification { get { return null; } }

		public EventStatus GetStatus(DateTime time)
		{
			return Timing.GetStatus(time);
		}

		public int GetCurrentPeriod(DateTime currentTime)
		{
			return Timing.GetCurrentPeriod(currentTime);
		}
	}

	/// <summary>
	/// An event that runs from its start to its end, in periods of the given hours when it has
	/// them (a new period shows the event again).
	/// </summary>
	public class EventTiming : IEventTiming
	{
		private readonly DateTime start;
		private readonly DateTime end;
		private readonly double periodHours;

		public EventTiming(JsonData data)
		{
			start = DateTime.Parse((string)data["start"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
			end = DateTime.Parse((string)data["end"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
			periodHours = data.Keys.Contains("periodHours") ? (int)data["periodHours"] : 0;
		}

		public int GetCurrentPeriod(DateTime currentTime)
		{
			return periodHours > 0 && currentTime > start ? (int)((currentTime - start).TotalHours / periodHours) : 0;
		}

		public DateTime GetCurrentPeriodStart(DateTime currentTime)
		{
			return start.AddHours(GetCurrentPeriod(currentTime) * periodHours);
		}

		public TimeSpan GetTimeToStart(DateTime currentTime)
		{
			return currentTime < start ? start - currentTime : TimeSpan.Zero;
		}

		public TimeSpan GetTimeToEnd(DateTime currentTime)
		{
			return currentTime < end ? end - currentTime : TimeSpan.Zero;
		}

		public EventStatus GetStatus(DateTime currentTime)
		{
			return currentTime < start ? EventStatus.Scheduled : currentTime < end ? EventStatus.Active : EventStatus.Completed;
		}
	}

	/// <summary>
	/// An event that gives a bonus while it runs: its offer, colours and energy cost modifier,
	/// which multiplies the energy that a level costs, rounding up.
	/// </summary>
	public class BonusLiveEvent : LiveEvent, IBonusLiveEvent, IEnergyCostModifier
	{
		public BonusLiveEvent(JsonData data) : base(data)
		{
			Offer = (string)data["offer"];
			OfferColor = new TextColor(ReadColor(data, "offerColor"));
			EnergyCostModifier = data.Keys.Contains("energyCostModifier") ? (float)(double)data["energyCostModifier"] : 1;
			LightningColor = ReadColor(data, "lightningColor");
			GlowColor = ReadColor(data, "glowColor");
			ImageColor = ReadColor(data, "imageColor");
			RequireDice = new List<DiceHandle>();
		}

		public RewardModifiers Modifiers { get { return null; } }
		public List<DiceHandle> RequireDice { get; private set; }
		public float EnergyCostModifier { get; private set; }
		public EnergyModifierType EnergyModifierType { get { return EnergyModifierType.Cost; } }
		public Color LightningColor { get; private set; }
		public Color GlowColor { get; private set; }
		public Color ImageColor { get; private set; }
		public ITextColor OfferColor { get; private set; }
		public string Offer { get; private set; }
		public Sprite Icon { get { return null; } }

		public string EnergyModifierString { get { return Id + ": energy cost x" + EnergyCostModifier; } }

		public int Modify(int energyCost)
		{
			return Mathf.CeilToInt(energyCost * EnergyCostModifier);
		}

		public float Modify(float energyRefillTimeLeft)
		{
			return energyRefillTimeLeft;
		}
	}

	/// <summary>
	/// An event that shows a message with a reward to claim.
	/// </summary>
	public class MessageLiveEvent : LiveEvent, IMessageLiveEvent
	{
		public MessageLiveEvent(JsonData data) : base(data)
		{
			var reward = data["reward"];
			Reward = new ResourceReward((int)reward["basic"], (int)reward["rare"], (int)reward["gold"], (int)reward["diamonds"]);
		}

		public ResourceReward Reward { get; private set; }
		public ILootDice LootDice { get { return null; } }
	}

	/// <summary>
	/// Resources given as a reward.
	/// </summary>
	public class ResourceReward
	{
		public ResourceReward(int basic, int rare, int gold, int diamonds)
		{
			Basic = basic;
			Rare = rare;
			Gold = gold;
			Diamonds = diamonds;
		}

		public int Basic { get; private set; }
		public int Rare { get; private set; }
		public int Gold { get; private set; }
		public int Diamonds { get; private set; }

		public bool Empty { get { return Basic <= 0 && Rare <= 0 && Gold <= 0 && Diamonds <= 0; } }

		public GameResources AsResources { get { return new GameResources(Basic, Rare, Gold, Diamonds); } }
	}

	/// <summary>
	/// How the welcome dialog of an event shows.
	/// </summary>
	public enum WelcomeDialogMode
	{
	}

	/// <summary>
	/// A link into the game that an event can open.
	/// </summary>
	public class DeepLink
	{
	}

	/// <summary>
	/// The notification that announces an event.
	/// </summary>
	public class NotificationDef
	{
	}
}
