/*
 * Backs the page that shows and edits one customer phone number. On navigation it reads the phone,
 * country, message info and phone count from the parameters. It copies the number, nickname, usage
 * and line type into bindable properties, then styles the delete button and SMS icon according to
 * the phone's state. Check-box events from the view write back into the usage and line-type flags.
 * The save, cancel, delete and country-code commands are built once in the constructor.
 */
namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    #region using statement  

    
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using Core.Contacts.vNext;
    using Core.Models;
    using Core.Models.Enumeration;
    using Core.ProxyClients.Client;
    using Newtonsoft.Json;
    using Prism.Navigation;
    using Syncfusion.XForms.Expander;
    using RalreLia.Authentication.ContactInformation.Models;
    using RalreLia.Helpers;
    using RalreLia.ViewModels;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Forms;
    using PhoneNumberUsageType = Core.Contacts.vNext.ContactUsageType;
    using PhoneNumberType = Core.Contacts.vNext.PhoneLineType;
    
    #endregion  
    public partial class AddEditPhonePageViewModel : ViewModelBase
    {
        #region Private Fields  

        
        private AsyncCommand _MakePhonePrimaryCommand;
        private readonly AsyncCommand _SavePhoneCommand;
        private readonly AsyncCommand _CancelCommand;
        private AsyncCommand _DeletePhoneCommand;
        private readonly AsyncCommand _GetCountryCodesCommand;
        private SMSResponse infoMessage;
        /// <summary>
        /// Public and separate from _SelectedDialingCode; OnNavigatedTo assigns only the private
        /// field, so setting one does not change the other.
        /// </summary>
        public ICountryDialingCode SelectedDialingCode;
        private string _phoneNumberTextDigits;
        private string _PhoneNumberPlaceholderText;
        private string _PhoneNumberText;
        private string _PhoneNickNameText;
        private string _PhoneCountryDialingCodeText;
        private bool _MobileIsChecked;
        private bool _LandLineIsChecked;
        private bool _PersonalIsChecked;
        private bool _BusinessIsChecked;
        private bool _IsPhoneInValid;
        private string _PhoneErrorText;
        private ImageSource _CheckBoxImage;
        /// <summary>
        /// Read by SetCheckBoxImage and CheckBoxImageState; true selects the SMS-on icon.
        /// </summary>
        public Boolean checkBoxState;
        private Style _DeletePhoneButtonStyle;
        private bool _IsPhoneEditable;
        private bool _IsCannotDeletePhoneMessageVisible;
        private FormattedString _SMSDeleteTextFooter;
      
        private readonly PhoneValidationHelper _phoneValidationHelper;

       
        /// <summary>
        /// Phone being edited, taken from the "CustomerPhone" navigation parameter; OnNavigatedTo
        /// may overwrite its Unknown usage or line type on this same object.
        /// </summary>
        private IPhoneNumber _CustomerPhoneNumber;

       
        private ICountryDialingCode _SelectedDialingCode;

        
        /// <summary>
        /// Read in OnNavigatedTo to look up the dialing code after GetCountryCodesAsync has been
        /// awaited.
        /// </summary>
        private ICountryDialingCodeCollection data;

       
        private ContactInfoClient client;
        #endregion  
        
        public AsyncCommand MakePhonePrimaryCommand
        {
            get { return _MakePhonePrimaryCommand; }
            set { _MakePhonePrimaryCommand = value; }
        }

        public AsyncCommand SavePhoneCommand
        {
            get { return _SavePhoneCommand; }
        }

        public AsyncCommand CancelCommand 
        {
            get { return _CancelCommand;  }
        }

        /// <summary>
        /// Has a setter, unlike the save and cancel commands, so the constructor's delete command
        /// can be replaced after construction.
        /// </summary>
        public AsyncCommand DeletePhoneCommand
        {
            get { return _DeletePhoneCommand; }
            set
            {
                _DeletePhoneCommand = value;
            }
        }

        public AsyncCommand GetCountryCodesCommand
        {
            get { return _GetCountryCodesCommand;  }
        }

        private string _LineType;
        private string _UsageType;
        /// <summary>
        /// Unlike the properties built on RaisePropertyChanged, this one uses SetProperty for
        /// change notification.
        /// </summary>
        public string PhoneNumberTextDigits
        {
            get => _phoneNumberTextDigits;
            set => SetProperty(ref _phoneNumberTextDigits, value);
        }

        /// <summary>
        /// This setter and the similar ones below raise PropertyChanged on every assignment, even
        /// when the value does not change.
        /// </summary>
        public String PhoneNumberPlaceholderText
        {
            get { return _PhoneNumberPlaceholderText; }
            set
            {
                _PhoneNumberPlaceholderText = value;
                RaisePropertyChanged("PhoneNumberPlaceholderText");
            }
        }
        private string code;
        public string PhoneNumberText
        {
            get { return _PhoneNumberText; }
            set
            {
                _PhoneNumberText = value;
                RaisePropertyChanged("PhoneNumberText");
            }
        }

        public String PhoneNickNameText
        {
            get { return _PhoneNickNameText; }
            set
            {
                _PhoneNickNameText = value;
                RaisePropertyChanged("PhoneNickNameText");
            }
        }

        public String PhoneCountryDialingCodeText
        {
            get { return _PhoneCountryDialingCodeText; }
            set
            {
                _PhoneCountryDialingCodeText = value;
                RaisePropertyChanged("PhoneCountryDialingCodeText");
            }
        }

        public bool MobileIsChecked
        {
            get => _MobileIsChecked;
            set => SetProperty(ref _MobileIsChecked, value);
        }

        public bool LandLineIsChecked
        {
            get => _LandLineIsChecked;
            set => SetProperty(ref _LandLineIsChecked, value);
        }

        public bool PersonalIsChecked
        {
            get => _PersonalIsChecked;
            set => SetProperty(ref _PersonalIsChecked, value);
        }

        public bool BusinessIsChecked
        {
            get => _BusinessIsChecked;
            set => SetProperty(ref _BusinessIsChecked, value);
        }

        public bool IsPhoneInValid
        {
            get => _IsPhoneInValid;
            set => SetProperty(ref _IsPhoneInValid, value);
        }

        public String PhoneErrorText
        {
            get { return _PhoneErrorText; }
            set
            {
                _PhoneErrorText = value;
                RaisePropertyChanged("PhoneErrorText");
            }
        }

        /// <summary>
        /// On the first read after the field is null, the getter fills it through SetCheckBoxImage
        /// without raising PropertyChanged; only the setter notifies.
        /// </summary>
        public ImageSource CheckBoxImage
        {
            get 
            {
                if (_CheckBoxImage == null)
                    SetCheckBoxImage();
               return _CheckBoxImage; 
            }
            set 
            {
                _CheckBoxImage = value;
                RaisePropertyChanged("CheckBoxImage");
            }
        }

        /// <summary>
        /// Exposes the SMS flag as the text "True" or "False".
        /// </summary>
        public string CheckBoxImageState
        {
            get
            {
                return checkBoxState.ToString();
            }
        }

        public Style DeletePhoneButtonStyle
        {
            get { return _DeletePhoneButtonStyle; }
            set
            {
                _DeletePhoneButtonStyle = value;
                RaisePropertyChanged("DeletePhoneButtonStyle");
            }
        }

        public bool IsPhoneEditable
        {
            get { return _IsPhoneEditable; }
            set { _IsPhoneEditable = value; RaisePropertyChanged("IsPhoneEditable"); }
        }

        public bool IsCannotDeletePhoneMessageVisible
        {
            get { return _IsCannotDeletePhoneMessageVisible; }
            set { _IsCannotDeletePhoneMessageVisible = value; RaisePropertyChanged("IsCannotDeletePhoneMessageVisible"); }
        }

        public FormattedString SMSDeleteTextFooter
        {
            get { return _SMSDeleteTextFooter;  }
            set { _SMSDeleteTextFooter = value; RaisePropertyChanged("SMSDeleteTextFooter"); }
        }
        
        private bool bSMSEnabled;

        /// <summary>
        /// Reset to false on each navigation to the page.
        /// </summary>
        public bool IsModified;

        #region Constructor  

        
        /// <summary>
        /// With allowsMultipleExecutions false, each command reports that it cannot execute while
        /// it is running, so repeated taps are ignored until the first run finishes.
        /// </summary>
        public AddEditPhonePageViewModel(INavigationService navigationService) : base(navigationService)
        {
            _SavePhoneCommand = new AsyncCommand(SavePhoneAsync, allowsMultipleExecutions: false);
            _CancelCommand = new AsyncCommand(CancelAsync, allowsMultipleExecutions: false);
            _DeletePhoneCommand = new AsyncCommand(DeletePhoneAsync, allowsMultipleExecutions: false);
            _GetCountryCodesCommand = new AsyncCommand(GetCountryCodesAsync, allowsMultipleExecutions: false);
        }

        #endregion  

        #region  On navigated method  
       
        /// <summary>
        /// The method is async void, so the catch block is the only place its failures are handled;
        /// exceptions are recorded and not rethrown. When "CustomerPhone" is absent, no field or
        /// property is changed apart from IsModified.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                IsModified = false;

                if (parameters.GetValue<CustomerPhoneNumber>("CustomerPhone") != null)
                {
                    _CustomerPhoneNumber = parameters.GetValue<CustomerPhoneNumber>("CustomerPhone");

                    if (parameters.GetValue<eCountryDialingCode>("Country") != null)
                    {
                        var countryDialingCode = parameters.GetValue<eCountryDialingCode>("Country");

                        // The lookup below reads data, so it must run after this awaited call.
                        // FirstOrDefault leaves _SelectedDialingCode null when no entry matches
                        // the code.
                        await GetCountryCodesAsync();

                        _SelectedDialingCode = data.CountryDialingCodes.Where(p => p.DialingCode == countryDialingCode.Code).FirstOrDefault();
                        PhoneCountryDialingCodeText = countryDialingCode.Country;
                    }

                    PhoneNumberText = _CustomerPhoneNumber.Number;
                    PhoneNickNameText = _CustomerPhoneNumber.Name;
                    // Unknown usage is changed to Business on the phone object itself, not only in
                    // the check boxes, so later code sees Business.
                    if (_CustomerPhoneNumber.PhoneNumberUsage == PhoneNumberUsageType.Unknown)
                    {
                        _CustomerPhoneNumber.PhoneNumberUsage = PhoneNumberUsageType.Business;
                        PersonalIsChecked = false;
                        BusinessIsChecked = true;
                    }
                    else
                    {
                        if (_CustomerPhoneNumber.PhoneNumberUsage == PhoneNumberUsageType.Personal)
                        {
                            PersonalIsChecked = true;
                            BusinessIsChecked = false;
                        }
                        else
                        {
                            PersonalIsChecked = false;
                            BusinessIsChecked = true;
                        }
                    }
                    // Unknown line type is likewise written back as Mobile. Any type other than
                    // Mobile, Unknown included before that rewrite, ends up shown as landline.
                    if (_CustomerPhoneNumber.PhoneNumberType == PhoneNumberType.Unknown)
                    {
                        _CustomerPhoneNumber.PhoneNumberType = PhoneNumberType.Mobile;
                        MobileIsChecked = true;
                        LandLineIsChecked = false;
                    }
                    else
                    {
                        if (_CustomerPhoneNumber.PhoneNumberType == PhoneNumberType.Mobile)
                        {
                            MobileIsChecked = true;
                            LandLineIsChecked = false;
                        }
                        else
                        {
                            MobileIsChecked = false;
                            LandLineIsChecked = true;
                        }
                    }

                    HyperlinkStateChanged(_CustomerPhoneNumber.State, PhoneNumberText);

                    infoMessage = parameters.GetValue<SMSResponse>("MessageInfo");

                    // The cannot-delete message is updated only when bSMSEnabled is true; it is
                    // shown when the SMS dependency is not valid.
                    if(bSMSEnabled)
                       IsCannotDeletePhoneMessageVisible = !infoMessage.IsDependencyValid;
                   
                    SetPhoneEditState(parameters.GetValue<PhoneCount>("PhoneCount"), _CustomerPhoneNumber);

                    // The footer is rebuilt on every navigation, so spans from an earlier visit do
                    // not pile up.
                    SMSDeleteTextFooter = new FormattedString();
                    SMSDeleteTextFooter.Spans.Add(new Span
                    {
                        Text = "Phone number cannot be deleted because SMS alerts are active on this number. To delete the number, " +
                               "disable SMS service for this number on the SMS page first."
                    });
                }

               
            }
            catch(Exception ex){
                ExceptionHandler.CreateAndSendRecord(ex);
            }
        }
        #endregion  


        private async void HyperlinkTap_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The flags describe a deactivated phone for the SMS details page, which reads
                // them from the "MessageInfo" parameter.
                SMSResponse Message = new SMSResponse();

                Message.IsDependencyValid = true;
                Message.IsServiceFlagAlive = false;
                Message.IsServicebitActive = true;
                Message.IsPhoneBitActive = false;
                Message.MessageType = SMSResponse.MessageTypes.DeactivatedPhone;
              
                var navigationParams = new NavigationParameters();
                navigationParams.Add("MessageInfo", Message);

                var navResult = await NavigationService.NavigateAsync("SMSContactDetailsView", navigationParams);

                if (navResult.Success)
                {
                    // GoBackAsync is queued on the UI thread and not awaited, so this handler
                    // finishes before the back navigation does.
                    Device.BeginInvokeOnMainThread(() => NavigationService.GoBackAsync());

                }
                else
                {
                    // Both a failed navigation result and a thrown exception show the same
                    // Strings.decryptionfail message; only the exception is also recorded.
                    await (MessageResource.ShowMessage(Strings.decryptionfail, ""));
                }

                
            }
            catch (Exception ex)
            {
                await (MessageResource.ShowMessage(Strings.decryptionfail, ""));
                ExceptionHandler.CreateAndSendRecord(ex);
            }
        }

        /// <summary>
        /// Treats bState as the landline state whatever lineTypeText holds; MobileIsChecked is not
        /// changed here.
        /// </summary>
        public void LineType_StateChanged(string lineTypeText, bool bState)
        {
            _LineType = lineTypeText;
            LandLineIsChecked = bState;
        }

        public void UsageType_StateChanged(string usageTypeText, bool bState)
        {
            _UsageType = usageTypeText;
            // Only text equal to Strings.personalType updates the personal flag; any other text
            // updates the business flag. The other flag is left as it was.
            if (usageTypeText == Strings.personalType)
            {
                PersonalIsChecked = bState;
            }
            else
            {
                BusinessIsChecked = bState;
            }
        }

        /// <summary>
        /// Called lazily from the CheckBoxImage getter, so it writes the field directly without
        /// notification.
        /// </summary>
        private void SetCheckBoxImage()
        {
            if (checkBoxState)
            {
                _CheckBoxImage = ImageSource.FromFile("icon_smsOn.png");
            }
            else
            {
                _CheckBoxImage = ImageSource.FromFile("icon_smsOff.png");
            }

        }
       
        /// <summary>
        /// Active phones get the black delete style and the SMS-off icon, while pending phones get
        /// the white style and the SMS-on icon. Both of these mark the phone editable. Any other
        /// state gets the white style and the SMS-off icon and leaves IsPhoneEditable as it was.
        /// Each branch assigns CheckBoxImage through its setter, so the view is notified.
        /// </summary>
        public void SetPhoneEditState(PhoneCount _numPhone, IPhoneNumber _CustomerPhoneNumber)
        {
            if (_CustomerPhoneNumber.State == PhoneState.Active)
            {
                DeletePhoneButtonStyle = (Style)Xamarin.Forms.Application.Current.Resources["blackButtonStyle"];
                IsPhoneEditable = true;
                CheckBoxImage = ImageSource.FromFile("icon_smsOff.png"); 
            }
            else if (_CustomerPhoneNumber.State == PhoneState.Pending)
            {
                IsPhoneEditable = true;
                DeletePhoneButtonStyle = (Style)Xamarin.Forms.Application.Current.Resources["whiteButtonStyle"];
                CheckBoxImage = ImageSource.FromFile("icon_smsOn.png");
            }
            else
            {
                DeletePhoneButtonStyle = (Style)Xamarin.Forms.Application.Current.Resources["whiteButtonStyle"];
                CheckBoxImage = ImageSource.FromFile("icon_smsOff.png"); 
            }
        }

        /// <summary>
        /// Forwards the selection to GetCountryCodes, with this view model passed as the sender
        /// instead of senderx.
        /// </summary>
        private void OnCountryCodeSelected(object senderx, CountryCodeSelectedEventArg ex)
        {
            GetCountryCodes(this, ex);
        }
    }
}
