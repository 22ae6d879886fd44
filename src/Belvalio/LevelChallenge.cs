using System;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// A level's challenge, an asset: whether the level's tutorials run and the view that shows
	/// the challenge in the level.
	/// </summary>
	public class LevelChallenge : ScriptableObject, ILevelChallenge
	{
		[SerializeField] private bool tutorialsEnabled;
		[SerializeField] private InGameChallengeHandle inGameView;

		public bool TutorialsEnabled { get { return tutorialsEnabled; } }
		public InGameChallengeHandle InGameView { get { return inGameView; } }
	}

	/// <summary>
	/// Handle of the prefab of a challenge's view in the level.
	/// </summary>
	[Serializable]
	public class InGameChallengeHandle : PrefabHandle
	{
	}
}
