/*
 * Shows one die's title, stats, faces, skill and evolution meter in a dialog, and levels the die
 * up with resources or, when they are short, through the missing resources dialog, which can pay
 * with gold. OnEnabled pulls the die model into the dialog: it stops the die's own motion, tweens
 * it into DicePosition, adds charged particles and fills the values. doClose gives the motion and
 * the Dice layer back. A paid level-up runs through doUpgrade, which saves, sends analytics and
 * dispatches DiceLevelChanged, and onDiceLevelChanged then plays the stat and meter animations.
 * When resources are short the dialog hides itself while the other dialog is open, and the two
 * flag fields carry state across the reopen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using fertilizer;
using fertilizer.analytics;
using fertilizer.context;
using fertilizer.io;
using fertilizer.promise;
using fertilizer.unity;
using fertilizer.ui;
using fertilizer.util;
using sync = fertilizer.sync;
using UnityStandardAssets.Utility;
using strange.extensions.injector;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;

using Is = fertilizer.util.Is;

namespace Belvalio
{
	public class DiceBagInfoDialogMediator : DialogMediator<DiceBagInfoDialog>
	{
		#region fields

		/// <summary>
		/// Cached from the hard currency price settings once that promise resolves, and 0 until
		/// then; initLevelUpButton adds it to held gold when checking whether a gold level-up is
		/// affordable.
		/// </summary>
		private int goldAvailableToPurchase;
		/// <summary>
		/// Set by upgradeWithGold after a gold-paid upgrade; the next OnEnabled plays the level-up
		/// animation instead of plain values, then clears it.
		/// </summary>
		private bool levelUpAnimationScheduled;
		/// <summary>
		/// Set when the missing resources dialog answers; the next OnEnabled skips the open signal
		/// and base opening and places the die without the move tween.
		/// </summary>
		private bool returnFromMissingResourcesDialog;

		#endregion

		#region injection

		[Inject]
		public IInventoryController Inventory { get; set; }

		[Inject]
		public sync.ISyncable<Player> SyncablePlayer { get; set; }

		[Inject]
		public MissingResourcesDialogSignal MissingResourcesDialog { get; set; }

		[Inject]
		public ILang Lang { get; set; }

		[Inject]
		public IPromise<IHardCurrencyPriceSettings> HardCurrencyPriceSettings { get; set; }

		[Inject]
		public ResourcesChangedSignal ResourcesChanged { get; set; }

		[Inject]
		public DiceLevelChangedSignal DiceLevelChanged { get; set; }

		[Inject]
		public Provider<IResourcePriceSettings> PriceSettings { get; set; }

		[Inject]
		public IEpisodeList EpisodeList { get; set; }

		[Inject]
		public IAnalytics Analytics { get; set; }

		[Inject]
		public IFaceSettings FaceSettings { get; set; }

		[Inject]
		public IMetaUICanvas MetaUICanvas { get; set; }

		[Inject]
		public DiceBagInfoStateSignal DiceBagInfoStateSignal { get; set; }

		#endregion

		#region properties

		/// <summary>
		/// Read through the syncable on every access, so it always reflects the current synced
		/// data.
		/// </summary>
		private Player Player { get { return SyncablePlayer.Data; } }

		#endregion

		#region mediator methods

		public override void OnEnabled()
		{
			// The callback may run after initValues has already computed the level-up button
			// state.
			HardCurrencyPriceSettings.Then(delegate(IHardCurrencyPriceSettings settings) { goldAvailableToPurchase = settings.DirectPurchaseGoldPack.Gold; });

			// init dice
			IDiceView dice = View.DiceView;
			// The die's own auto motion is switched off so the dialog's tweens and rotation
			// control it; doClose switches it back on.
			var autoMove = dice.GameObject.GetComponent<AutoMoveAndRotate>();
			autoMove.enabled = false;

			// init values
			DiceLevelChanged.AddListener(onDiceLevelChanged);
			// A gold purchase closes and reopens this object, so the level-up animation is only
			// played here once OnEnabled runs again. The flag is cleared right after so a later
			// reopen shows plain values.
			if (levelUpAnimationScheduled)
				onDiceLevelChanged();
			else
				initValues();
			levelUpAnimationScheduled = false;

			CanvasGroup.alpha = 1;

			// On a return from the missing resources dialog the object was only deactivated, not
			// closed, so the open signal and base opening must not repeat.
			if (!returnFromMissingResourcesDialog)
			{
				DiceBagInfoStateSignal.Dispatch(true);
				base.OnEnabled();
			}

			// The die is already parented under DicePosition after a return, so only the particles
			// are added again.
			moveDice(!returnFromMissingResourcesDialog);
			returnFromMissingResourcesDialog = false;

			// Cleared first because OnEnabled runs on every reopen; this keeps exactly one levelUp
			// handler.
			View.LevelUp.onClick.RemoveAllListeners();
			View.LevelUp.onClick.AddListener(levelUp);

			updateColors();
		}

		/// <summary>
		/// Also runs when levelUp deactivates the object; the listener is removed here and added
		/// again in OnEnabled.
		/// </summary>
		private void OnDisable()
		{
			if (View.DiceView != null && View.DiceView.ChargedParticles != null)
				fadeOutParticleSystem(View.DiceView.ChargedParticles);
			DiceLevelChanged.RemoveListener(onDiceLevelChanged);
		}

		#endregion

		#region private methods

		// == dice movement

		private void moveDice(bool animated)
		{
			// The UI layer is applied to the die's whole hierarchy except the charged particles,
			// which setLayerRecursively skips.
			setLayerRecursively(View.DiceView.GameObject, LayerMask.NameToLayer("UI"));
			startDicePositionRotation();
			if (animated)
				moveDiceToCorrectPosition().Then(addChargedParticles);
			else
				addChargedParticles();
		}

		// allow the dice bag position as part of the dialog
		private void startDicePositionRotation()
		{
			// start rotation
			AutoMoveAndRotate autoPosition = View.DicePosition.gameObject.GetComponent<AutoMoveAndRotate>();
			if (autoPosition == null)
				autoPosition = View.DicePosition.gameObject.AddComponent<AutoMoveAndRotate>();
			// A zero movement vector keeps DicePosition in place, so only the rotation below
			// applies.
			AutoMoveAndRotate.Vector3andSpace slow = new AutoMoveAndRotate.Vector3andSpace();
			slow.value = Vector3.zero;
			slow.space = Space.Self;
			AutoMoveAndRotate.Vector3andSpace movement = new AutoMoveAndRotate.Vector3andSpace();
			movement.value = new Vector3(0, 90, 0);	// one rotation each 4 seconds
			movement.space = Space.Self;
			autoPosition.moveUnitsPerSecond = slow;
			autoPosition.rotateDegreesPerSecond = movement;
		}

		// == level up logic

		private IDiceLevel NextLevel
		{
			get
			{
				// Levels is searched for the level one above the current one, e.g. level 3 finds
				// level 4; at the last level nothing matches and null is returned.
				return View.DiceView.Progression.Levels.Find(l => l.Level == View.DiceView.Level + 1);
			}
		}

		private GameResources MissingResources
		{
			get
			{
				// The subtraction is negative for any type the player holds more of than needed;
				// each type is clamped to 0, e.g. cost Basic 50 with 80 held gives -30, then 0.
				GameResources missingResources = NextLevel.ResourceCost - Player.Resources;

				missingResources.Basic = Mathf.Max(0, missingResources.Basic);
				missingResources.Rare = Mathf.Max(0, missingResources.Rare);

				return missingResources;
			}
		}

		private void levelUp()
		{
			IDiceView dice = View.DiceView;
			IDiceLevel levelUpTo = NextLevel;
			// At the last level the click does nothing.
			if (levelUpTo == null)
				return;

			GameResources cost = levelUpTo.ResourceCost;
			if (Inventory.Consume(cost, ResourceSink.LEVELUP, Player.Find(dice.Name)))
			{
				doUpgrade(dice);
			}
			else
			{
				// This combined cost is shown by the missing resources dialog and, if the player
				// accepts, consumed as a whole in upgradeWithGold.
				GameResources totalCost = PriceSettings().CalculateLevelUpCostWithGold(cost, levelUpTo.GoldResourceCost, MissingResources, Player.Resources);

				fadeOutParticleSystem(View.DiceView.ChargedParticles);
				// Deactivating fires OnDisable, which fades the particles and drops the
				// DiceLevelChanged listener; upgradeWithGold reactivates the object.
				gameObject.SetActive(false);
				Promise<bool> promise = new Promise<bool>();
				promise.Then(useGold => upgradeWithGold(totalCost, useGold));
				MissingResourcesDialog.Dispatch(totalCost, promise);
			}
		}

		/// <summary>
		/// Called with the dialog's answer whether the player accepts or declines, and in both
		/// cases it reactivates this dialog.
		/// </summary>
		private void upgradeWithGold(GameResources totalCost, bool useGold)
		{
			// The upgrade runs only when the player confirms gold use and the cost is paid.
			if (useGold && Inventory.Consume(totalCost, ResourceSink.LEVELUP, Player.Find(View.DiceView.Name)))
			{
				doUpgrade(View.DiceView);
				// doUpgrade dispatched DiceLevelChanged while this object was inactive and
				// unsubscribed, so the animation is deferred through this flag to OnEnabled.
				levelUpAnimationScheduled = true;
			}
			// Set before reactivation so the OnEnabled that follows sees it.
			returnFromMissingResourcesDialog = true;
			gameObject.SetActive(true);
		}

		/// <summary>
		/// Raises the level on both the saved player data and the view, so both stay in step; it
		/// always returns true.
		/// </summary>
		private bool doUpgrade(IDiceView dice)
		{
			Dice diceData = Player.Find(dice.Name);
			diceData.Level += 1;
			dice.Level += 1;

			// The player is saved before analytics and the resource signal, so listeners see the
			// new level and resources.
			SyncablePlayer.Save();
			Analytics.Get<DiceUpgradedEvent>().Send(diceData, EpisodeList, Player.Progression);
			ResourcesChanged.Dispatch();

			dice.Properties.LevelUpEffect.Play(dice.GameObject);

			// invoke level up effects (union of skills/possible diceview)
			DiceLevelChanged.Dispatch();

			return true;
		}

		// == skill/value updating

		private void onDiceLevelChanged()
		{
			// A high framerate is held for the whole animation and released in the final Then.
			TargetFramerate.RequestHighLimit(this, true);

			// Input is locked so the dialog can't be closed or levelled again mid-animation.
			CanvasGroup.interactable = false;
			View.CloseDialogButton.interactable = false;
			MetaUICanvas.ResourceContainerGroup.Interactable = false;

			IDiceView dice = View.DiceView;
			// dice.Level is already raised and is one-based, so level 5 reads index 4.
			IDiceLevel currentLevel = dice.Progression.Levels[dice.Level - 1];

			// Updates costs and visibility for the new next level; the button stays disabled until
			// the animation ends.
			initLevelUpButton(dice);
			View.SetLevelUpButtonActive(false);

			Promise promise = new Promise();

			// The meter tweens from its current fill to the new level's fill; passing false leaves
			// the reached markers for EnableEvolveLevels in the chain below.
			View.EvolveMeterTween.Value(gameObject, View.LevelFill.fillAmount, GetEvolveMeterFill(dice, false))
				.setOnUpdate(delegate(float f) { View.LevelFill.fillAmount = f; })
				.setOnComplete(promise.Dispatch);

			// Runs after the meter tween: the level indicator first, preceded on an evolution step
			// by the reached marker effect, then attack, defence and health, each waiting for the
			// previous change.
			IPromise tween =
				promise
					.ThenP(delegate
					{
						if (currentLevel.EvolutionStep)
						{
							EnableEvolveLevels(dice);

							int skillLevel = dice.Progression.GetSkillLevel(currentLevel.Level);
							// Skill levels are one-based, so skill level 2 plays the marker at
							// index 1.
							HasEffect evolveEffect = View.EvolveLevelsReached[skillLevel - 1];
							return
								evolveEffect.Play().ThenP(
									() =>
									CardEffect(View.LevelIndicator.Change(currentLevel.Level), View.LevelIndicator, View.LevelAfterEffect, View.LevelEndEffect, playCardEffect: true)
								);
						}
						return CardEffect(View.LevelIndicator.Change(currentLevel.Level), View.LevelIndicator, View.LevelAfterEffect, View.LevelEndEffect, playCardEffect: true);
					})
					.ThenP(() => CardEffect(View.Attack.Change(currentLevel.Attack), View.Attack, View.StatAfterEffect, View.StatEndEffect, playCardEffect: false))
					.ThenP(() => CardEffect(View.Defence.Change(currentLevel.Defence), View.Defence, View.StatAfterEffect, View.StatEndEffect, playCardEffect: false))
					.ThenP(() => CardEffect(View.Health.Change(currentLevel.Health), View.Health, View.StatAfterEffect, View.StatEndEffect, playCardEffect: false));

			// After the stats, the die's evolve effect and, on an evolution step, the new skill
			// description run together; All waits for every one of them.
			tween = tween.ThenP(delegate
			{
				List<IPromise> promises = new List<IPromise>();

				promises.Add(View.DiceEvolveEffect.Play(dice.GameObject).Promise.Then(() =>
				{
					// play effects
					View.CardEffect.Play(View.Content.gameObject);
					View.DiceEvolveAfterEffect.Play(dice.GameObject);
				}));

				if (currentLevel.EvolutionStep)
				{
					string description = dice.Skill.GetDescription(
						Lang,
						dice.Progression.GetSkillLevel(dice.Level));
					promises.Add(View.SkillDescription.Change(description));
				}

				return new All(promises);
			});

			// enable buttons when animation finished
			tween.Then(delegate
			{
				// update skill description -> updates fonts
				updateSkillDescription(dice);

				// Controls, framerate and the level-up button are restored only once every
				// animation in the chain has finished.
				CanvasGroup.interactable = true;
				MetaUICanvas.ResourceContainerGroup.Interactable = true;
				View.CloseDialogButton.interactable = true;
				TargetFramerate.RequestHighLimit(this, false);

				View.SetLevelUpButtonActive(true);
			});
		}

		/// <summary>
		/// Returns the promise it was given, not the chained one, so the next step starts when the
		/// value change ends without waiting for the after and last effects.
		/// </summary>
		private IPromise CardEffect(IPromise promise, IHasEffect hasEffect, IEffect afterEffect, IEffect lastEffect, bool playCardEffect)
		{
			promise.ThenP(() => afterEffect.Play(hasEffect.Effectee).Promise)
				.Then(delegate
				{
					if (playCardEffect)
						View.CardEffect.Play(View.Content.gameObject);
					if (lastEffect != null)
						lastEffect.Play(hasEffect.Effectee);
				});

			return promise;
		}

		// == initialize desing

		private void initValues()
		{
			// remove state children
			if (View.SkillDescription != null)
				foreach (Transform child in View.SkillDescription.transform.GetChildren())
					Destroy(child.gameObject);

			// 1 setup faces
			setupFaces(View.DiceView.Faces);


			// 2 setup stats
			IDiceView dice = View.DiceView;
			if (dice != null)
			{
				// Same one-based to zero-based index conversion as in onDiceLevelChanged.
				IDiceLevel level = dice.Progression.Levels[dice.Level - 1];

				// 2.1 title
				View.Title = Lang.Get(dice.Name);

				// 2.2 attack defence health
				View.Attack.Value = level.Attack;
				View.Defence.Value = level.Defence;
				View.Health.Value = level.Health;

				// ** 3 skill

				// 3.1 level progression
				View.LevelMeter.gameObject.SetActive(dice.Skill != null);
				View.StartCharge.gameObject.SetActive(dice.Skill != null);
				View.SkillTitle.gameObject.SetActive(dice.Skill != null);

				View.StartCharge.gameObject.SetActive(dice.Skill != null);

				// set empty skill description here
				View.SkillDescription.Value = Lang.NoSkill;
				// Without a skill the NoSkill text set above stays and the skill parts are hidden.
				if (dice.Skill != null)
				{
					// 3.1.2 update skill description text
					updateSkillDescription(dice);

					// 3.2 skill description
					View.SkillName.text = dice.Skill.GetSkillName(Lang);
					View.SetSymbolFor(dice.Type);

					// 3.3 incoming levels
					List<IDiceLevel> evolveLevels = dice.Progression.EvolveLevels;
					// Labels the not-reached markers with each evolve level's number;
					// EvolveLevelsNotReached needs at least as many entries as evolveLevels.
					for (int i = 0; i < evolveLevels.Count; i++)
					{
						Text text = View.EvolveLevelsNotReached[i].GetComponentInChildren<Text>(true);
						text.text = evolveLevels[i].Level.ToString();
					}

					// The default argument also switches the reached markers for the current
					// level.
					View.LevelFill.fillAmount = GetEvolveMeterFill(dice);
				}

				View.BossCard.sprite = View.DiceView.BossCard;

				// Colors are replaced only when the die defines its own.
				if (View.DiceView.DialogColor != null)
				{
					View.Colors = View.DiceView.DialogColor;
				}

				initLevelUpButton(dice);
				View.LevelIndicator.Value = View.DiceView.Level;
			}

			updateColors();

			// Texts and sizes changed above, so auto-sized elements are refreshed.
			IAutoElementSize[] autoElementSizes = View.GetComponentsInChildren<IAutoElementSize>();
			for (int i = 0; i < autoElementSizes.Length; i++)
				autoElementSizes[i].Refresh();
		}

		private void updateSkillDescription(IDiceView dice)
		{
			View.SkillDescription.Value
				= dice.Skill.GetDescription(Lang, dice.Progression.GetSkillLevel(dice.Level));

			// The shown charge is the skill's charge minus this level's reduction, e.g. charge 6
			// with reduction 2 shows 4.
			View.SkillCharge.text = (dice.Skill.Charge - dice.SkillLevel.ReduceFullCharge).ToString();

			int initialCharge = dice.SkillLevel.InitialCharge;
			View.StartChargeAmount.text = initialCharge.ToString();
			// Start charge is shown only when positive, which overrides the skill-based visibility
			// set in initValues.
			View.StartCharge.gameObject.SetActive(initialCharge > 0);
			
			IAutoElementSize[] autoElementSizes = View.GetComponentsInChildren<IAutoElementSize>();
			for (int i = 0; i < autoElementSizes.Length; i++)
				autoElementSizes[i].Refresh();
		}

		private void initLevelUpButton(IDiceView dice)
		{
			IDiceLevel nextLevel = NextLevel;

			// Shown only for unique dice with a level above the current one, since Levels.Count >
			// Level means another level exists.
			bool canLevelUp = dice.Unique && dice.Progression.Levels.Count > dice.Level;
			View.LevelUp.gameObject.SetActive(canLevelUp);

			if (nextLevel != null)
			{
				bool hasEnoughNormalResources = Player.Resources.Has(nextLevel.ResourceCost);
				bool couldAfford = hasEnoughNormalResources;

				// When resources are short, held gold plus the purchasable gold pack is compared
				// to the gold total, e.g. 20 held plus 100 in the pack against 110 counts as
				// affordable.
				if (!couldAfford)
				{
					GameResources totalCost = PriceSettings().CalculateLevelUpCostWithGold(nextLevel.ResourceCost, nextLevel.GoldResourceCost, MissingResources, Player.Resources);
					couldAfford = Inventory.GetGold() + goldAvailableToPurchase >= totalCost.Gold;
				}

				View.SetLevelUpButtonActive(couldAfford);
				View.BasicResourceCost.Price = nextLevel.BasicResourceCost;
				View.RareResourceCost.Price = nextLevel.RareResourceCost;

				// The gold marker is shown only when gold is needed and the player could get it.
				if (View.LevelUpGold != null)
					View.LevelUpGold.enabled = !hasEnoughNormalResources && couldAfford;
			}
		}

		// == effects management

		private void updateColors()
		{
			// == colors		
			if (View.SkillDescription != null)
			{
				View.SkillDescription.Color = View.DiceView.DialogColor.DescriptionColor;
			}

			// A die with a boss card sprite shows it untinted; otherwise the empty image takes the
			// fill color.
			View.BossCard.color = View.DiceView.BossCard != null
				? Color.white
				: View.DiceView.DialogColor.FillColor;
			View.LevelIndicator.RevertToOriginalColor();

			View.TitleColor = View.DiceView.DialogColor.TitleTextColor;
			View.AttackCaption.color = View.DiceView.DialogColor.StatsTitleColor;
			View.DefenceCaption.color = View.DiceView.DialogColor.StatsTitleColor;
			View.HealthCaption.color = View.DiceView.DialogColor.StatsTitleColor;
			Color statsValueColor = View.DiceView.DialogColor.StatsValueColor;
			// A fully transparent value color counts as unset and falls back to the caption color.
			if (statsValueColor.a == 0)
			{
				statsValueColor = View.DiceView.DialogColor.StatsTitleColor;
			}
			View.Attack.Color = statsValueColor;
			View.Defence.Color = statsValueColor;
			View.Health.Color = statsValueColor;

			Array.ForEach(View.SkillTitle.GetComponentsInChildren<Image>(), i => i.color = View.DiceView.DialogColor.SkillNameColor);
			Array.ForEach(View.SkillTitle.GetComponentsInChildren<Text>(), t => t.color = View.DiceView.DialogColor.SkillNameColor);

			Array.ForEach(View.StartCharge.GetComponentsInChildren<Image>(), i => i.color = View.DiceView.DialogColor.StartChargeColor);
			Array.ForEach(View.StartCharge.GetComponentsInChildren<Text>(), t => t.color = View.DiceView.DialogColor.StartChargeColor);

			foreach (Image banner in View.Banners)
			{
				banner.color = View.DiceView.DialogColor.ContainerColor;
			}
		}

		/// <summary>
		/// Dice without a glow template get no particles; an existing instance is reused across
		/// opens.
		/// </summary>
		private void addChargedParticles()
		{
			if (View.DiceView.GlowParticles == null)
				return;

			// instantiate particles
			if (View.DiceView.ChargedParticles == null)
				View.DiceView.ChargedParticles = Instantiate(View.DiceView.GlowParticles);
			// The particles go on the Effect layer here, and setLayerRecursively skips them, so
			// later UI or Dice layer changes leave them alone.
			foreach (Transform t in View.DiceView.ChargedParticles.GetComponentsInChildren<Transform>(true))
				t.gameObject.layer = LayerMask.NameToLayer("Effect");

			setEmission(View.DiceView.ChargedParticles, true);
		}

		/// <summary>
		/// GetComponentsInChildren includes the root system, so emission is toggled on it and on
		/// every child system.
		/// </summary>
		private void setEmission(ParticleSystem ps, bool enabled)
		{
			if (Is.Null(ps))
				return;

			ParticleSystem[] pss = ps.GetComponentsInChildren<ParticleSystem>();
			for (int i = 0; i < pss.Length; i++)
			{
				ParticleSystem.EmissionModule em = pss[i].emission;
				em.enabled = enabled;
			}
		}

		// == animations

		// assign the diceview to the dicepositon
		private IPromise moveDiceToCorrectPosition()
		{
			// Released in dispatch once all three tweens have completed.
			TargetFramerate.RequestHighLimit(this, true);

			Promise promise = new Promise();

			Transform diceTransform = View.DiceView.GameObject.transform;
			// The die's world position is converted into DicePosition's space before reparenting
			// with worldPositionStays false, so it stays where it was and then tweens to the
			// center.
			Vector3 pos = View.DicePosition.InverseTransformPoint(diceTransform.position);
			diceTransform.SetParent(View.DicePosition, false);

			diceTransform.localPosition = pos;
			// Cancels running tweens on the die, such as the item's return tween, so they don't
			// fight the ones below.
			LeanTween.cancel(View.DiceView.GameObject);

			// Each of the three tweens calls dispatch once; the promise resolves when the last
			// completes, after 1 second, as the rotation ends at 0.5.
			int count = 3;
			Action dispatch = delegate
			{
				count--;
				if (count == 0)
				{
					TargetFramerate.RequestHighLimit(this, false);
					promise.Dispatch();
				}
			};

			LeanTween.moveLocal(View.DiceView.GameObject, Vector3.zero, 1).setEase(LeanTweenType.easeOutCubic).setOnComplete(dispatch);
			LeanTween.scale(View.DiceView.GameObject, new Vector3(150, 150, 150), 1f).setEase(LeanTweenType.easeOutSine).setOnComplete(dispatch);
			LeanTween.rotate(View.DiceView.GameObject, new Vector3(55, 0, 31.5f), .5f).setEase(LeanTweenType.easeOutSine).setOnComplete(dispatch);

			return promise;
		}

		// == face methods

		private void setupFaces(IFaceView[] faceArr)
		{
			// Faces are sorted by face type and matched to FaceImages by index, so FaceImages
			// needs at least as many entries as faces; empty faces are hidden.
			List<Image> images = View.FaceImages;

			List<IFaceView> faces = new List<IFaceView>(faceArr);
			faces.Sort(compareFaceTypes);

			for (int i = 0; i < faces.Count; i++)
			{
				Image background = images[i];
				Image real = background.GetComponentInChildrenOnly<Image>();

				background.color = View.DiceView.DialogColor.FaceBackgroundColor;

				real.sprite = FaceSettings.Find(faces[i]).ChallengeFace;
				real.color = View.DiceView.DialogColor.FaceColor;
				background.gameObject.SetActive(faces[i].Type != FaceType.Empty);
			}
		}

		// == dice info methods

		private void EnableEvolveLevels(IDiceView dice)
		{
			// The first reachedLevels.Count markers show as reached and the rest as not reached,
			// e.g. 2 reached of 4 shows markers 0 and 1 as reached.
			List<IDiceLevel> reachedLevels = dice.Progression.GetEvolvedLevels(dice.Level);
			for (int i = 0; i < View.EvolveLevelsNotReached.Count; i++)
			{
				View.EvolveLevelsNotReached[i].gameObject.SetActive(i >= reachedLevels.Count);
				View.EvolveLevelsReached[i].gameObject.SetActive(i < reachedLevels.Count);
			}
		}

		/// <summary>
		/// EvolveLevels holds the meter fill at each skill level; between stages the fill grows
		/// linearly per level, e.g. marks 0.2 and 0.5, evolutions at levels 3 and 6, level 4: 0.3 /
		/// 3 = 0.1 per level, so 0.2 + 0.1 = 0.3.
		/// </summary>
		private float GetEvolveMeterFill(IDiceView dice, bool enableReachedLevels = true)
		{
			// get current evolution stage
			// get next one and it's level
			// calculate the difference
			int newSkillLevel = dice.Progression.GetSkillLevel(dice.Level);
			float fill = View.EvolveLevels[newSkillLevel - 1];

			if (newSkillLevel < View.EvolveLevels.Count)
			{
				float next = View.EvolveLevels[newSkillLevel];
				float diff = next - fill;
				int currentEvolutionLevel = dice.Progression.GetCurrentEvolutionLevel(dice.Level);
				int nextEvolutionLevel = dice.Progression.GetNextEvolutionLevel(dice.Level);
				float valuePerLevel = diff / (nextEvolutionLevel - currentEvolutionLevel);
				int levelsSinceLastEvolve = dice.Level - currentEvolutionLevel;
				fill += levelsSinceLastEvolve * valuePerLevel;
			}

			if (enableReachedLevels)
				EnableEvolveLevels(dice);

			return fill;
		}

		/// <summary>
		/// Orders faces by the numeric value of their face type, ascending.
		/// </summary>
		private static int compareFaceTypes(IFaceView x, IFaceView y)
		{
			int a = (int)x.Face.FaceType;
			int b = (int)y.Face.FaceType;
			return a.CompareTo(b);
		}

		// == close

		protected override void close(Action onClose)
		{
			if (View.DiceView.ChargedParticles != null)
			{
				setEmission(View.DiceView.ChargedParticles, false);
				foreach (ParticleSystem ps in View.DiceView.ChargedParticles.gameObject.GetComponentsInChildren<ParticleSystem>())
				{
					fadeOutParticleSystem(ps);
				}
			}
			setLayerRecursively(View.DiceView.GameObject, LayerMask.NameToLayer("UI"));
			View.OnClose.Invoke(View.DiceView);
			DiceBagInfoStateSignal.Dispatch(false);
			base.close(onClose);
		}

		/// <summary>
		/// With emission off, the live particles' alpha is tweened from 255 to 0 over 1 second,
		/// e.g. v 0.5 gives 127; a null system resolves at once.
		/// </summary>
		private IPromise fadeOutParticleSystem(ParticleSystem particleSystem)
		{
			if (particleSystem == null)
				return PromiseUtil.Success();

			Promise promise = new Promise();

			// The buffer is sized to the maximum particle count once and reused on every update.
			ParticleSystem.Particle[] particles = new ParticleSystem.Particle[particleSystem.maxParticles];

			setEmission(particleSystem, false);

			LeanTween.value(particleSystem.gameObject, 1, 0, 1)
				.setEase(LeanTweenType.linear)
				.setOnUpdate(delegate(float v)
				{
					int num = particleSystem.GetParticles(particles);
					for (int j = 0; j < num; j++)
					{
						Color32 startColor = particles[j].startColor;
						startColor.a = (byte)(255.0f * v);
						particles[j].startColor = startColor;
					}
					particleSystem.SetParticles(particles, num);
				})
				.setOnComplete(promise.Dispatch);

			return promise;
		}

		protected override void doClose()
		{
			base.doClose();
			// Releases the framerate request in case the move tween never completed.
			TargetFramerate.RequestHighLimit(this, false);

			// return dice to the right position
			AutoMoveAndRotate autoMove = View.DiceView.GameObject.GetComponent<AutoMoveAndRotate>();
			autoMove.enabled = true;
			setLayerRecursively(View.DiceView.GameObject, LayerMask.NameToLayer("Dice"));
		}

		/// <summary>
		/// Stops at the charged particles object, so it and its children keep their Effect layer.
		/// </summary>
		private void setLayerRecursively(GameObject go, int layer)
		{
			// ignore charged particles
			if (View.DiceView.ChargedParticles != null && go == View.DiceView.ChargedParticles.gameObject)
				return;

			go.layer = layer;
			foreach (Transform child in go.transform)
				setLayerRecursively(child.gameObject, layer);
		}
		#endregion
	}
}
