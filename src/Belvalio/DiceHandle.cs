/*
 * Points a prefab handle at Dice/ followed by the die's name and reads the die component from it.
 * Prototype comes from the loaded resource and is null before loading, while Get comes from the
 * object the base handle gives.
 */
using System;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// Handle of one die's prefab, Dice/NAME.
	/// </summary>
	[Serializable]
	public class DiceHandle : PrefabHandle, IDiceHandle
	{
		[SerializeField] private string diceName;

		public DiceHandle(string diceName)
		{
			this.diceName = diceName;
			Path = "Dice/" + diceName;
		}

		public string DiceName { get { return diceName; } }

		public IDiceView Prototype { get { return Resource == null ? null : Resource.GetComponent<IDiceView>(); } }

		public new IDiceView Get(bool activate = true, Transform parent = null)
		{
			return base.Get(activate, parent).GetComponent<IDiceView>();
		}
	}
}
