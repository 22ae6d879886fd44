using System.Collections.Generic;
using fertilizer.unity;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// The level's lock counter, which starts at the count that the scene gives it.
	/// </summary>
	public class LocksView : UnityComponent, ILocksView
	{
		[SerializeField] private int locks;
		[SerializeField] private Text count;

		public List<GameObject> HighlightGameObjects { get { return new List<GameObject> { gameObject }; } }

		public int Locks
		{
			get { return locks; }
			set
			{
				locks = value;
				count.text = value.ToString();
			}
		}

		/// <summary>
		/// Without display the count changes but the counter keeps showing the old one.
		/// </summary>
		public void ModifyLocks(int diff, bool display)
		{
			locks += diff;
			if (display)
			{
				count.text = locks.ToString();
			}
		}

		public void NotEnoughLocks()
		{
		}
	}
}
