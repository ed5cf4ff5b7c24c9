/*
 * Popup page whose code-behind loads compiled XAML and passes each calendar month-cell load event
 * to its view model.
 */
using RalreLia.SendMoney.ViewModels;
using Rg.Plugins.Popup.Pages;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Forms.Xaml;

namespace RalreLia.SendMoney.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneySendOnDateSelectionPage : PopupPage
    {
        public SendMoneySendOnDateSelectionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindingContext must already be this view model before cells load, or the cast fails.
        /// </summary>
        private void calendar_OnMonthCellLoaded(object sender, MonthCellLoadedEventArgs e)
        {
            ((SendMoneySendOnDateSelectionPageViewModel)BindingContext).MonthCellLoaded(e);
        }
    }
}
