using fertilizer.sync;
using fertilizer.unity;

namespace Belvalio
{
	/// <summary>
	/// The dialog that ends a level.
	/// </summary>
	public class LevelEndDialog : Dialog
	{
	}

	public interface IEndlessLevelWinDialog : IDialog
	{
	}

	public interface IEndlessLevelFailDialog : IDialog
	{
	}

	/// <summary>
	/// Mediates a level's end dialog: its default close leaves the level for the meta screen,
	/// saying whether the level was won; ToNextLevel plays the next level instead.
	/// </summary>
	public abstract class LevelEndDialogMediator<D> : DialogMediator<D> where D : LevelEndDialog
	{
		public const string LoadingScene = "LoadingScreen";

		[Inject] public ISyncable<Player> Player { get; set; }
		[Inject] public IGameRecorder GameRecorder { get; set; }
		[Inject] public IMetaRecorder MetaRecorder { get; set; }
		[Inject] public IUnityLevelLoader LevelLoader { get; set; }

		protected abstract bool Win { get; }

		/// <summary>
		/// Saves when asked, then closes, which leaves the level.
		/// </summary>
		protected void exit(bool save)
		{
			if (save)
			{
				Player.SaveNow();
			}
			close();
		}

		protected override void doClose()
		{
			base.doClose();
			if (DefaultCloseSequence)
			{
				MetaRecorder.ResultOfLastLevel = Win ? LevelResult.Won : LevelResult.Lost;
				LevelLoader.Load(AppResumeController.FirstScene, false);
			}
		}

		/// <summary>
		/// Selects the level with this level's parameters and loads it through the loading screen.
		/// </summary>
		protected void ToNextLevel(LevelMeta level)
		{
			MetaRecorder.SelectLevel(level, MetaRecorder.LevelParameters);
			LevelLoader.Load(LoadingScene, false);
		}
	}
}
