/*
 * Builds and animates the dice bag. Once the player promise resolves, it creates one DiceBagItem
 * per available dice and parents each into the container for its resource type. Each dice gets the
 * player's saved level if owned, or the prototype's starting level otherwise. ShowDiceBagSignal
 * slides the container in from the right or back out again. DiceAdded unlocks the named item.
 * DiceBagInfoStateSignal hides every created item while it reports opened. The items list keeps
 * the created items so they can be hidden and shown this way.
 */
using System.Collections.Generic;
using fertilizer.sync;
using strange.extensions.mediation.impl;
using fertilizer.unity;
using UnityStandardAssets.Utility;
using UnityEngine;
using System;
using fertilizer;
using fertilizer.io;
using fertilizer.util;
using strange.extensions.signal.impl;
using strange.extensions.promise.api;

namespace Belvalio
{
	/// <summary>
	/// show reads the first bool as whether to show and the second as whether to skip the
	/// animation.
	/// </summary>
	public class ShowDiceBagSignal : Signal<bool, bool>
	{
	}
    
    public class DiceBagMediator : ViewMediator<DiceBag>
    {
		[Inject]
		public IDiceBuilder DiceBuilder { get; set; }
		[Inject]
		public IHudCamera Camera { get; set; }

		[Inject]
		public ShowDiceBagSignal ShowDiceBagSignal { get; set; }

        [Inject]
        public IAvailableDice AvailableDice { get; set; }

        [Inject]
        public IPromise<ISyncable<Player>> PlayerPromise { get; set; }

        [Inject]
        public IResourceManager ResourceManager { get; set; }

        [Inject]
        public DiceAddedSignal DiceAdded { get; set; }

        [Inject]
        public DiceBagInfoStateSignal DiceBagInfoStateSignal { get; set; }

		ISyncable<Player> player;

		/// <summary>
		/// 9 is only the starting capacity; the list grows past it.
		/// </summary>
		List<DiceBagItem> items = new List<DiceBagItem>(9);

		public DiceBagMediator () {}

		public override void OnRegister()
		{
			base.OnRegister();
			GetComponent<Canvas>().worldCamera = Camera.Camera;
            
			// Dice are built only after the player data arrives, because each dice's level is read
			// from it.
			PlayerPromise.Then((player) =>
            {
                this.player = player;
                createDice();
            });

			ShowDiceBagSignal.AddListener(show);

            DiceAdded.AddListener(Unlock);

			// True hides all created items and false shows them again.
			DiceBagInfoStateSignal.AddListener((opened)=>
			{
				for(int i=0; i<items.Count; ++i)
				{
					items[i].gameObject.SetActive(!opened);
				}
			});

		}

        protected void Unlock(string diceName)
        {
            IDiceBagItem item = find(diceName);
            item.Unlock();
        }

        /// <summary>
        /// Searches Luck, then Magic, then Power, and returns null if no container holds the name.
        /// </summary>
        IDiceBagItem find (string diceName)
        {
            IDiceBagItem item = find(diceName, View.ContainerFor(BasicResource.Luck));
            if (item == null)
            {
                item = find(diceName, View.ContainerFor(BasicResource.Magic));
            }
            if (item == null)
            {
                item = find(diceName, View.ContainerFor(BasicResource.Power));
            }
            return item;
        }

        IDiceBagItem find(string diceName, RectTransform container)
        {
            // GetComponentsInChildren is called without includeInactive, so items on inactive
            // objects are not searched.
            foreach (var item in container.GetComponentsInChildren<IDiceBagItem>())
            {
                if (Are.Equal(diceName, item.Dice.Name, true))
                {
                    return item;
                }
            }
            return null;
        }

        void createDice()
		{
            foreach (IDiceHandle dice in AvailableDice.DiceHandles)
            {
                // A dice the player does not own keeps its prototype's StartingLevel; an owned
                // dice uses its saved level.
                int level = dice.Prototype.StartingLevel;
                if (player.Data.HasDice(dice.Name))
                {
                    level = player.Data.Find(dice.Name).Level;
                }
                AddDice(DiceBuilder.Create(dice, level, useCache: true));
            }
		}

		protected DiceBagItem AddDice (IDiceView dice)
		{
			var item = ResourceManager.LoadPrefab(View.DiceItemPrefab).Get<DiceBagItem>();
			// Passing false keeps the prefab's local position, rotation and scale relative to its
			// new container.
			item.gameObject.transform.SetParent(View.ContainerFor(dice.Type), false);
            item.LevelBackground.sprite = View.LevelBackgroundFor(dice.Type);
            item.gameObject.name = dice.Name;
			// The dice and the placeholder both go under DicePosition, are reset, and are scaled
			// 100 times on each axis.
			dice.GameObject.transform.SetParent(item.DicePosition);
			dice.GameObject.transform.ResetToIdentity();
			dice.GameObject.transform.localScale = new Vector3(100, 100, 100);
			item.Dice = dice;
			// Each item gets its own copy of EmptyDice, and Locked later switches between this
			// copy and the dice.
			item.Empty = GameObject.Instantiate(View.EmptyDice);
			item.Empty.transform.SetParent(item.DicePosition);
			item.Empty.transform.ResetToIdentity();
			item.Empty.transform.localScale = new Vector3(100, 100, 100);
			item.gameObject.SetActive(true);

			// Only the first SimpleShadow found under the item is destroyed.
			var shadow = item.GetComponentInChildren<SimpleShadow>();
			if (shadow != null)
			{
				GameObject.Destroy(shadow.gameObject);
			}

			items.Add(item);
            return item;
		}
        
		void Start()
		{
			// Starts the scroll view at its left edge.
			View.ScrollRect.horizontalNormalizedPosition = 0;
		}

		void show(bool show, bool instant)
		{
            // The animation takes 0.5 seconds, or 0 when instant.
            float time = instant ? 0 : 0.5f;
			if(show)
			{
				float width = GetComponent<RectTransform>().GetWidth();
				// The container is placed one panel width to the right before it is enabled, so
				// the tween to x = 0 slides it in. Z stays at 750, the tween's target depth.
				View.Container.localPosition = new Vector3(width, 0, 750);
				View.Container.gameObject.SetActive(true);
				// Showing waits 0.2 seconds and then eases in. Hiding starts at once and disables
				// the container in hideComplete.
				moveContainerTween(0, time, 0.2f, null, LeanTweenType.easeInOutQuad);
			}
			else
			{
				float width = GetComponent<RectTransform>().GetWidth();
                moveContainerTween(width, time, 0, hideComplete, LeanTweenType.easeOutQuad);
            }
		}
        
		void moveContainerTween(float x, float time, float delay, Action onComplete, LeanTweenType easing = LeanTweenType.linear)
		{
			// Cancelling first stops a show or hide that is still running from fighting the new
			// tween.
			LeanTween.cancel(View.Container.gameObject);
			LeanTween
				.move(View.Container, new Vector3(x, 0, 750), time)
				.setDelay(delay)
				.setEase(easing)
				.setOnComplete(onComplete);

			LeanTween.cancel(View.ScrollRect.gameObject);
			// In both directions the scroll position is also tweened back to 0, with the same
			// time, delay and easing.
			LeanTween
				.value(View.ScrollRect.gameObject, View.ScrollRect.horizontalNormalizedPosition, 0, time)
				.setDelay(delay)
				.setEase(easing)
				.setOnUpdate(normalizeScrollRectUpdate);

		}

		void onContainerMove(Vector3 val, object payload)
		{
			View.Container.anchoredPosition3D = val;
		}

		void normalizeScrollRectUpdate(float val)
		{
			View.ScrollRect.horizontalNormalizedPosition = val;
		}
        
		void hideComplete()
		{
			View.Container.gameObject.SetActive(false);
		}
    }
}
