/*
 * Backs a page for adding or editing one email address, holding bindable state for the address,
 * nickname, validation error, delete button style and a three-state checkbox. When the page is
 * navigated to, OnNavigatedTo reads the checkbox state, modified flag, email count and existing
 * address from the navigation parameters. SetEmailEditState then uses the count and address to
 * choose editability, the cannot-delete message and the delete button style, and the address and
 * nickname are copied into the text properties. Cancel and save are async commands built once in
 * the constructor.
 */
using Core.Contacts.vNext;
using Newtonsoft.Json;
using Prism.Navigation;
using System;
using RalreLia.Authentication.ContactInformation.Models;
using RalreLia.Helpers;
using RalreLia.Styles;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    public partial class AddEditEmailPageViewModel : ViewModelBase
    {
        #region ICommands

        /// <summary>
        /// Assignable through the write-only AcceptTapCommand property, which raises change
        /// notification via SetProperty.
        /// </summary>
        private AsyncCommand acceptTapCommand;
        private AsyncCommand deleteEmailCommand;
        /// <summary>
        /// Cancel and save are fixed at construction, so their properties expose only getters.
        /// </summary>
        private readonly AsyncCommand cancelCommand;
        private readonly AsyncCommand saveEmailCommand;

        #endregion

        #region Properties

        private string eMailAddressText;

        public AsyncCommand AcceptTapCommand
        {
            set
            {
                SetProperty(ref acceptTapCommand, value);
            }
        }

        public AsyncCommand DeleteEmailCommand
        {
            get => deleteEmailCommand;
            set
            {
                SetProperty(ref deleteEmailCommand, value);
            }
        }

        public AsyncCommand CancelCommand => cancelCommand;

        public AsyncCommand SaveEmailCommand => saveEmailCommand;

        public string EMailAddressText
        {
            get => eMailAddressText;
            set
            {
                SetProperty(ref eMailAddressText, value);
            }
        }

        private string eMailNickNameText;
        public string EMailNickNameText
        {
            get => eMailNickNameText;
            set
            {
                SetProperty(ref eMailNickNameText, value);
            }
        }

        private bool isEmailInValid;
        public bool IsEmailInValid
        {
            get => isEmailInValid;
            set
            {
                SetProperty(ref isEmailInValid, value);
            }
        }

        private string emailErrorText;
        public string EmailErrorText
        {
            get => emailErrorText;
            set
            {
                SetProperty(ref emailErrorText, value);
            }
        }

        private Style deleteEmailButtonStyle;
        public Style DeleteEmailButtonStyle
        {
            get => deleteEmailButtonStyle;
            set
            {
                SetProperty(ref deleteEmailButtonStyle, value);
            }
        }


        private bool isEmailEditable;

        public bool IsEmailEditable
        {
            get => isEmailEditable;
            set
            {
                SetProperty(ref isEmailEditable, value);
            }
        }

        private bool isCannotDeleteEmailMessageVisible;

        public bool IsCannotDeleteEmailMessageVisible
        {
            get => isCannotDeleteEmailMessageVisible;
            set
            {
                SetProperty(ref isCannotDeleteEmailMessageVisible, value);
            }
        }

        private readonly RalreLia.Helpers.EMailValidationHelper _eMailValidationHelper;

        private readonly ContactInfoClient client;

        #region Check Box Properties

        /// <summary>
        /// Three states: null shows the grey checkbox, false the empty one, true the checked one.
        /// </summary>
        public Nullable<bool> checkBoxState;

        /// <summary>
        /// Public field written in OnNavigatedTo from the "IsModified" navigation parameter.
        /// </summary>
        public bool IsModified;

        /// <summary>
        /// Maps the nullable state to an image name, for example null gives "CheckboxGrey.png" and
        /// false gives "CheckBoxRes.png".
        /// </summary>
        public string CheckBoxImageState => checkBoxState.HasValue ? (checkBoxState == false ? "CheckBoxRes.png" : "CheckBoxChecked.png") : "CheckboxGrey.png";

        private bool isCheckboxEmpty;
        public bool IsCheckboxEmpty
        {
            get => isCheckboxEmpty;
            set
            {
                SetProperty(ref isCheckboxEmpty, value);
            }
        }

        private bool isCheckboxGreen;
        public bool IsCheckboxGreen
        {
            get => isCheckboxGreen;
            set
            {
                SetProperty(ref isCheckboxGreen, value);
            }
        }

        private bool isCheckboxGrey;
        public bool IsCheckboxGrey
        {
            get => isCheckboxGrey;
            set
            {
                SetProperty(ref isCheckboxGrey, value);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The address received under the "response" parameter; its value and nickname seed the
        /// text properties.
        /// </summary>
        private IEmailAddress _CustomerEmailAddress;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEditEmailPageViewModel" /> class.
        /// </summary>
        /// <param name="navigationService">The navigation service.</param>
        public AddEditEmailPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            // The helper and client are created once per view model instance.
            _eMailValidationHelper = new EMailValidationHelper();
            client = new ContactInfoClient();

            // Cancel returns to the previous page; save runs ExecuteSaveEmailCommand.
            cancelCommand = new AsyncCommand(() => NavigateToPreviousPage());
            saveEmailCommand = new AsyncCommand(ExecuteSaveEmailCommand);
        }

        EmailResponse infoMessage;

        /// <summary>
        /// Called when Navigated to.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                #region Check Box 
                // SetProperty returns true only when the incoming value differs from the stored
                // one, so the image flags are refreshed only on a change. On a first visit with a
                // null state the field is already null, so the three flags stay false.
                if (SetProperty(ref checkBoxState, parameters.GetValue<bool?>("checkBoxState")))
                {
                    SetCheckBoxImage();
                }
                SetProperty(ref IsModified, parameters.GetValue<bool>("IsModified"));
                #endregion
                // The address is passed straight from the parameters here, before the second block
                // stores it in _CustomerEmailAddress.
                SetEmailEditState(parameters.GetValue<Models.EmailCount>("count"), parameters.GetValue<Core.Contacts.vNext.IEmailAddress>("response"));
            }
            catch (Exception ex)
            {
                // Failures are only written to debug output; the separate second block still tries
                // to load the address.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            try
            {
                // The text fields are filled only when the received address reference differs from
                // the one already held.
                if (SetProperty(ref _CustomerEmailAddress, parameters.GetValue<IEmailAddress>("response")))
                {

                    EMailAddressText = _CustomerEmailAddress.Value;

                    // A null nickname is replaced with an empty string on the received object
                    // itself before being shown.
                    if (_CustomerEmailAddress.NickName == null)
                    {
                        _CustomerEmailAddress.NickName = String.Empty;
                    }

                    EMailNickNameText = _CustomerEmailAddress.NickName;

                }
            }
            catch (Exception _ex)
            {
                System.Diagnostics.Debug.WriteLine(_ex.Message);
            }
        }

        /// <summary>
        /// Sets the state of the check box image.
        /// </summary>
       void SetCheckBoxImage()
        {
            // Exactly one of the three flags ends up true, matching the image chosen by
            // CheckBoxImageState.
            if (checkBoxState == null)
            {
                IsCheckboxGrey = true;
                IsCheckboxEmpty = false;
                IsCheckboxGreen = false;
            }
            else if (checkBoxState == false)
            {
                IsCheckboxGrey = false;
                IsCheckboxEmpty = true;
                IsCheckboxGreen = false;
            }
            else
            {
                IsCheckboxGrey = false;
                IsCheckboxEmpty = false;
                IsCheckboxGreen = true;
            }
        }

        /// <summary>
        /// Sets the state of the email edit.
        /// </summary>
        /// <param name="_numEmail">The number email.</param>
        /// <param name="_CustomerEmailAddress">The customer email address.</param>
        public void SetEmailEditState(Models.EmailCount _numEmail, IEmailAddress _CustomerEmailAddress)
        {
            // The _CustomerEmailAddress parameter hides the field of the same name, so the checks
            // below use the value passed in.
            if (_numEmail == EmailCount.One_Email)
            {
                DeleteEmailButtonStyle = (Style)Application.Current.Resources[StyleKeys.ButtonRedTransparentBackgroundStyle];

                // With one email and no address to edit, the field is locked and the cannot-delete
                // message is shown; editing an existing address keeps it editable.
                if (_CustomerEmailAddress == null)
                {
                    IsEmailEditable = false;
                    IsCannotDeleteEmailMessageVisible = true;
                }
                else
                {
                    IsEmailEditable = true;
                    IsCannotDeleteEmailMessageVisible = false;
                }
            }
            else if (_numEmail == EmailCount.Multiple_Email)
            {
                // With several emails the address stays editable and the message is hidden.
                DeleteEmailButtonStyle = (Style)Application.Current.Resources[StyleKeys.ButtonRedTransparentBackgroundStyle];
                IsEmailEditable = true;
                IsCannotDeleteEmailMessageVisible = false;
            }
            else if (_numEmail == EmailCount.No_Email)
            {
                // With no email the button takes the cancel style instead of the red delete style.
                // Any count not matched by these three branches leaves every property unchanged.
                DeleteEmailButtonStyle = (Style)Application.Current.Resources[StyleKeys.CancelEmailButtonStyle];
                IsEmailEditable = true;
                IsCannotDeleteEmailMessageVisible = false;
            }
        }

    }
}
