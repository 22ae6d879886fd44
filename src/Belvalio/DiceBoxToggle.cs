using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The meta screen's switch to the dice box.
	/// </summary>
	public class DiceBoxToggle : MonoBehaviour
	{
	}
}
