/*
 * Popup page that lets the user pick a date and report it through the Accepted event. The
 * constructor loads the XAML, seeds the view model's SelectedDate, sets the calendar's minimum
 * date, turns the calendar to the selected month and labels the accept button. When the bill-pay
 * blackout client setting is on, a month-cell handler disables the restricted dates, and CloseUp
 * detaches that handler again. Pressing accept raises Accepted with the view model's current
 * SelectedDate.
 */
using System;
using System.Globalization;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Core.Consumer.Calendar;

using Rg.Plugins.Popup.Pages;

using RalreLia.Calendar.ViewModels;
using RalreLia.Helpers;

namespace RalreLia.Calendar.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateSelectionPage : PopupPage {
        public event DateSelectionPageDelegate Accepted;

        public DateSelectionPage(DateTime initialDate,
                                 DateTime minDate,
                                 string buttonLabel,
                                 ICalendar blackoutCalendar=null) {
            this.InitializeComponent();
            ((DateSelectionPageViewModel)this.BindingContext).SelectedDate = initialDate;
            calendar.MinDate = minDate;
            ((DateSelectionPageViewModel)this.BindingContext).ChangeMonthCommand.Execute(((DateSelectionPageViewModel)this.BindingContext).SelectedDate);
            acceptLbl.Text = buttonLabel;
            SetBlackoutDate();
            acceptBtn.Clicked += OnButtonClicked;
        }

        private void SetBlackoutDate() {
            //Temporary to display Blackout dates.
            if(Settings.ClientSettings.BillPayBlackoutCalendar){
                calendar.MonthCellLoaded+=calendar_OnMonthCellLoaded;
                }
        }

        protected virtual void OnAccepted(DateSelectionPageEventArgs e) {
            Accepted?.Invoke(this, e);
        }

        private void OnButtonClicked(object sender, EventArgs args) {
            OnAccepted(new DateSelectionPageEventArgs { Date = ((DateSelectionPageViewModel)this.BindingContext).SelectedDate });
        }
        public void CloseUp()
        {
            //Temporary to display Blackout dates.
            if(Settings.ClientSettings.BillPayBlackoutCalendar){
                calendar.MonthCellLoaded-=calendar_OnMonthCellLoaded;
            }
        }

        private void calendar_OnMonthCellLoaded(object sender, Syncfusion.SfCalendar.XForms.MonthCellLoadedEventArgs e)
        {
            // A null list disables nothing. e.Date.Date drops the time part before the lookup, so
            // 5 March at 14:30 matches an entry for 5 March at midnight.
            if (BankingManager.RestrictedDateList != null){
                if(BankingManager.RestrictedDateList.Contains(e.Date.Date)){
                    e.IsDisabled = true;
                }
            }
        }
    }
}
