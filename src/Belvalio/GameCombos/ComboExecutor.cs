using System.Collections;

namespace Belvalio.GameCombos
{
	/// <summary>
	/// Runs one kind of combo: it shows the combo's message on the phase's text, then does the
	/// combo's work.
	/// </summary>
	public abstract class ComboExecutor : IComboExecutor
	{
		private readonly AnimatedTextSignal animatedTextSignal;
		protected readonly ILang lang;
		protected IComboPhase comboPhase;
		protected ICombo combo;

		protected ComboExecutor(AnimatedTextSignal animatedTextSignal, ILang lang)
		{
			this.animatedTextSignal = animatedTextSignal;
			this.lang = lang;
		}

		public IExecutable Executable
		{
			get { return combo; }
			set { combo = (ICombo)value; }
		}

		public bool CanCombo
		{
			get { return true; }
		}

		protected abstract string Message { get; }

		protected abstract IEnumerator doExecute(IComboPhase comboPhase);

		public IEnumerator Execute(IComboPhase comboPhase, ICombo combo, IAnimatedText text)
		{
			this.comboPhase = comboPhase;
			this.combo = combo;
			animatedTextSignal.Dispatch(text, Message);
			return doExecute(comboPhase);
		}
	}
}
