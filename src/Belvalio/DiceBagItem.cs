/*
 * One slot in the dice bag. It pairs a dice view with an empty placeholder object, and Locked
 * chooses which of the two is visible. The slot's child UI (dice position, name, level text and
 * level background) is looked up by path under Children on every access. Unlock only raises
 * OnUnlock for its listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio
{
	public class DiceBagItem : UnityComponent, IDiceBagItem
	{
		[SerializeField]
		PrefabHandle upgradeInfoPrefab;
		public PrefabHandle UpgradeInfoPrefab { get { return upgradeInfoPrefab; } }

		IDiceView dice;
		public IDiceView Dice { get { return dice; } set { dice = value; } }
		GameObject empty;
		public GameObject Empty { get { return empty; } set { empty = value; } }

		bool locked;
		public bool Locked
		{
			get { return locked; } 
			// Empty and Dice must both be assigned before Locked is set. True shows the
			// placeholder and hides the dice; false does the reverse.
			set 
			{ 
				locked = value; 
				empty.SetActive(locked); 
				dice.GameObject.SetActive(!locked); 
			} 
		}
        
        /// <summary>
        /// Returns whichever object Locked currently makes visible.
        /// </summary>
        public GameObject DiceObject { get { return Locked ? Empty : Dice.GameObject; } }
		
		/// <summary>
		/// Paths are relative to this item; for example, the level number text sits at
		/// Name/Level/Number.
		/// </summary>
		public Transform DicePosition { get { return Children.Get<Transform>("DicePosition"); } }
		public Text DiceName { get { return Children.Get<Text>("Name"); } }
		public Text Level { get { return Children.Get<Text>("Name/Level/Number"); } }
        public Image LevelBackground { get { return Children.Get<Image>("Name/Level"); } }
        
        /// <summary>
        /// Raises OnUnlock only if it has subscribers, and does not change Locked itself.
        /// </summary>
        public void Unlock()
        {
            if(OnUnlock != null)
            {
                OnUnlock();
            }
        }
        public event Action OnUnlock;
        
    }
}
