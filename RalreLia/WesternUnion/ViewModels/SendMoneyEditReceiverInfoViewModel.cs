/*
 * Backs a screen for editing a money-transfer receiver's name and payout destination. Assigning
 * Receiver clears every field, and from the second assignment for the same receiver on, it refills
 * them from that receiver object. Country, state and city are each picked on a separate page
 * pushed through the navigation service. Each pick callback stores the choice, clears lower-level
 * choices, pops the page, writes the choices back onto the receiver and reassigns Receiver so the
 * whole form is rebuilt. A switch toggles between one last name and a paternal/maternal pair, and
 * the Country, State and City setters keep the selection indicators and placeholder/value styles
 * in step.
 */
using Bank.Mobile.SharedUIStrings.Properties;
using Bank.Online.WesternUnion;
using Prism.Navigation;
using Syncfusion.XForms.Buttons;
using System;
using System.ComponentModel;
using System.Linq;
using RalreLia.ViewModels;
using RalreLia.WesternUnion.Managers;
using RalreLia.WesternUnion.Views;
using Xamarin.Forms;
using HelperMethods = RalreLia.Helper.HelperMethods;

namespace RalreLia.WesternUnion.ViewModels
{
    /// <summary>
    /// The navigation service, the SetProperty overloads, BScrollFix and the surname error keys
    /// used below are not declared here, so they come from the base view model.
    /// </summary>
    public class SendMoneyEditReceiverInfoViewModel : BaseWesternUnionViewModel
    {
        #region Fields

        private Receivers _receiver;
        private string _firstName;
        private string _FirstNameErrorText;
        private bool _IsFirstNameErrorTextVisible;
        private string _lastName;
        private string _LastNameErrorText;
        private bool _IsLastNameErrorTextVisible;
        private string _paternalName;
        private string _PaternalNameErrorText;
        private bool _IsPaternalNameErrorTextVisible;
        private string _maternalName;
        private string _MaternalNameErrorText;
        private bool _IsMaternalNameErrorTextVisible;
        private string _city;
        private string _CityErrorText;
        private bool _IsCityErrorTextVisible;
        private string _state;
        private string _StateErrorText;
        private bool _IsStateErrorTextVisible;
        private string _country;
        private string _CountryErrorText;
        private bool _IsCountryErrorTextVisible;
        private bool _IsCountrySelectionIndicatorVisible;
        private bool _IsStateSelectionIndicatorVisible;
        private bool _IsCitySelectionIndicatorVisible;
        private bool _IsLastNameVisible;
        private bool _IsStateVisible;
        private bool _IsCityVisible;
        private bool _IsPaternalMaternalNameVisible;
        private bool _UsePatMatName;
        private SurnameFormat DefaultSurnameFormat;
        private DestinationRegion _CountryRegion;
        private DestinationRegion _StateRegion;
        private DestinationPlace _CityPlace;
        private string _Destination;
        /// <summary>
        /// False until Receiver has been assigned once for the current receiver. While it is false,
        /// the Receiver setter only clears the form instead of copying values from the receiver,
        /// and it goes back to false when a receiver with a different name is assigned.
        /// </summary>
        private bool bRequestInit = false;
        private bool bReset = false;
        #endregion

        #region Properties

        /// <summary>
        /// Name of the last receiver assigned, compared on each assignment to detect a switch to
        /// another receiver.
        /// </summary>
        private string currentReceiverName;

        /// <summary>
        /// Rebuilds every field in a fixed order: each section resets its error text and clears its
        /// value, then copies the receiver's value only when bRequestInit is set. Example: the
        /// first assignment of receiver A leaves the form blank and sets bRequestInit; the
        /// reassignment done by a picker callback then fills names and destination from A.
        /// Assigning receiver B clears the flag, so B's first assignment is blank. The value must
        /// be non-null, as its name is read at once.
        /// </summary>
        public Receivers Receiver
        {
            set
            {
                _receiver = value;

                // The first receiver ever assigned only records its name, leaving bRequestInit at
                // its initial false.
                if (currentReceiverName == null)
                    currentReceiverName = _receiver.GetReceiverName();
                else if (currentReceiverName != _receiver.GetReceiverName())
                {
                    bRequestInit = false; // if receiver has changed, reset bRequestInit    
                    currentReceiverName = _receiver.GetReceiverName();
                }

                // initiate the field with destination template definition

                // 1. Firstname
                FirstNameErrorText = ViewModelConstants.FirstNameErrorText_Default;
                IsFirstNameErrorTextVisible = false;
                FirstName = ""; // clean the field even if there will overriden afterwards

                if (bRequestInit)
                {
                    if (this._receiver.FirstName != null)
                        FirstName = _receiver.FirstName;
                }

                BScrollFix = _receiver.BScrollFix;

                // 2. Lastname
                if (string.IsNullOrEmpty(LastNameKey))
                    LastNameErrorText = ViewModelConstants.LastNameErrorText_Default;
                else
                    LastNameErrorText = LastNameKey;

                // The error text chosen above is the inherited LastNameKey when that is non-empty,
                // otherwise the default text; the paternal and maternal names below follow the
                // same rule.
                IsLastNameErrorTextVisible = false;
                LastName = ""; // clean the field even if there will overriden afterwards

                if (bRequestInit)
                {
                    if (this._receiver.LastName != null)
                        LastName = _receiver.LastName;
                }

                // 3. PaternalName
                if (string.IsNullOrEmpty(PaternalNameKey))
                    PaternalNameErrorText = ViewModelConstants.PaternalNameErrorText_Default;
                else
                    PaternalNameErrorText = PaternalNameKey;

                IsPaternalNameErrorTextVisible = false;
                PaternalName = ""; // clean the field even if there will overriden afterwards

                if (bRequestInit)
                {
                    if (this._receiver.PaternalLastName != null)
                        PaternalName = _receiver.PaternalLastName;
                }

                // 4. MaternalName
                if (string.IsNullOrEmpty(MaternalNameKey))
                    MaternalNameErrorText = ViewModelConstants.MaternalNameErrorText_Default;
                else
                    MaternalNameErrorText = MaternalNameKey;

                IsMaternalNameErrorTextVisible = false;
                MaternalName = ""; // clean the field even if there will overriden afterwards

                if (bRequestInit)
                {
                    if (this._receiver.MaternalLastName != null)
                        MaternalName = _receiver.MaternalLastName;
                }

                // 5. Country
                CountryErrorText = ViewModelConstants.CountryErrorText_Default;
                IsCountryErrorTextVisible = false;
                IsCountrySelectionIndicatorVisible = false;

                // The country is loaded only when the flag is set and the receiver has a payout
                // country; otherwise just the stored region is cleared, and the Country text is
                // not touched here.
                if (bRequestInit && _receiver.PayoutCountryRegion != null)
                {
                    CountryRegion = _receiver.PayoutCountryRegion;
                    if (_CountryRegion != null)
                    {
                        // Setting Country also recomputes all three selection indicators and
                        // raises the three style changes.
                        Country = _CountryRegion.CountryOfCustomer.EnglishName;
                        Destination = "";
                    }
                }
                else
                    CountryRegion = null; // clean the field even if there will overriden afterwards

                // 6. State
                IsStateVisible = false;
                State = ""; // clean the field even if there will overriden afterwards
                StateErrorText = ViewModelConstants.StateErrorText_Default;
                IsStateErrorTextVisible = false;
                IsStateSelectionIndicatorVisible = false;

                if (bRequestInit && _receiver.PayoutStateRegion != null)
                {
                    // StateRegion must be stored before IsStateVisible is set to true, because
                    // that setter reads _StateRegion to fill State; the explicit State assignment
                    // that follows sets the same name again.
                    StateRegion = _receiver.PayoutStateRegion;
                    if (_StateRegion != null)
                    {
                        IsStateVisible = true;
                        State = _StateRegion.UndecoratedEnglishName;
                        Destination = "";
                    }
                }
                else
                    StateRegion = null;

                // 7. City
                City = ""; // clean the field even if there will overriden afterwards

                CityErrorText = ViewModelConstants.CityErrorText_Default;
                IsCityErrorTextVisible = false;
                IsCitySelectionIndicatorVisible = false;

                IsCityVisible = false;

                if (bRequestInit && _receiver.CityPlace != null)
                {
                    // As with the state, CityPlace is stored first because the IsCityVisible
                    // setter reads _CityPlace.Description.
                    CityPlace = _receiver.CityPlace;
                    if (_CityPlace != null)
                    {
                        IsCityVisible = true;
                        City = _CityPlace.Description;
                        Destination = "";
                    }
                }
                else
                    CityPlace = null;

                // Marks the receiver as loaded, so the next assignment of the same receiver, as
                // done by the picker callbacks, copies its values into the form.
                bRequestInit = true;
            }
        }

        public string FirstName
        {
            set
            {
                SetProperty(ref _firstName, value);
            }
        }

        public string FirstNameErrorText
        {
            set
            {
                SetProperty(ref _FirstNameErrorText, value);
            }
        }

        public bool IsFirstNameErrorTextVisible
        {
            set
            {
                SetProperty(ref _IsFirstNameErrorTextVisible, value);
            }
        }

        public string LastName
        {
            set
            {
                SetProperty(ref _lastName, value);
            }
        }

        public string LastNameErrorText
        {
            set
            {
                SetProperty(ref _LastNameErrorText, value);
            }
        }

        public bool IsLastNameErrorTextVisible
        {
            set
            {
                SetProperty(ref _IsLastNameErrorTextVisible, value);
            }
        }

        public string PaternalName
        {
            set
            {
                SetProperty(ref _paternalName, value);
            }
        }

        public string PaternalNameErrorText
        {
            set
            {
                SetProperty(ref _PaternalNameErrorText, value);
            }
        }

        public bool IsPaternalNameErrorTextVisible
        {
            set
            {
                SetProperty(ref _IsPaternalNameErrorTextVisible, value);
            }
        }

        public string MaternalName
        {
            set
            {
                SetProperty(ref _maternalName, value);
            }
        }

        public string MaternalNameErrorText
        {
            set
            {
                SetProperty(ref _MaternalNameErrorText, value);
            }
        }

        public bool IsMaternalNameErrorTextVisible
        {
            set
            {
                SetProperty(ref _IsMaternalNameErrorTextVisible, value);
            }
        }

        public string City
        {
            set
            {
                // True only for a non-empty value; null gives false through the lifted comparison.
                bool bValue = value?.Length > 0;

                SetProperty(ref _city, value);

                // The outcome does not depend on the text: when bValue equals the country flag it
                // takes !bValue, otherwise bValue, and both equal the negated country indicator.
                // Example: country chosen (indicator false) and City "" gives true; no country
                // (indicator true) and City "X" gives false.
                if (_IsCountrySelectionIndicatorVisible == bValue)
                    IsCitySelectionIndicatorVisible = !bValue;
                else
                    IsCitySelectionIndicatorVisible = bValue;

                // Raised by name because CityStyle is computed from _city and has no setter of its
                // own.
                OnPropertyChanged("CityStyle");
            }
        }

        public string CityErrorText
        {
            set
            {
                SetProperty(ref _CityErrorText, value);
            }
        }

        public bool IsCityErrorTextVisible
        {
            set
            {
                SetProperty(ref _IsCityErrorTextVisible, value);
            }
        }

        public string State
        {
            set
            {
                bool bValue = value?.Length > 0;

                SetProperty(ref _state, value);

                // Same rule as for City: the state indicator ends up as the negation of the
                // country indicator, whatever text is set.
                if (_IsCountrySelectionIndicatorVisible == bValue)
                    IsStateSelectionIndicatorVisible = !bValue;
                else
                    IsStateSelectionIndicatorVisible = bValue;

                OnPropertyChanged("StateStyle");
            }
        }

        public string StateErrorText
        {
            set
            {
                SetProperty(ref _StateErrorText, value);
            }
        }

        public bool IsStateErrorTextVisible
        {
            set
            {
                SetProperty(ref _IsStateErrorTextVisible, value);
            }
        }

        public string Country
        {
            set
            {
                bool bValue = value?.Length > 0;

                SetProperty(ref _country, value);

                // After this line the country flag equals !bValue, so both checks below take their
                // else branch and set the state and city indicators to bValue. Picking a country
                // shows both indicators, and clearing it hides both.
                IsCountrySelectionIndicatorVisible = !bValue;

                if (_IsCountrySelectionIndicatorVisible == bValue)
                    IsStateSelectionIndicatorVisible = !bValue;
                else
                    IsStateSelectionIndicatorVisible = bValue;

                if (_IsCountrySelectionIndicatorVisible == bValue)
                    IsCitySelectionIndicatorVisible = !bValue;
                else
                    IsCitySelectionIndicatorVisible = bValue;

                OnPropertyChanged("CountryStyle");
                OnPropertyChanged("StateStyle");
                OnPropertyChanged("CityStyle");
            }
        }

        public Style CountryStyle
        {
            get
            {
                // Empty or whitespace-only text gets the placeholderStyle resource and anything
                // else gets valueStyle; both keys must exist in the application resources.
                return string.IsNullOrWhiteSpace(_country) ? (Style)App.Current.Resources["placeholderStyle"] : (Style)App.Current.Resources["valueStyle"];
            }
        }

        public Style StateStyle
        {
            get
            {
                return string.IsNullOrWhiteSpace(_state) ? (Style)App.Current.Resources["placeholderStyle"] : (Style)App.Current.Resources["valueStyle"];
            }
        }

        public Style CityStyle
        {
            get
            {
                return string.IsNullOrWhiteSpace(_city) ? (Style)App.Current.Resources["placeholderStyle"] : (Style)App.Current.Resources["valueStyle"];
            }
        }

        public string CountryErrorText
        {
            set
            {
                SetProperty(ref _CountryErrorText, value);
            }
        }

        public bool IsCountryErrorTextVisible
        {
            set
            {
                SetProperty(ref _IsCountryErrorTextVisible, value);
            }
        }

        public bool IsCountrySelectionIndicatorVisible
        {
            set
            {
                SetProperty(ref _IsCountrySelectionIndicatorVisible, value);
            }
        }

        public bool IsStateSelectionIndicatorVisible
        {
            set
            {
                SetProperty(ref _IsStateSelectionIndicatorVisible, value);
            }
        }

        public bool IsCitySelectionIndicatorVisible
        {
            set
            {
                SetProperty(ref _IsCitySelectionIndicatorVisible, value);
            }
        }

        public bool IsLastNameVisible
        {
            set
            {
                SetProperty(ref _IsLastNameVisible, value);
            }
        }

        public bool IsStateVisible
        {
            set
            {
                // Turning visibility on also copies the stored state's name into State, so
                // _StateRegion must already be set; turning it off leaves State unchanged.
                if (value)
                    State = _StateRegion.UndecoratedEnglishName;

                SetProperty(ref _IsStateVisible, value);
            }
        }

        public bool IsCityVisible
        {
            set
            {
                // Turning visibility on copies the stored city's description into City, so
                // _CityPlace must already be set.
                if (value)
                    City = _CityPlace.Description;

                SetProperty(ref _IsCityVisible, value);
            }
        }

        public bool IsPaternalMaternalNameVisible
        {
            set
            {
                SetProperty(ref _IsPaternalMaternalNameVisible, value);
            }
        }

        public bool UsePatMatName
        {
            set
            {
                // The flag is stored first because the checks below read it back through the
                // field.
                SetProperty(ref _UsePatMatName, value);

                if (_UsePatMatName)
                {
                    // Switching to the paternal/maternal pair discards the single last name and
                    // its error. It then flags each member of the pair that is still empty with
                    // the default error text.
                    LastName = "";
                    LastNameErrorText = ViewModelConstants.LastNameErrorText_Default;
                    IsLastNameErrorTextVisible = false;

                    if (_paternalName == null || _paternalName.Length == 0)
                    {
                        PaternalNameErrorText = ViewModelConstants.PaternalNameErrorText_Default;
                        IsPaternalNameErrorTextVisible = true;
                    }

                    if (_maternalName == null || _maternalName.Length == 0)
                    {
                        MaternalNameErrorText = ViewModelConstants.MaternalNameErrorText_Default;
                        IsMaternalNameErrorTextVisible = true;
                    }
                }
                else
                {
                    // Switching back keeps the paternal and maternal values and only flags the
                    // single last name when it is empty.
                    if (_lastName == null || _lastName.Length == 0)
                    {
                        LastNameErrorText = ViewModelConstants.LastNameErrorText_Default;
                        IsLastNameErrorTextVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// These private setters only store the selection and raise no change notification; the
        /// displayed text is set separately through Country, State and City.
        /// </summary>
        DestinationRegion CountryRegion { set { _CountryRegion = value; } }
        DestinationRegion StateRegion { set { _StateRegion = value; } }
        DestinationPlace CityPlace { set { _CityPlace = value; } }

        string Destination { set { _Destination = value; } }

        #endregion

        #region Methods

        /// <summary>
        /// Restores every default error text and hides it. When a receiver is set, it also clears
        /// all three surname values on both the receiver and the form, while first name and
        /// destination values are kept.
        /// </summary>
        public override void ResetErrorText()
        {
            if (_receiver != null)
            {
                _receiver.LastName = null;
                _receiver.PaternalLastName = null;
                _receiver.MaternalLastName = null;
                LastName = null;
                PaternalName = null;
                MaternalName = null;
            }

            FirstNameErrorText = ViewModelConstants.FirstNameErrorText_Default;
            IsFirstNameErrorTextVisible = false;
            LastNameErrorText = ViewModelConstants.LastNameErrorText_Default;
            IsLastNameErrorTextVisible = false;
            PaternalNameErrorText = ViewModelConstants.PaternalNameErrorText_Default;
            IsPaternalNameErrorTextVisible = false;
            MaternalNameErrorText = ViewModelConstants.MaternalNameErrorText_Default;
            IsMaternalNameErrorTextVisible = false;
            CityErrorText = ViewModelConstants.CityErrorText_Default;
            IsCityErrorTextVisible = false;
            StateErrorText = ViewModelConstants.StateErrorText_Default;
            IsStateErrorTextVisible = false;
            CountryErrorText = ViewModelConstants.CountryErrorText_Default;
            IsCountryErrorTextVisible = false;
        }

        /// <summary>
        /// Opens the country picker with a new view model whose BCheckExistingTransfers is off and
        /// whose selection event is wired to OnCountrySelected, which also pops the page.
        /// </summary>
        public async void NavigateCountryTap_Tapped(object sender, EventArgs e)
        {
            CountryViewModel oVm = new CountryViewModel();
            oVm.BCheckExistingTransfers = false;
            oVm.OnCountrySelected += OnCountrySelected;
            CountryView oPage = new CountryView(oVm);

            await _navigationService.NavigateAsync(oPage, null, false, false);
        }

        public async void NavigateStateTap_Tapped(object sender, EventArgs e)
        {
            // Without a chosen country there are no states to list, so the tap is ignored.
            if (_CountryRegion == null)
                return;

            int iCountryId = (int)_CountryRegion.RegionOfCustomerId;

            // Looks the country up again in App.SendMoney.CountryRegions by RegionOfCustomerId; if
            // none matches, FirstOrDefault passes null to the state view model.
            StateViewModel oVm = new StateViewModel(App.SendMoney.CountryRegions.Select(a => a.Value).FirstOrDefault(c => c.RegionOfCustomerId == iCountryId), true);
            oVm.OnStateSelected += OnStateSelected;
            StateView oPage = new StateView(oVm);

            await _navigationService.NavigateAsync(oPage, null, false, false);
        }

        public async void NavigateCityTap_Tapped(object sender, EventArgs e)
        {
            // Without a chosen state the tap is ignored.
            if (_StateRegion == null)
                return;

            int iStateId = (int)_StateRegion.RegionOfCustomerId;

            // Cities come from the entry in App.SendMoney.RegionOfCustomers whose RegionId matches
            // the chosen state's RegionOfCustomerId.
            CityViewModel oVm = new CityViewModel(App.SendMoney.RegionOfCustomers.Select(a => a.Value).FirstOrDefault(c => c.RegionId == iStateId), true);
            oVm.OnCitySelected += OnCitySelected;
            CityView oPage = new CityView(oVm);

            await _navigationService.NavigateAsync(oPage, null, false, false);
        }

        /// <summary>
        /// On Android, when the flag is already on, it is switched off here first and the update at
        /// the end is skipped, so the flag ends off whatever the new switch value is. The
        /// visibility pair below still follows NewValue, and a null NewValue counts as off.
        /// </summary>
        public void UsePatMatNameSwitch_StateChanged(object sender, SwitchStateChangedEventArgs e)
        {
            bool alreadyChecked = false;

            if (Device.RuntimePlatform == Device.Android && _UsePatMatName == true)
            {
                alreadyChecked = true;
                UsePatMatName = false;
            }

            // Shows either the single last-name entry or the paternal/maternal pair, never both.
            if (e.NewValue == true)
            {
                IsLastNameVisible = false;
                IsPaternalMaternalNameVisible = true;
            }
            else
            {
                IsLastNameVisible = true;
                IsPaternalMaternalNameVisible = false;
            }

            if (!alreadyChecked)
                UpdatePatMatNameSwitch(e.NewValue == true);
        }

        /// <summary>
        /// Goes through the UsePatMatName setter so the surname error checks run.
        /// </summary>
        private void UpdatePatMatNameSwitch(bool bValue)
        {
            UsePatMatName = bValue;
        }

        /// <summary>
        /// Checks the new text length against DefaultSurnameFormat's optional MinLength and
        /// MaxLength. Each result goes to the inherited SetProperty overload for
        /// _LastNameErrorText, with the format's description followed by the limit and no change
        /// notification. Example: MinLength 2 and text "A" make the first condition true, with the
        /// description, a space and "2" as text.
        /// </summary>
        internal void FirstLastNameEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Ignored until a receiver has been assigned.
            if (_receiver == null)
                return;
            SetProperty(DefaultSurnameFormat.MinLength.HasValue && e.NewTextValue.Length < DefaultSurnameFormat.MinLength, () => _LastNameErrorText,
                $"{DefaultSurnameFormat.Error.Description} {DefaultSurnameFormat.MinLength}", isCallPropertyChanged: false);
            // Runs after the minimum check on the same text and targets the same error field.
            SetProperty(DefaultSurnameFormat.MaxLength.HasValue && e.NewTextValue.Length > DefaultSurnameFormat.MaxLength, () => _LastNameErrorText,
                $"{DefaultSurnameFormat.Error.Description} {DefaultSurnameFormat.MaxLength}", isCallPropertyChanged: false);
        }
        /// <summary>
        /// Publishes the shared data manager's receiver together with
        /// App.SendMoney.ValidationRequest on MessagingCenter under Message.UpdateReceiver, with
        /// this view model as sender.
        /// </summary>
        private void SendMessage()
        {
            var receiverUpdate = new ReceiverUpdate()
            {
                Receiver = WUDataManager.Shared.Receiver,
                Request = App.SendMoney.ValidationRequest
            };
            MessagingCenter.Send(this, Message.UpdateReceiver, receiverUpdate);
        }

        #endregion

        #region Navigation

        #region DestinationSelectioneed

        void OnCountrySelected(object sender, CountrySelectedEventArg e)
        {
            // Acts only when no country was set or the chosen country differs from the current
            // one. Picking the same country again changes nothing and leaves the picker page open,
            // since the pop is inside this check.
            if (_CountryRegion == null || e.OCountry.CountryOfCustomerId != _CountryRegion.CountryOfCustomer?.CountryOfCustomerId)
            {
                CountryRegion = e.OCountry;

                Country = _CountryRegion.CountryOfCustomer.EnglishName;
                Destination = "";

                // Reset previously selected state and city if new destination/region is being selected
                if (_StateRegion != null)
                {
                    // A new country drops the old state and city: both selections and the City
                    // text are cleared and the change is reported to analytics. The State text is
                    // cleared later, when Receiver is reassigned with no payout state.
                    StateRegion = null;
                    City = null;
                    CityPlace = null;

                    HelperMethods.TrackAnalytics(AnalyticsConstants.ChangeOrigin);
                }

                // The pop is not awaited, so the form is rebuilt below while navigation back is
                // still under way.
                _navigationService.GoBackAsync(null, false, false);

                // Refresh the view
                _receiver.PayoutCountryRegion = _CountryRegion;
                // All three choices are written back before reassigning, because the Receiver
                // setter reloads every field, the names included, from the receiver object.
                _receiver.PayoutStateRegion = _StateRegion;
                _receiver.CityPlace = _CityPlace;
                this.Receiver = _receiver;
            }
        }

        void OnStateSelected(object sender, StateSelectedEventArg e)
        {

            // Same flow as OnCountrySelected one level down: only a state with a different
            // RegionOfCustomerId is applied, and a city chosen before is dropped.
            if (_StateRegion == null || e.OState.RegionOfCustomerId != _StateRegion.RegionOfCustomerId)
            {
                StateRegion = e.OState;

                State = _StateRegion.UndecoratedEnglishName;
                Destination = "";

                // Reset previously selected city if state/province/department selected is different from previously selected state/province/department
                if (_CityPlace != null)
                {
                    CityPlace = null;
                    City = null;

                    HelperMethods.TrackAnalytics(AnalyticsConstants.ChangeOrigin);
                }

                _navigationService.GoBackAsync(null, false, false);

                // Refresh the view
                _receiver.PayoutStateRegion = _StateRegion;
                // The receiver's country is left as it is; only the state and city are written
                // back before the form is rebuilt.
                _receiver.CityPlace = _CityPlace;
                this.Receiver = _receiver;
            }
        }

        void OnCitySelected(object sender, CitySelectedEventArg e)
        {
            // Unlike the country and state callbacks, any city pick is applied, even the one
            // already chosen, and the page is always popped.
            CityPlace = e.OCity;

            City = _CityPlace.Description;
            Destination = "";

            _navigationService.GoBackAsync(null, false, false);

            // Refresh the view
            _receiver.CityPlace = _CityPlace;
            // Reassigning runs the full Receiver setter with bRequestInit set, so the City text is
            // reloaded from the receiver's CityPlace.
            this.Receiver = _receiver;

        }
        #endregion

        #endregion
    }
}
