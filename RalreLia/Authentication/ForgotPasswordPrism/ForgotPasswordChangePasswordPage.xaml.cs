/*
 * Code-behind for the change-password step of password recovery. It loads the XAML and binds the
 * page to a new view model.
 */
using Prism.AppModel;
using Prism.Common;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Behaviors;
using Prism.Logging;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Authentication.ForgotPasswordPrism;

namespace RalreLia.Authentication.ForgotPasswordPrism
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordChangePasswordPage : ContentPage
    {
		public ForgotPasswordChangePasswordPage ()
		{
			InitializeComponent ();

			// The view model gets this page's Navigation and the XAML BusyOverlay. It can then
			// move between pages and show a busy state without holding a reference to the page.
			BindingContext = new ForgotPasswordChangePasswordPageViewModel()
            {
                Navigation = this.Navigation,
                BusyOverlay = this.BusyOverlay
            };

		}
	}
}
