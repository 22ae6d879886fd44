/*
 * Collects the serialized UI pieces of the dice info dialog and exposes them through
 * IDiceBagInfoDialog so outside code can fill and animate the dialog. The pieces are skill text,
 * stats, six face images, type symbols, level-up costs and button, evolution meter markers and a
 * set of effects. Most members simply return a field. The five evolve thresholds and their reached
 * and not-reached markers come back as lists indexed in the same order. Only two methods change
 * state: SetSymbolFor swaps all type symbols to one resource's sprite, and SetLevelUpButtonActive
 * switches the button's interactivity and its faded look together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using fertilizer;

namespace Belvalio
{
	public class DiceBagInfoDialog : Dialog, IDiceBagInfoDialog
	{		
		[Header("Other")]
		[SerializeField]
		private Camera cam;
		[SerializeField]
		private Transform dicePosition;
		[SerializeField]
		private Image blurTexture;
		[SerializeField]
		private Image background;
		[SerializeField]
		private Image bossImage;
		[SerializeField]
		private Text bannerTitle;
		[SerializeField]
		private Image[] banners;

		[Header("Skill Description")]
		[SerializeField]
		private Text skillName;
		[SerializeField]
		private Text skillCharge;
		[SerializeField]
		private RectTransform startCharge;
		[SerializeField]
		private Text startChargeText;
		[SerializeField]
		private Text startChargeAmount;
		[SerializeField]
		private LivingString skillDescription;
		
		[SerializeField]
        [Header("Stats")]
        private LivingNumber attack;
		[SerializeField]
		private LivingNumber defence;
		[SerializeField]
		private LivingNumber health;
        
        [SerializeField]
        private Text attackCaption;
        [SerializeField]
        private Text defenceCaption;
        [SerializeField]
        private Text healthCaption;

		[Header("Faces")]
		[SerializeField]
		private Image face1;
		[SerializeField]
		private Image face2;
		[SerializeField]
		private Image face3;
		[SerializeField]
		private Image face4;
		[SerializeField]
		private Image face5;
		[SerializeField]
		private Image face6;

		[Header("Type Specific symbols")]
		[SerializeField]
		private Sprite powerLevelIndicatorSprite;
		[SerializeField]
		private Sprite magicLevelIndicatorSprite;
		[SerializeField]
		private Sprite luckLevelIndicatorSprite;
		[SerializeField]
		private Sprite powerSymbol;
		[SerializeField]
		private Sprite magicSymbol;
		[SerializeField]
		private Sprite luckSymbol;
		[SerializeField]
		private List<Image> typeSymbols;
        
		[Header("Level Up")]
		[SerializeField]
		private Image levelUpDiamond;
		/// <summary>
		/// FormerlySerializedAs lets Unity load data saved under the name baseResourceCost into
		/// this field, so existing scenes and prefabs keep their cost.
		/// </summary>
		[SerializeField][FormerlySerializedAs("baseResourceCost")]
		private Cost basicResourceCost;
		[SerializeField]
        private Cost rareResourceCost;
        [SerializeField]
		private LivingNumber levelIndicator;
		[SerializeField]
		private Button levelUp;
		[SerializeField]
		private Tween evolveMeterTween;

        [SerializeField]
        private Effect diceEvolveEffect;
        [SerializeField]
        private Effect diceEvolveAfterEffect;
        [SerializeField]
        private Effect cardEffect;
        [SerializeField]
		private Effect statAfterEffect;
		[SerializeField]
        private Effect statEndEffect;
        [SerializeField]
        private Effect levelAfterEffect;
        [SerializeField]
        private Effect levelEndEffect;
        
        [SerializeField]
        [Header("Dice Level Indicator")]
        private RectTransform skillTitle;
        [SerializeField]
        private RectTransform levelMeter;
		/// <summary>
		/// EvolveLevels returns these five thresholds in order 1 to 5, matching the index order of
		/// EvolveLevelsReached and EvolveLevelsNotReached. Nothing here checks that the values rise
		/// from one level to the next.
		/// </summary>
		[SerializeField]
		private float evolveLevel1;
		[SerializeField]
		private float evolveLevel2;
		[SerializeField]
		private float evolveLevel3;
		[SerializeField]
		private float evolveLevel4;
		[SerializeField]
		private float evolveLevel5;
		[SerializeField]
		private Image levelFill;
		[SerializeField]
		private HasEffect evolutionReached1;
		[SerializeField]
		private HasEffect evolutionReached2;
		[SerializeField]
		private HasEffect evolutionReached3;
		[SerializeField]
		private HasEffect evolutionReached4;
		[SerializeField]
		private HasEffect evolutionReached5;
		[SerializeField]
		private Image evolutionNotReached1;
		[SerializeField]
		private Image evolutionNotReached2;
		[SerializeField]
		private Image evolutionNotReached3;
		[SerializeField]
		private Image evolutionNotReached4;
		[SerializeField]
		private Image evolutionNotReached5;
		/// <summary>
		/// The level-up button's CanvasGroup alpha while the button is disabled. It is 1 while the
		/// button is enabled.
		/// </summary>
		const float disabledAlpha = 0.6f;

        public IEffect DiceEvolveAfterEffect { get { return diceEvolveAfterEffect; } }
        public IEffect DiceEvolveEffect { get { return diceEvolveEffect; } }
        public IEffect LevelAfterEffect { get { return levelAfterEffect; } }
        public IEffect LevelEndEffect { get { return levelEndEffect; } }
        public IEffect StatAfterEffect { get { return statAfterEffect; } }
        public IEffect StatEndEffect { get { return statEndEffect; } }
        public ITween EvolveMeterTween { get { return evolveMeterTween; } }
        public IEffect CardEffect { get { return cardEffect; } }
        public RectTransform SkillTitle { get { return skillTitle; } }
        public RectTransform LevelMeter { get { return levelMeter; } }
        
        /// <summary>
        /// These are plain settable slots; nothing in this class reads DiceView or calls OnClose.
        /// </summary>
        public IDiceView DiceView { get; set; }
		public Action<IDiceView> OnClose { get; set; }
        public Transform DicePosition { get { return dicePosition; } }
        public Image BlurTexture { get { return blurTexture; } }
        public Image Background { get { return background; } }
        /// <summary>
        /// Unlike the other pass-throughs, this setter replaces the serialized Image reference
        /// itself.
        /// </summary>
        public Image BossCard { get { return bossImage; } set { bossImage = value; } }
        public Image LevelUpGold { get { return levelUpDiamond; } }
        public Text SkillName { get { return skillName; } }
        public Text SkillCharge { get { return skillCharge; } }
        public Text StartChargeAmount { get { return startChargeAmount; } }
        public RectTransform StartCharge { get { return startCharge; } }
        public Text StartChargeText { get { return startChargeText; } }
        public LivingString SkillDescription { get { return skillDescription; } }
        public ILivingNumber Attack { get { return attack; } }
        public ILivingNumber Defence { get { return defence; } }
        public ILivingNumber Health { get { return health; } }
        public Text AttackCaption { get { return attackCaption; } }
        public Text DefenceCaption { get { return defenceCaption; } }
        public Text HealthCaption { get { return healthCaption; } }
        public ILivingNumber LevelIndicator { get { return levelIndicator; } }
		public Camera Camera { get { return cam; } }

		/// <summary>
		/// Allocates a new list on every read, in face1 to face6 order, so index 0 is face1.
		/// </summary>
		public List<Image> FaceImages { get { return new List<Image> { face1, face2, face3, face4, face5, face6 }; } }
		public Image[] Banners { get { return banners; } }

		public Sprite PowerLevelIndicatorSprite { get { return powerLevelIndicatorSprite; } }
		public Sprite MagicLevelIndicatorSprite { get { return magicLevelIndicatorSprite; } }
		public Sprite LuckLevelIndicatorSprite { get { return luckLevelIndicatorSprite; } }

		public Button LevelUp { get { return levelUp; } }
		public Image LevelFill { get { return levelFill; } }
		/// <summary>
		/// Each of these three lists is rebuilt on every read, and index i means the same evolution
		/// step in all of them. For example, index 2 pairs evolveLevel3 with evolutionReached3 and
		/// evolutionNotReached3.
		/// </summary>
		public List<float> EvolveLevels { get { return new List<float>() { evolveLevel1, evolveLevel2, evolveLevel3, evolveLevel4, evolveLevel5 }; } }
		public List<HasEffect> EvolveLevelsReached { get { return new List<HasEffect>() { evolutionReached1, evolutionReached2, evolutionReached3, evolutionReached4, evolutionReached5 }; } }
		public List<Image> EvolveLevelsNotReached { get { return new List<Image>() { evolutionNotReached1, evolutionNotReached2, evolutionNotReached3, evolutionNotReached4, evolutionNotReached5 }; } }		

        public ICost BasicResourceCost { get { return basicResourceCost; } }
        public ICost RareResourceCost { get { return rareResourceCost; } }

		/// <summary>
		/// Gives every Image in typeSymbols the same sprite for the resource. Any other
		/// BasicResource value leaves the images unchanged.
		/// </summary>
		public void SetSymbolFor(BasicResource type)
		{
			switch(type)
			{				
				case BasicResource.Luck:
					typeSymbols.ForEach(i => i.sprite = luckSymbol);
					break;
				case BasicResource.Power:
					typeSymbols.ForEach(i => i.sprite = powerSymbol);
					break;
				case BasicResource.Magic:					
					typeSymbols.ForEach(i => i.sprite = magicSymbol);
					break;
			}
		}

		/// <summary>
		/// The button object must have a CanvasGroup, and a Text must be among its children.
		/// </summary>
		public void SetLevelUpButtonActive(bool active)
		{
			LevelUp.interactable = active;
			// When disabled, the alpha is 0.6 and the label takes the disabledColor from the
			// button's ColorBlock. When enabled, the alpha is 1 and the text is white.
			LevelUp.GetComponent<CanvasGroup>().alpha = active ? 1 : disabledAlpha;
			var text = LevelUp.GetComponentInChildren<Text>();
			text.color = active ? Color.white : LevelUp.colors.disabledColor;
		}

	}
}
