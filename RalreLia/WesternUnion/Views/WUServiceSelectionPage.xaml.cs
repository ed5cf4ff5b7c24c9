/*
 * A modal page that turns a tapped list item into a ServiceType and reports it through
 * ServiceTypeSelected. The handler ignores null items and items that do not convert.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.Views
{
	public class WUServiceSelectionPage : ContentPage
	{

		public event ServiceTypeSelectedEventHandler ServiceTypeSelected;

		protected virtual void OnServiceTypeSelected(ServiceTypeSelectedEventArg e)
		{
			ServiceTypeSelected?.Invoke(this, e);
		}

		public WUServiceSelectionPage(string serviceType)
		{
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}


		#region == ItemEventHandlers ==
		private async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			var ee = e;
			var item = ee.Item;
			if (item == null)
			{
				return;
			}

            var serviceType = item.As<ServiceType>();
			if (serviceType == null)
			{
				return;
			}

			// The modal pop is awaited before the event is raised, so subscribers run only once
			// this page has been dismissed.
			await Navigation.PopModalAsync();


			// Raise event as the selection being reported.
			OnServiceTypeSelected(new ServiceTypeSelectedEventArg(serviceType, "ServiceType"));
		}
		#endregion
	}
}
