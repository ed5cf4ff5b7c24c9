/*
 * Dialog page laid out in compiled XAML, with a close handler that dismisses it through the base
 * dialog page's Close method.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalreLia.CustomRenderers.Labels;
using RalreLia.Services;
using Bank.Online;
using RalreLia.Helpers;
using RalreLia.Exceptions;
using RalreLia.Controls;

namespace RalreLia.DebitCards.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DebitCardTermsAndConditionChangedPage : SytadorDialogPage
	{
		public DebitCardTermsAndConditionChangedPage ()
		{
			// Loads the compiled XAML, so named elements exist only after this call.
			InitializeComponent();
        }

		private void Close_Clicked(object a, EventArgs c) => Close();
		private void Footer_ClickedUrl(object sender, UrlClickEventArgs e)
        {
        }
    }
}
