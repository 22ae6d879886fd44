using fertilizer.unity;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// The skill charge of one type of die, shown by its text.
	/// </summary>
	public class SkillChargeIndicator : UnityComponent
	{
		[SerializeField] private Text text;
		private int value;

		public int Value
		{
			get { return value; }
			set
			{
				this.value = value;
				text.text = value.ToString();
			}
		}
	}

	/// <summary>
	/// The skill charges of the magic, power and luck dice.
	/// </summary>
	public class SkillChargeIndicators : UnityComponent
	{
		[SerializeField] private SkillChargeIndicator magic;
		[SerializeField] private SkillChargeIndicator power;
		[SerializeField] private SkillChargeIndicator luck;

		public SkillChargeIndicator Magic { get { return magic; } }
		public SkillChargeIndicator Power { get { return power; } }
		public SkillChargeIndicator Luck { get { return luck; } }

		public SkillChargeIndicator For(BasicResource type)
		{
			return type == BasicResource.Magic ? magic : type == BasicResource.Power ? power : luck;
		}
	}

	/// <summary>
	/// Charges the indicator of the charged die's type.
	/// </summary>
	public class ChargeSkillCommand : strange.extensions.command.impl.Command
	{
		private readonly IDiceView dice;
		private readonly int amount;

		[Inject] public SkillChargeIndicators Indicators { get; set; }

		[Construct]
		public ChargeSkillCommand(IDiceView dice, bool animate, int amount)
		{
			this.dice = dice;
			this.amount = amount;
		}

		public override void Execute()
		{
			Indicators.For(dice.Type).Value += amount;
		}
	}
}
