using fertilizer.sync;
using strange.extensions.command.impl;

namespace Belvalio
{
	/// <summary>
	/// Runs when the level scene is ready: it records that the player has entered the level.
	/// </summary>
	public class LevelSceneStartCommand : Command
	{
		[Inject] public IMetaRecorder MetaRecorder { get; set; }
		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public IGameRecorder GameRecorder { get; set; }

		public override void Execute()
		{
			MetaRecorder.EnteringLevel = false;
		}
	}
}
