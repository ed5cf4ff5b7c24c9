/*
 * Dialog page for turning biometric sign-on on. Whenever the dialog control's text changes, the
 * new text is copied into the title label, and the Activated event fires through OnActivated.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Authentication.Offers;
using RalreLia.Controls;
namespace RalreLia.BioMetrics
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class EnableBiometricDialogPage : SytadorDialogPage
    {
        public event ActivateBioMetricsDelegate Activated;

        public virtual void OnActivated(ActivateBioMetricsEventArgs e) {
            Activated?.Invoke(this, e);
        }

        public EnableBiometricDialogPage ()
		{
			InitializeComponent ();
            ControlDialog.TextChanged += (senderx, argx) => { titleLabel.Text = ControlDialog.Text; };

            this.HasSystemPadding = false;
        }
	}
}
