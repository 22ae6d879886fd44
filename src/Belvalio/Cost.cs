using fertilizer.unity;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// A price, shown by the text below it.
	/// </summary>
	public class Cost : UnityComponent, ICost
	{
		private int price;

		public int Price
		{
			get { return price; }
			set
			{
				price = value;
				GetComponentInChildren<Text>(true).text = value.ToString();
			}
		}
	}
}
