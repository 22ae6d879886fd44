using strange.extensions.command.impl;

namespace Belvalio
{
	/// <summary>
	/// Opens the dialog that the dialog binder gives for D, with the options; onShow lets a
	/// command hand the dialog its data before it opens.
	/// </summary>
	public class DialogCommand<D> : Command
	{
		protected readonly DialogOptions options;
		protected D dialog;

		[Inject]
		public DialogBinder DialogBinder { get; set; }

		public DialogCommand(DialogOptions options)
		{
			this.options = options;
		}

		public override void Execute()
		{
			dialog = DialogBinder.Get<D>();
			var view = (IDialog)dialog;
			view.Options = options;
			onShow(dialog);
			view.Open();
		}

		protected virtual void onShow(D dialog)
		{
		}
	}

	public class DialogCommand<D, P1, P2> : DialogCommand<D>
	{
		protected readonly P1 payload;
		protected readonly P2 payloadTwo;

		public DialogCommand(DialogOptions options, P1 payload, P2 payloadTwo) : base(options)
		{
			this.payload = payload;
			this.payloadTwo = payloadTwo;
		}
	}
}
