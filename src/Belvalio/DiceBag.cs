/*
 * Holds the inspector-set references for the dice bag screen. These are three containers (Magic,
 * Power, Luck), the level background sprite for each, the scroll view, an empty-dice placeholder
 * and the item prefab. The mediator calls ContainerFor and LevelBackgroundFor to place each new
 * item and style its level badge. FindByName searches the children of the three containers for a
 * dice with a given name.
 */
using System.Collections.Generic;
using UnityEngine;
using fertilizer.unity;
using fertilizer;
using fertilizer.io;
using fertilizer.util;
using UnityEngine.UI;

namespace Belvalio
{	
	public class DiceBag : UnityComponent, IDiceBag
	{
		[SerializeField]
		RectTransform container;
		public RectTransform Container { get { return container; } }

		[SerializeField]
		ScrollRect scrollRect;
		public ScrollRect ScrollRect { get { return scrollRect; } }

		[SerializeField]
		RectTransform magic;
		[SerializeField]
		RectTransform power;
		[SerializeField]
		RectTransform luck;

        [SerializeField]
        Sprite magicLevelBackground;
        [SerializeField]
        Sprite powerLevelBackground;
        [SerializeField]
        Sprite luckLevelBackground;

		[SerializeField]
		GameObject emptyDice;
		public GameObject EmptyDice { get { return emptyDice; } }

		[SerializeField]
		PrefabHandle diceItemPrefab;
		public PrefabHandle DiceItemPrefab { get { return diceItemPrefab; } }
        
        /// <summary>
        /// Any BasicResource value other than the three handled ones returns null.
        /// </summary>
        public RectTransform ContainerFor(BasicResource diceType)
		{
			switch(diceType)
			{
				case BasicResource.Magic:
					return magic;
				case BasicResource.Power:
					return power;
				case BasicResource.Luck:
					return luck;
			}
			return null;
		}

        public Sprite LevelBackgroundFor(BasicResource diceType)
        {
            switch(diceType)
            {
                case BasicResource.Magic:
                    return magicLevelBackground;
                case BasicResource.Power:
                    return powerLevelBackground;
                case BasicResource.Luck:
                    return luckLevelBackground;
            }
            return null;
        }
        
        /// <summary>
        /// Builds a new list on every read, in Magic, Power, Luck order, so changing the list does
        /// not change the view.
        /// </summary>
        public List<RectTransform> Containers { get { return new RectTransform[3] { magic, power, luck }.AsList(); } }

		public DiceBagItem FindByName(string diceName)
		{
			foreach(var c in Containers)
			{
				foreach(var t in c.GetChildren())
				{
					var item = t.GetComponent<DiceBagItem>();
					// Each child of a container is expected to have a DiceBagItem with Dice
					// assigned. The first exact name match wins, searching Magic, then Power, then
					// Luck.
					if(item.Dice.Name == diceName)
					{
						return item;
					}
				}
			}
			// Null when no item in any container has that name.
			return null;
		}
    }
}
