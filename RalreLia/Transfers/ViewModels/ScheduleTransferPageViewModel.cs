/*
 * Page view model that hands the navigation service to ViewModelBase and takes no action when the
 * page is navigated to.
 */
using RalreLia.ViewModels;
using RalreLia.Transfers;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Views;
using Prism.Navigation;

namespace RalreLia.Transfers.ViewModels
{
	public class ScheduleTransferPageViewModel : ViewModelBase
	{
		public ScheduleTransferPageViewModel(INavigationService navigationService) : base(navigationService)
		{
			
		}
		public override void OnNavigatedTo(INavigationParameters parameters)
		{
		}
	}
}
