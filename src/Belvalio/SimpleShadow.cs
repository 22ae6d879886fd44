using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The shadow drawn under a die.
	/// </summary>
	public class SimpleShadow : MonoBehaviour
	{
	}
}
