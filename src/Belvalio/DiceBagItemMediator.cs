/*
 * Drives one die slot in the dice bag: the die and its empty placeholder get a random offset,
 * orientation and slow spin, owned dice show their name and level, and other dice show a locked
 * state. A click dispatches DiceBagInfoSignal with a callback that tweens the die back into its
 * slot. A locked slot reruns refreshDice through View.OnUnlock, and the listener handling there
 * keeps one Clicked and one InitValues handler.
 */
using System;
using strange.extensions.mediation.impl;
using fertilizer.context;
using fertilizer.io;
using fertilizer.sync;
using fertilizer.ui;
using fertilizer.unity;
using UnityEngine;
using UnityEngine.UI;
using fertilizer;
using fertilizer.analytics;
using fertilizer.promise;
using UnityStandardAssets.Utility;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;

namespace Belvalio
{
	public class DiceBagItemMediator : ViewMediator<DiceBagItem>
	{
		[Inject]
		public DiceBagInfoSignal DiceBagInfoSignal { get; set; }

		[Inject]
		public DiceLevelChangedSignal DiceLevelChanged { get; set; }

		[Inject]
		public ILang Lang { get; set; }

		[Inject]
		public ISyncable<Player> Player { get; set; }

		[Inject]
		public IResourceManager ResourceManager { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();

			addRotation(View.Dice.GameObject);
			addRotation(View.Empty);

			refreshDice();
			
			// Only dice with more than one level get the level-up notification, placed under the
			// level label with unit scale.
			if (View.Dice.Progression.Levels.Count > 1)
			{
				DiceLevelUpNotification levelUpNotification = ResourceManager.LoadPrefab(View.UpgradeInfoPrefab).Get<DiceLevelUpNotification>();
				levelUpNotification.gameObject.transform.SetParent(View.Level.transform, false);
				levelUpNotification.Transform.LocalScale = Vector3.one;
				levelUpNotification.Dice = View.Dice;
			}
		}

		private void addRotation(GameObject gameObject)
		{
			// randomize position a bit
			gameObject.transform.localPosition += new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f));
			gameObject.transform.localRotation = Quaternion.Euler(new Vector3(UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(0f, 360f)));

			AutoMoveAndRotate.Vector3andSpace slow = new AutoMoveAndRotate.Vector3andSpace();
			slow.value = Vector3.zero;
			slow.space = Space.Self;
			AutoMoveAndRotate.Vector3andSpace movement = new AutoMoveAndRotate.Vector3andSpace();
			// Spins up to 3 degrees per second per axis; AddComponent adds a new component on
			// every call.
			movement.value = new Vector3(UnityEngine.Random.Range(-3f, 3f), UnityEngine.Random.Range(-3f, 3f), UnityEngine.Random.Range(-3f, 3f));
			movement.space = Space.Self;
			AutoMoveAndRotate autoMove = gameObject.AddComponent<AutoMoveAndRotate>();
			autoMove.moveUnitsPerSecond = slow;
			autoMove.rotateDegreesPerSecond = movement;
		}

		protected void refreshDice()
		{
			Button button = gameObject.GetComponent<Button>();
			// Dropped first so a locked die stops refreshing on level changes; the owned branch
			// adds it back once.
			DiceLevelChanged.RemoveListener(InitValues);

			// if dice is locked, don't allow dice info
			if (!Player.Data.HasDice(View.Dice.Name))
			{
				View.Locked = true;

				View.DiceName.text = Lang.LockedDice;
				View.Level.text = string.Empty;
				View.LevelBackground.gameObject.SetActive(false);

				// remove button now
				if (button != null)
					Destroy(button);
				
				// When the die unlocks, refreshDice runs again and takes the owned branch.
				View.OnUnlock += refreshDice;
			}
			else
			{
				View.Locked = false;

				// safeguard
				if (button == null)
				{
					button = gameObject.AddComponent<Button>();
				}
				// Removed first, as refreshDice runs again for an owned die.
				button.onClick.RemoveListener(Clicked);
				button.onClick.AddListener(Clicked);

				InitValues();
				DiceLevelChanged.AddListener(InitValues);
			}
		}

		protected void InitValues()
		{
			View.LevelBackground.gameObject.SetActive(true);
			View.DiceName.text = Lang.Get(View.Dice.Name);
			View.Level.text = View.Dice.Level.ToString();
		}

		private void Clicked()
		{
			DiceBagInfoSignal.Dispatch(View.Dice, returnDiceToDicePosition);
		}

		private void returnDiceToDicePosition(IDiceView dv)
		{
			// SetParent keeps the world position, so the die then tweens from where it is into the
			// slot center at scale 100 over 0.5 seconds.
			View.Dice.GameObject.transform.SetParent(View.DicePosition);
			LeanTween.cancel(View.Dice.GameObject);
			LeanTween.moveLocal(View.Dice.GameObject, Vector3.zero, .5f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.scale(View.Dice.GameObject, new Vector3(100,100,100), .5f).setEase(LeanTweenType.easeOutQuad);
		}
	}
}
