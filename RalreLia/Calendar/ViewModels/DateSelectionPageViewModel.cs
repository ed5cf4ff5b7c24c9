/*
 * Holds the date the user picks and a button label, and offers a command that asks the navigation
 * service to switch to the calendar tab. Each property setter goes through SetProperty, which the
 * base type provides for bound views.
 */
using Prism.Navigation;
using System;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Calendar.ViewModels
{
    public class DateSelectionPageViewModel : ViewModelBase
    {
        private DateTime _selectedDate;

        public DateTime SelectedDate
        {
            get => _selectedDate;
            set => SetProperty(ref _selectedDate, value);
        }

        private string _buttonText;

        public string ButtonText
        {
            set => SetProperty(ref _buttonText, value);
        }

        public string AcceptButtonText => "Accept";

        private Xamarin.CommunityToolkit.ObjectModel.AsyncCommand _submitCommand;

        public Xamarin.CommunityToolkit.ObjectModel.AsyncCommand SubmitCommand
        {
            set => SetProperty(ref _submitCommand, value);
        }

        public DateSelectionPageViewModel()
        {
            // AsyncCommand wraps the async lambda so the bound button can await the tab switch.
            SubmitCommand = new AsyncCommand(async () =>
            {
                // The path is relative to the current page.
                await NavigationService.SelectTabAsync("../CalendarPage");
            });
        }

        public DateSelectionPageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }
    }
}
