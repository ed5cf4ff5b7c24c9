/*
 * A page whose Exited event releases the shared SS.ExitCurrentTask slot before notifying
 * listeners.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Helpers;
using RalreLia.Services;
using Bank.Online;
using RalreLia.Controls;
using static RalreLia.Constants;
using RalreLia.Exceptions;
using Newtonsoft.Json;

namespace RalreLia.DebitCards.Views
{
    public partial class DebitCardEnrollNewUserPage : ContentPage
    {
		public event DebitCardEnrollNewUserDelegate Exited;
		protected virtual void OnExited(DebitCardEnrollNewUserEventArgs e)
		{
			// The slot is cleared only when it still points at this page, so a different task
			// registered there is left alone.
			bool Clear = (SS.ExitCurrentTask == this);
			if (Clear)
				SS.ExitCurrentTask = null;

			var handler = Exited;
			if (handler != null)
				handler(this, e);
		}

		public DebitCardEnrollNewUserPage()
		{
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}
    }
}
