
/*
 * Shows the background dimming view when the signal carries true; on false it hides the view only
 * if the dialog stack reports no dialog open.
 */
namespace Belvalio
{
    public class BackgroundDimmingMediator : ViewMediator<BackgroundDimming>
	{
        [Inject]
        public BackgroundDimmingSignal BackgroundDimmingSignal { get; set; }
        [Inject]
        public IDialogStack DialogStack { get; set; }

        public override void OnRegister()
        {
            BackgroundDimmingSignal.AddListener(onSignal);
        }

        private void onSignal(bool flag)
        {
            
            // A false signal is ignored while any dialog is still open, so the dimming stays
            // behind it.
            if (flag)
            {
                View.Show();
            }
            else if (!flag && !DialogStack.IsAnyDialogOpen())
            {
                View.Hide();
            }
        }
    }
}
