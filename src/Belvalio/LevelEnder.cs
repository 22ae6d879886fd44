/*
 * Ends a level by setting End and Victory, running the matching analytics hook and dispatching the
 * win or fail signal. Subclasses can override EndLevel and the two analytics hooks, which do
 * nothing here.
 */
using fertilizer.analytics;
using fertilizer.network;
using fertilizer.sync;

namespace Belvalio
{
	public interface IEndlessLevelEnder : ILevelEnder
	{
	}

	/// <summary>
	/// Ends a level: it records the end and opens the win or fail dialog through their signals.
	/// </summary>
	public class LevelEnder : ILevelEnder
	{
		protected readonly IEpisodeList episodeList;
		protected readonly ISyncable<Player> player;
		protected readonly IGameRecorder gameRecorder;
		protected readonly IMetaRecorder metaRecorder;
		protected readonly IGridController gridController;
		protected readonly IHealthBar healthBar;
		protected readonly LevelWinSignal levelWin;
		protected readonly LevelFailSignal levelFail;
		protected readonly IAnalytics analytics;
		protected readonly IServerTime time;

		public LevelEnder(IEpisodeList episodeList, ISyncable<Player> player, IGameRecorder gameRecorder, IMetaRecorder metaRecorder, IGridController gridController, IHealthBar healthBar, LevelWinSignal levelWin, LevelFailSignal levelFail, IAnalytics analytics, IServerTime time)
		{
			this.episodeList = episodeList;
			this.player = player;
			this.gameRecorder = gameRecorder;
			this.metaRecorder = metaRecorder;
			this.gridController = gridController;
			this.healthBar = healthBar;
			this.levelWin = levelWin;
			this.levelFail = levelFail;
			this.analytics = analytics;
			this.time = time;
		}

		public bool End { get; protected set; }
		public bool Victory { get; protected set; }
		/// <summary>
		/// False until a level has ended, then true only for a loss.
		/// </summary>
		public bool Failure { get { return End && !Victory; } }
		public bool SupportRevive { get { return false; } }
		public bool ForceEnded { get; private set; }

		public virtual void EndLevel(bool win)
		{
			DispatchDialogSignal(win);
		}

		public void ForceEnd(bool win)
		{
			// Set before EndLevel, so an override of it can tell a forced end.
			ForceEnded = true;
			EndLevel(win);
		}

		/// <summary>
		/// Marks the end and opens the win or the fail dialog.
		/// </summary>
		protected void DispatchDialogSignal(bool win)
		{
			// Both are set before any signal goes out, so listeners read the final result.
			End = true;
			Victory = win;
			if (win)
			{
				// A first completion means the level's global index has reached the player's total
				// progress: index 12 with progress 12 is true, and index 5 with progress 12 is
				// false.
				WinAnalytics(metaRecorder.SelectedLevel.LevelMeta.GlobalIndex >= player.Data.Progression.TotalProgress);
				levelWin.Dispatch();
			}
			else
			{
				FailureAnalytics();
				levelFail.Dispatch();
			}
		}

		protected virtual void FailureAnalytics()
		{
		}

		protected virtual void WinAnalytics(bool completedFirstTime)
		{
		}
	}
}
