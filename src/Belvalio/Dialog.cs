/*
 * Drives one dialog through its states and keeps its look in step with its DialogColor. Each state
 * change is stored and then raised through OnStateChange, which is how a mediator learns of it.
 * Open goes through Opening to Open once the mediator's preparation promise and Show have both
 * resolved, and Close goes through Closing to Closed before OnClose fires and the returned promise
 * resolves. Show and Hide only toggle the CanvasGroup's alpha and interactivity, and they change
 * state only when called for the dialog stack.
 */
using fertilizer.promise;
using fertilizer.unity;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// A dialog view. Open asks its mediator to prepare it, then shows it; Close hides it,
	/// deactivates it and raises OnClose. Under another dialog it is hidden, not closed.
	/// </summary>
	public class Dialog : UnityComponent, IDialog
	{
		[SerializeField] private DialogBase dialogBase;
		[SerializeField] private Button closeDialogButton;
		[SerializeField] private DialogColor colors;
		[SerializeField] private BackgroundDimming backgroundDimming;
		[SerializeField] private Sprite dialogButtonIcon;
		[SerializeField] private bool showResources;
		[SerializeField] private bool destroyOnClose;
		[SerializeField] private int layer;

		private readonly UnityEvent onOpen = new UnityEvent();
		private readonly UnityEvent onClose = new UnityEvent();
		private DialogState state = DialogState.Closed;

		public event DialogStateChange OnStateChange;

		/// <summary>
		/// The mediator that prepares the dialog before it shows.
		/// </summary>
		public IDialogMediator Mediator { get; set; }

		public DialogOptions Options { get; set; }

		/// <summary>
		/// How the dialog was last closed.
		/// </summary>
		public string CloseAction { get; private set; }

		public DialogBase DialogBase { get { return dialogBase; } }
		public DialogState State { get { return state; } }
		public bool ShowResources { get { return showResources; } }
		public Sprite DialogButtonIcon { get { return dialogButtonIcon; } }
		public bool DestroyOnClose { get { return destroyOnClose; } }
		public int Layer { get { return layer; } }
		public Canvas Canvas { get { return GetComponent<Canvas>(); } }
		public CanvasGroup CanvasGroup { get { return GetComponent<CanvasGroup>(); } }
		public UnityEvent OnOpen { get { return onOpen; } }
		public UnityEvent OnClose { get { return onClose; } }
		public IBackgroundDimming BackgroundDimming { get { return backgroundDimming; } }
		public Button CloseDialogButton { get { return closeDialogButton; } }
		public Button BottomButton { get { return dialogBase.BottomButton; } }

		/// <summary>
		/// Hidden counts as open, because a dialog waiting under another one has not been closed.
		/// </summary>
		public bool IsOpen
		{
			get { return state != DialogState.Closed && state != DialogState.Closing; }
		}

		public string Title
		{
			get { return dialogBase.TitleText.text; }
			set { dialogBase.TitleText.text = value; }
		}

		/// <summary>
		/// The dialog's frame and what it holds.
		/// </summary>
		public Transform Content
		{
			get { return dialogBase.transform; }
		}

		public Color TitleColor
		{
			get { return dialogBase.TitleText.color; }
			set { dialogBase.TitleText.color = value; }
		}

		public string BottomButtonText
		{
			get { return dialogBase.BottomButtonText.text; }
			set { dialogBase.BottomButtonText.text = value; }
		}

		public DialogColor Colors
		{
			get { return colors; }
			set
			{
				colors = value;
				UpdateColors();
			}
		}

		/// <summary>
		/// Paints the frame, the fill and the title banner in the dialog's colours.
		/// </summary>
		public virtual void UpdateColors()
		{
			if (colors == null || dialogBase == null)
			{
				return;
			}
			paint(dialogBase.Frame, colors.FrameColor);
			paint(dialogBase.Banner, colors.TitleBannerColor);
			// Without a separate fill colour the fill takes the frame colour, so the two read as
			// one surface.
			paint(dialogBase.Fill, colors.UseSeparateFillColor ? colors.FillColor : colors.FrameColor);
		}

		private static void paint(Image image, Color color)
		{
			if (image != null)
			{
				image.color = color;
			}
		}

		public void Open()
		{
			// The object is activated before the state changes, so listeners of Opening see an
			// active dialog; with no mediator the preparation step resolves at once.
			gameObject.SetActive(true);
			setState(DialogState.Opening);
			var prepared = Mediator != null ? Mediator.OnPreOpen(false) : PromiseUtil.Success();
			prepared.Then(() => Show(false).Then(() =>
			{
				setState(DialogState.Open);
				onOpen.Invoke();
			}));
		}

		public IPromise Show(bool fromStack)
		{
			var group = CanvasGroup;
			if (group != null)
			{
				group.alpha = 1;
				group.interactable = true;
			}
			// Only the stack's re-show sets Open here; Open passes false and sets the state itself
			// after this promise resolves.
			if (fromStack)
			{
				setState(DialogState.Open);
			}
			return PromiseUtil.Success();
		}

		public IPromise Hide(bool toStack)
		{
			var group = CanvasGroup;
			if (group != null)
			{
				group.alpha = 0;
				group.interactable = false;
			}
			if (toStack)
			{
				setState(DialogState.Hidden);
			}
			return PromiseUtil.Success();
		}

		public IPromise Close(string action)
		{
			var closed = new Promise();
			CloseAction = action;
			// CloseAction is set before Closing is raised, so listeners can read how the dialog is
			// being closed.
			setState(DialogState.Closing);
			Hide(false).Then(() =>
			{
				setState(DialogState.Closed);
				gameObject.SetActive(false);
				onClose.Invoke();
				if (destroyOnClose)
				{
					// Unity carries out Destroy at the end of the frame, so the lines below still
					// run on a live object.
					Destroy(gameObject);
				}
				closed.Dispatch();
			});
			return closed;
		}

		public void CloseImmediately(string closeAction)
		{
			// The returned promise is dropped; closing still runs through the same sequence as
			// Close.
			Close(closeAction);
		}

		/// <summary>
		/// Puts the dialog's canvas above the others, or back to its own layer.
		/// </summary>
		public void SetLayer(bool top)
		{
			var canvas = Canvas;
			if (canvas != null)
			{
				canvas.overrideSorting = true;
				// 32767 is the highest order a canvas accepts, so the dialog draws above every
				// canvas at a lower order; otherwise it returns to its inspector layer.
				canvas.sortingOrder = top ? short.MaxValue : layer;
			}
		}

		private void setState(DialogState next)
		{
			state = next;
			if (OnStateChange != null)
			{
				OnStateChange(this, next);
			}
		}
	}
}
