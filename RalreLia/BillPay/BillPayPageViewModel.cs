/*
 * View model for the bill pay page that only passes navigation to ViewModelBase.
 */
using Prism.Navigation;
using RalreLia.ViewModels;

namespace RalreLia.BillPay
{
	public class BillPayPageViewModel : ViewModelBase
	{
		public BillPayPageViewModel(INavigationService navigationService) : base(navigationService)
		{
		}
	}
}
