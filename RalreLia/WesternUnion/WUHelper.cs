/*
 * Holds the in-memory models for a Western Union send and receive flow: reference-data lists,
 * currency, state, country and city wrappers, a shared user profile and a receiver model. Most
 * properties are write-only setters that store into private fields, and data is read back only
 * through derived strings such as SelectionLine, CityStateZip and ReceiverName.
 * WUUserProfile.Instance is created lazily and shared process-wide. Its Init reads ListOfAddresses
 * and ListOfSendAccounts, so both must be assigned before Init is called. Receivers builds its
 * city, state and country text from DestinationRegion and DestinationPlace objects, which are set
 * directly or through ReceiverDestination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Prism;
using Prism.Ioc;
using Prism.Logging;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Bank.Online.WesternUnion;
using RalreLia.RefDataService;
using SWRefDataService = RalreLia.RefDataService;
using TWUAuthentication = RalreLia.Auth.Authentication;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using System.Net.WebSockets;
using AuthenticationHeaderValue = System.Net.Http.Headers.AuthenticationHeaderValue;
using MediaTypeHeaderValue = System.Net.Http.Headers.MediaTypeHeaderValue;
using HttpContent = System.Net.Http.HttpContent;
using HttpClient = System.Net.Http.HttpClient;
using Org.BouncyCastle.Crypto.Digests;
using DigestUtilities = Org.BouncyCastle.Security.DigestUtilities;
using Xamarin.CommunityToolkit.Helpers;
using RalreLia.CustomRenderers;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using SWServiceTypes = Xamarin.Essentials.VersionTracking;
using RalreLia.NavigationHelper;

namespace RalreLia.WesternUnion
{
    public static class WUHelper
    {
    }

    /// <summary>
    /// Stores the four reference-data lists through setters only, so this class gives no way to
    /// read them back.
    /// </summary>
    public class WUHelperData
    {
        private CountryCollection _ListOfCountries;
        private StateCollection _ListOfStates;
        private StateCollection _ListOfUSAStates;
        private CurrencyCollection _ListOfCurrencies;


        public CountryCollection ListOfCountries
        {
            set { _ListOfCountries = value; }
        }

        public StateCollection ListOfStates
        {
            set { _ListOfStates = value; }
        }

        public StateCollection ListOfUSAStates
        {
            set { _ListOfUSAStates = value; }
        }

        public CurrencyCollection ListOfCurrencies
        {
            set { _ListOfCurrencies = value; }
        }

    }

    /// <summary>
    /// Currency values are write-only apart from SelectionLine, which joins the name and symbol for
    /// display in a picker row.
    /// </summary>
    public class Currency
    {
        private string _key;
        private string _name;
        private string _symbol;
        private decimal _exchangeRate;
        private bool _isCheckmarkVisible;
        private bool _isSelectedCheckmarkVisible;

        public string Key { set { _key = value; } }
        public string Name { set { _name = value; } }
        public string CurrencySymbol { set { _symbol = value; } }
        public decimal ExchangeRate { set { _exchangeRate = value; } }
        public bool IsCheckmarkVisible { set { _isCheckmarkVisible = value; } }
        public bool IsSelectedCheckmarkVisible { set { _isSelectedCheckmarkVisible = value; } }

        /// <summary>
        /// For a name "Euro" and symbol "EUR" this gives "Euro (EUR)". If CurrencySymbol was never
        /// set it gives "Euro ()", because a null field interpolates as empty.
        /// </summary>
        public string SelectionLine { get { return $"{_name} ({_symbol})"; } }

        /// <summary>
        /// The parameter has the same name as the field, so the assignment needs this. to reach the
        /// field.
        /// </summary>
        public Currency(string _name)
        {
                this._name = _name;
        }
    }

    public partial class States
    {
        private string _key;
        private DestinationRegion _destinationRegion;

        public string Key { get { return _key; } private set { _key = value; } }
        public string Name { get; }
        public DestinationRegion DestinationRegion { set { _destinationRegion = value; } }

        /// <summary>
        /// Stores only the region. Key is left unset because its setter is private.
        /// </summary>
        public States(DestinationRegion _DestinationRegion)
        {
            this._destinationRegion = _DestinationRegion;
        }
    }

    public partial class Country
    {
        private string _key;
        private DestinationRegion _destinationRegion;

        public string Key { get { return _key; } private set { _key = value; } }
        public string Name { get; }
        public SurnameFormat DefaultSurnameFormat { get; }
        public DestinationRegion DestinationRegion { set { _destinationRegion = value; } }

        /// <summary>
        /// Keeps the region it is given. Key has a private setter and is not derived from the
        /// region here.
        /// </summary>
        public Country(DestinationRegion _DestinationRegion)
        {
            this._destinationRegion = _DestinationRegion;
        }
    }

    public partial class City
    {
        private string _key;
        private bool _isEmpty;
        private DestinationPlace _destinationPlace;

        public string Key { get { return _key; } private set { _key = value; } }
        public string Name { get; }
        public bool IsEmpty { set { _isEmpty = value; } }
        public DestinationPlace DestinationPlace { set { _destinationPlace = value; } }

        /// <summary>
        /// Wraps a destination place. The parameterless constructor below leaves the place null.
        /// </summary>
        public City(DestinationPlace _DestinationPlace)
        {
            this._destinationPlace = _DestinationPlace;
        }

        public City()
        {
        }
    }

    /// <summary>
    /// A typed List subclass that forwards the three List constructors. The capacity overload only
    /// preallocates space and adds no items.
    /// </summary>
    public class CurrencyCollection : List<Currency>
    {
        public CurrencyCollection() { }
        public CurrencyCollection(int capacity) : base(capacity) { }
        public CurrencyCollection(IEnumerable<Currency> collection) : base(collection) { }
    }

    public class CountryCollection : List<Country>
    {
        public CountryCollection() { }
        public CountryCollection(int capacity) : base(capacity) { }
        public CountryCollection(IEnumerable<Country> collection) : base(collection) { }
    }

    public class StateCollection : List<States>
    {
        public StateCollection() { }
        public StateCollection(int capacity) : base(capacity) { }
        public StateCollection(IEnumerable<States> collection) : base(collection) { }
    }

    /// <summary>
    /// A process-wide singleton that holds the signed-in sender's profile, the current selections
    /// and the pending send and receive transactions.
    /// </summary>
    public sealed class WUUserProfile
    {
        /// <summary>
        /// volatile makes the reference written inside the lock visible to threads that read it
        /// outside the lock in the double-checked Instance getter.
        /// </summary>
        private static volatile WUUserProfile instance;
        private static readonly object syncRoot = new Object();

        private string _transactionStatus;
        private string _senderName;
        private string _membership;
        private string _nonce;
        private string _street;
        private string _city;
        private string _state;
        private string _postalCode;
        private string _Country;

        private List<string> _emailAddresses;

        private Addresses _selectedAddress;
        private PhoneNumbers _selectedPhoneNumber;
        private Accounts _selectedSendAccount;
        private Accounts _selectedRecieveAccount;

        private PreviousReceiversCollection _previousReceivers;
        private AddressesCollection _listOfAddresses;
        private PhoneNumbersCollection _listOfPhoneNumbers;
        private AccountsCollection _listOfSendAccounts;
        private AccountsCollection _listOfRecieveAccounts;

        /// <summary>
        /// Created up front so a pending transaction exists before any setter or Cancel runs.
        /// </summary>
        private WUPendingTransaction _pendingTransaction = new WUPendingTransaction();

        private WUPendingReceiveTransaction _pendingreceiveTransaction = new WUPendingReceiveTransaction();

        public string TransactionStatus { set { _transactionStatus = value; } }
        public string SenderName { set { _senderName = value; } }
        public string Membership { set { _membership = value; } }
        public string Nonce { set { _nonce = value; } }

        /// <summary>
        /// Returns null when no phone number has been selected, because ?. stops at the null
        /// selection.
        /// </summary>
        public string PhoneNumber { get { return _selectedPhoneNumber?.PhoneNumber.ToString(); } }

        public string Address { get { return _street; } }
        public string Street { set { _street = value; } }

        public string City { set { _city = value; } }
        public string State { set { _state = value; } }
        public string CityState { get { return $"{_city}, {_state}"; } }

        public string PostalCode { set { _postalCode = value; } }
        /// <summary>
        /// With city "Austin", state "TX" and postal code "78701" this gives "Austin, TX 78701".
        /// When fields are unset the separators still appear, as in ", ".
        /// </summary>
        public string CityStateZip { get { return $"{_city}, {_state} {_postalCode}"; } }
        public string Country { set { _Country = value; } }

        public List<string> EmailAddresses { set { _emailAddresses = value; } }

        public Addresses SelectedAddress { set { _selectedAddress = value; } }
        public PhoneNumbers SelectedPhoneNumber { set { _selectedPhoneNumber = value; } }
        public Accounts SelectedAccount { set { _selectedSendAccount = value; } }
        public Accounts SelectedRecieveAccount { set { _selectedRecieveAccount = value; } }

        public PreviousReceiversCollection PreviousReceivers { set { _previousReceivers = value; } }
        public AddressesCollection ListOfAddresses { set { _listOfAddresses = value; } }
        public PhoneNumbersCollection ListOfPhoneNumbers { set { _listOfPhoneNumbers = value; } }
        public AccountsCollection ListOfSendAccounts { set { _listOfSendAccounts = value; } }
        public AccountsCollection ListOfReceiveAccounts { set { _listOfRecieveAccounts = value; } }

        public WUPendingTransaction PendingTransaction { set { _pendingTransaction = value; } }
        public WUPendingReceiveTransaction PendingReceiveTransaction { set { _pendingreceiveTransaction = value; } }

        private bool _isSendTransaction;
        public bool IsSendTransaction { set { _isSendTransaction = value; } }

        public static WUUserProfile Instance
        {
            get
            {
                // The first check skips the lock once the instance exists. The second check,
                // inside the lock, stops two threads that both saw null from each creating a
                // separate instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new WUUserProfile();
                    }
                }
                return instance;
            }
        }

        private WUUserProfile() { }

        /// <summary>
        /// Replaces only the send-side pending transaction. The receive-side transaction and all
        /// selections are kept.
        /// </summary>
        public void Cancel()
        {
            _pendingTransaction = new WUPendingTransaction();
        }

        /// <summary>
        /// Fills the sender address fields from the primary address and picks the first send
        /// account. It overwrites status and membership with fixed values, replacing anything set
        /// earlier.
        /// </summary>
        public void Init()
        {
            // Find returns null when no address has IsPrimary set, and the ?. reads below then
            // clear street, city, state, postal code and country. An unassigned address list
            // throws instead.
            _selectedAddress = _listOfAddresses.Find(x => x.IsPrimary == true);
            // Reads the nonce through the shared Instance. When Init runs on that instance, _nonce
            // keeps its current value.
            _nonce = WUUserProfile.Instance._nonce;
            _transactionStatus = "created";
            _membership = "MEMBER000000001";

            _street = _selectedAddress?.Line1;
            _city = _selectedAddress?.City;
            _state = _selectedAddress?.State;
            _postalCode = _selectedAddress?.PostalCode;
            _Country = _selectedAddress?.Country;

            // Yields null for an empty send-account list. An unassigned list throws.
            _selectedSendAccount = _listOfSendAccounts.FirstOrDefault();
        }
    }

    /// <summary>
    /// Describes a payee. It starts with _IsEmpty true and surname ordering off, and stays a blank
    /// entry until its setters are called.
    /// </summary>
    public class Receivers
    {
        bool _IsEmpty = true;
        string _firstName;
        string _lastName;
        string _Membership;
        string _paternalName;
        string _maternalName;
        bool _usePaternalMaternalName = false;
        string _street;
        string _stateCode;
        string _postalCode;
        DestinationRegion _countryRegion;
        DestinationRegion _stateRegion;
        DestinationPlace _cityPlace;
        string _Country;
        SurnameFormat _defaultSurnameFormat;
        bool _IsNewReceiver = false;
        string _nonce;
        string _Oid = null;

        /// <summary>
        /// bool is used to when in Transaction info or adding a new receiver.
        /// </summary>
        public bool IsEmpty { set { _IsEmpty = value; } }
        /// <summary>
        /// Only a non-empty membership counts as a registered member. A null or empty string gives
        /// false.
        /// </summary>
        public bool IsMyWU { get { return !string.IsNullOrEmpty(_Membership); } }


        public string FirstName { set { _firstName = value; } }
        public string LastName { set { _lastName = value; } }
        /// <summary>
        /// With first name "Ana", paternal "Lopez" and maternal "Diaz", the default order is "Ana
        /// Lopez Diaz" and paternal-maternal order is "Lopez Diaz Ana". LastName is stored but not
        /// used here.
        /// </summary>
        public string ReceiverName { get { return _usePaternalMaternalName ? $"{_paternalName} {_maternalName} {_firstName}" : $"{_firstName} {_paternalName} {_maternalName}"; } }

        public string Membership { set { _Membership = value; } }
        public string PaternalName { set { _paternalName = value; } }
        public string MaternalName { set { _maternalName = value; } }

        public string Address { get { return _street; } }
        public string Street { set { _street = value; } }
        /// <summary>
        /// Null until a city place is set. CityState and CityStateCountry then show empty parts, as
        /// in ", Texas".
        /// </summary>
        public string City { get { return _cityPlace == null ? null : $"{_cityPlace.Name}"; } }
        public string State { get { return _stateRegion == null ? null : $"{_stateRegion.Name}"; } }
        public string StateCode { set { _stateCode = value; } }
        public string CityState { get { return $"{City}, {State}"; } }

        public string PostalCode { set { _postalCode = value; } }
        public DestinationRegion CountryRegion { set { _countryRegion = value; } }
        public DestinationRegion StateRegion { set { _stateRegion = value; } }
        public DestinationPlace CityPlace { set { _cityPlace = value; } }
        public string Country { get { return _countryRegion == null ? null : $"{_countryRegion.Name}"; } }
        /// <summary>
        /// For city Austin, state Texas and country USA this gives "Austin, Texas, USA".
        /// </summary>
        public string CityStateCountry { get { return $"{City}, {State}, {Country}"; } }

        /// <summary>
        /// Send the concatenated string.  <br />
        /// Ex. "{stateRegion._key}&country={countryRegion._key}&city={cityPlace._key}"
        /// </summary>
        public string ReceiverDestination
        {
            set
            {
                // The match is case-sensitive and checks "state" before "country", so a string
                // containing both, like the documented example, becomes a StateRegion. The whole
                // string becomes the key. A value with neither word becomes the city place, and a
                // null value throws from Contains.
                if (value.Contains("state"))
                    StateRegion = new DestinationRegion { _key = value, _keyType = KeyType.StateProvinceCode };
                else if (value.Contains("country"))
                    CountryRegion = new DestinationRegion { _key = value, _keyType = KeyType.Country };
                else
                    CityPlace = new DestinationPlace { _key = value };
            }
        }
        public bool UsePaternalMaternalName { set { _usePaternalMaternalName = value; } }
        /// <summary>
        /// Setting the surname format also sets the name order, so whichever of this and
        /// UsePaternalMaternalName is assigned last decides ReceiverName.
        /// </summary>
        public SurnameFormat DefaultSurnameFormat { set { _defaultSurnameFormat = value; _usePaternalMaternalName = value == SurnameFormat.PATERNAL_MATERNAL; } }

        public bool IsNewReceiver { set { _IsNewReceiver = value; } }

        public string Nonce { set { _nonce = value; } }
        public string Oid { set { _Oid = value; } }

    }


}
