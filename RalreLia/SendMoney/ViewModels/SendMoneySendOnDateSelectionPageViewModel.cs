/*
 * Keeps a date chosen on a calendar page, and when the submit command runs it closes the modal
 * page and passes that date back to the previous page under the "SendOnDate" navigation key. The
 * date only comes in through the write-only SelectedDate setter, so the setter must run before
 * submit for a real date to be sent.
 */
using Prism.Navigation;
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using RalreLia.ViewModels;

namespace RalreLia.SendMoney.ViewModels
{
    public class SendMoneySendOnDateSelectionPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds default(DateTime), which is DateTime.MinValue, until SelectedDate is set; that is
        /// the value sent back if submit runs first.
        /// </summary>
        private DateTime _selectedDate;
        private readonly AsyncCommand _SubmitCommand;

        public DateTime SelectedDate
        {
            set
            {
                _selectedDate = value;
            }
        }

        public string CalendarDate { get; }

        public string AcceptButtonText { get; }

        public AsyncCommand SubmitCommand { get; }

        public SendMoneySendOnDateSelectionPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Calendar";

            SubmitCommand = new AsyncCommand(async () =>
            {
                try
                {
                    IsBusy = true;

                    await Task.Delay(10);

                    // The previous page reads the chosen date from its navigation parameters under
                    // the "SendOnDate" key.
                    var result = await this._NavigationService.GoBackAsync(useModalNavigation: true, animated: true,
                                    parameters: new NavigationParameters
                                    {
                                        { "SendOnDate", _selectedDate }
                                    });
                }
                catch (Exception ex)
                {
                    // On failure the busy flag is cleared before the error is reported through
                    // App.ShowError.
                    IsBusy = false;
                    App.ShowError(ex);
                }
            });
        }
    }
}
