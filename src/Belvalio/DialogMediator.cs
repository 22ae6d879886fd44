using System;
using fertilizer.promise;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// Mediates a dialog: prepares it in onPreOpen, reacts once it is open in onOpen, and closes
	/// it with the close button or close(). doClose, the default close sequence, takes the dialog
	/// off the stack and runs its options' onClose.
	/// </summary>
	public class DialogMediator<D> : ViewMediator<D>, IDialogMediator where D : Dialog
	{
		private DialogState lastState;
		private string closeAction = "Close";

		[Inject]
		public IDialogStack DialogStack { get; set; }

		protected CanvasGroup CanvasGroup
		{
			get { return View.CanvasGroup; }
		}

		/// <summary>
		/// When false, close() leaves the dialog's last steps to the subclass.
		/// </summary>
		protected virtual bool DefaultCloseSequence
		{
			get { return true; }
		}

		public override void OnRegister()
		{
			View.Mediator = this;
			View.OnStateChange += onStateChange;
			if (View.CloseDialogButton != null)
			{
				View.CloseDialogButton.onClick.AddListener(close);
			}
		}

		public override void OnRemove()
		{
			View.OnStateChange -= onStateChange;
		}

		public IPromise OnPreOpen(bool reshow)
		{
			if (!reshow)
			{
				onPreOpen();
			}
			return PromiseUtil.Success();
		}

		protected virtual void onPreOpen()
		{
		}

		protected virtual void onOpen()
		{
		}

		public void Close(string action)
		{
			closeAction = action;
			close();
		}

		protected void close()
		{
			close(null);
		}

		/// <summary>
		/// Closes the dialog, then runs onClosed in place of the default close sequence.
		/// </summary>
		protected virtual void close(Action onClosed)
		{
			var action = closeAction;
			closeAction = "Close";
			View.Close(action).Then(() =>
			{
				if (onClosed != null)
				{
					onClosed();
				}
				else if (DefaultCloseSequence)
				{
					doClose();
				}
			});
		}

		protected virtual void doClose()
		{
			DialogStack.DialogClosed(View);
			if (View.Options != null && View.Options.OnClose != null)
			{
				View.Options.OnClose();
			}
		}

		private void onStateChange(IDialog dialog, DialogState state)
		{
			var previous = lastState;
			lastState = state;
			if (state == DialogState.Opening)
			{
				DialogStack.DialogOpened(View);
			}
			else if (state == DialogState.Open && previous == DialogState.Opening)
			{
				onOpen();
			}
		}
	}
}
