/*
 * Hosts the page for adding or editing a phone. It fills the title and entries from the view model
 * each time the binding context changes, and passes radio-button state changes on to that view
 * model.
 */
using RalreLia.Helpers;
using RalreLia.Helpers.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyncCheckbox = Syncfusion.XForms.Buttons.SfCheckBox;
using SyncRadioButton = Syncfusion.XForms.Buttons.SfRadioButton;

namespace RalreLia.Authentication.ContactInformation.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddEditPhonePage : ContentPage
    {
        public AddEditPhonePage()
        {
            InitializeComponent();
            // BindingContext must be an AddEditPhonePageViewModel whenever it changes; otherwise
            // viewModel is null and the first member access throws. The title and entry values are
            // assigned once per change here, not bound.
            BindingContextChanged += (s, e) =>
            {
                var viewModel = (BindingContext as ViewModels.AddEditPhonePageViewModel);
                Title = viewModel.Title;
                PhoneEntry.TitleText = viewModel.Phone;
                PhoneEntry.TextChangedCommand = viewModel.PhoneEditCommand;
                PhoneEntry.ErrorMessageText = viewModel.PhoneError;

                NicknameEntry.TitleText = viewModel.Nickname;
                NicknameEntry.TextChangedCommand = viewModel.NicknameEditCommand;

                // These four sections receive the view model explicitly as their own
                // BindingContext.
                LineTypeStackLayout.BindingContext = viewModel;
                UsageTypeStackLayout.BindingContext = viewModel;
                AllowAlertsStackLayout.BindingContext = viewModel;
                PrimaryPhoneFrame.BindingContext = viewModel;
            };
        }

        #region Event Handlers
        /// <summary>
        /// Both handlers pass only the new state to the view model and rely on the same view model
        /// cast.
        /// </summary>
        public void RadioButton_LineType_StateChanged(object sender, Syncfusion.XForms.Buttons.StateChangedEventArgs e)
        {
            (BindingContext as ViewModels.AddEditPhonePageViewModel).LineType_StateChanged(e.NewValue);
        }

        public void RadioButton_UsageType_StateChanged(object sender, Syncfusion.XForms.Buttons.StateChangedEventArgs e)
        {
            (BindingContext as ViewModels.AddEditPhonePageViewModel).UsageType_StateChanged(e.NewValue);
        }
        #endregion
    }
}
