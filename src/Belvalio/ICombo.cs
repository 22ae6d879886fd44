using System.Collections.Generic;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// An executable combo of dice with a size, a face type, a modifier and a full-combo flag.
	/// </summary>
	public interface ICombo : IExecutable
	{
		int Size { get; }

		List<IDiceView> Dice { get; }

		FaceType ComboType { get; }

		float Mod { get; }

		bool FullCombo { get; }
	}
}
