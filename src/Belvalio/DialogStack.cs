using System.Collections.Generic;

namespace Belvalio
{
	/// <summary>
	/// The open dialogs, newest on top. A dialog opening over another hides that one until it
	/// is on top again; the background dimming is asked for with each open and let go with each
	/// close.
	/// </summary>
	public class DialogStack : IDialogStack
	{
		private readonly List<IDialog> dialogs = new List<IDialog>();

		[Inject]
		public BackgroundDimmingSignal BackgroundDimming { get; set; }

		public int DialogCount
		{
			get { return dialogs.Count; }
		}

		public bool IsAnyDialogOpen()
		{
			return dialogs.Count > 0;
		}

		public IDialog Top
		{
			get { return dialogs.Count > 0 ? dialogs[dialogs.Count - 1] : null; }
		}

		public void DialogOpened(IDialog dialog)
		{
			if (dialogs.Contains(dialog))
			{
				return;
			}
			var below = Top;
			dialogs.Add(dialog);
			if (below != null)
			{
				below.Hide(true);
			}
			BackgroundDimming.Dispatch(true);
		}

		public void DialogClosed(IDialog dialog)
		{
			var wasTop = Top == dialog;
			if (!dialogs.Remove(dialog))
			{
				return;
			}
			if (wasTop && Top != null)
			{
				Top.Show(true);
			}
			BackgroundDimming.Dispatch(false);
		}

		public bool IsOpen(IDialog dialog)
		{
			return dialogs.Contains(dialog);
		}

		public bool IsOnlyOne(IDialog dialog)
		{
			return dialogs.Count == 1 && dialogs[0] == dialog;
		}

		public IDialog GetPreviousOf(IDialog dialog)
		{
			var index = dialogs.IndexOf(dialog);
			return index > 0 ? dialogs[index - 1] : null;
		}

		public void Clear(IDialog afterThis = null)
		{
			var index = afterThis != null ? dialogs.IndexOf(afterThis) : -1;
			dialogs.RemoveRange(index + 1, dialogs.Count - index - 1);
		}
	}
}
