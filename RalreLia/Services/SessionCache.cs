/*
 * Keeps data fetched during a session in static fields that live as long as the process: accounts,
 * transfers, bill pay, locations, deposits, money transfer state, debit cards, statements,
 * profile, calendar and credit score. Callers store each value through a setter-only property that
 * just overwrites one field, and clear values through grouped reset methods. Reset calls every
 * group reset in turn, putting reference fields back to null and the modal count back to 0. A few
 * flags and values belong to no reset group, so they keep their last value across Reset until they
 * are set again.
 */
using Bank.Online.Accounts;
using Bank.Online.Accounts.Statements;
using Bank.Online.DebitCards;
using Bank.Online.CreditScore;
using Bank.Online.Deposits;
using Bank.Online.Org;
using Bank.Online.Payments;
using Bank.Online.Security;
using Bank.Online.Transfer;
using Bank.Online.WesternUnion;
using Bank.Vendors.CSID.Score;
using Core.Consumer.Security;
using Enterprise.Security;
using Xamarin.Forms;
using System;
using Core.Consumer.Calendar;

namespace RalreLia.Services
{
    /// <summary>
    /// Session Cache
    /// </summary>
    internal static class SessionCache
    {
        /// <summary>
        /// Shared by every caller in the process. Nothing here is copied or checked, so a stored
        /// object stays the same instance the caller passed in.
        /// </summary>
        static BankAccountCollection _bankAccounts;
        static TransferSearchCollection _scheduledTransfers;
        static TransferSearchCollection _transferHistory;
        static PaymentSearchCollection _scheduledPayments;
        static PaymentSearchCollection _paymentHistory;
        static PaymentProfileResponse _paymentProfile;
        static PayeeCollection _payees;
        static LocationSearchResponse _locations;
        static DepositSearchResponse _remoteDeposits;
        static DepositProfileResponse _remoteDepositsProfile;
        static WesternUnionProfileResponse _WUProfile;
        static WesternUnionSearchResponse _WUSearch;
        static SendMoneyTransferResponse _WUSendMoneyTxn;
        static string _WUNonce;
        static ReceiveMoneyTransferResponse _WUReceiveMoneyTxn;
        static RalreLia.WesternUnion.WUHelperData _WUHelperData;
        static CardMembership _WUMembership;
        static Enterprise.Security.SecurityToken _WUSequence;
        static INavigation _WUNavStack;
        /// <summary>
        /// Plain int rather than a reference, so its cleared state is 0, not null;
        /// ResetWesternUnion writes 0 to it.
        /// </summary>
        static int _WUNavStackModalCount;
        static DebitCardManagementProfile _cardProfile;
        static DebitCardCollection _debitCards;
        static EStatementEnrollmentProfile _eStatementsProfile;
        static UserProfile _userProfile;
        /// <summary>
        /// Nullable so that null can mean nothing has been stored yet, apart from true or false. It
        /// is written by WesternUnionAccessAllowed but cleared by ResetCreditScoreProfile.
        /// </summary>
        static bool? _credScoreAccessAllowed;
        static CreditScoreManagementProfile _creditScoreProfile;
        static CreditScoreResponse _creditScoreResponse;
        static string _creditScoreUnenrolMessage;
        static IProtectedFeatures _protectionProfile;
        /// <summary>
        /// Has no reset method, so a Reset leaves it at its last value; only its setter changes it
        /// after startup.
        /// </summary>
        static bool _validAddressDetected = false;
        /// <summary>
        /// Like the address flag above, this is not touched by any reset method and lasts across
        /// Reset.
        /// </summary>
        static bool _refreshP2PDataOnLandingPage = false;
        static DateTime? _p2pSendOnDate;
        static ICalendar _calendar;
        /// <summary>
        /// Has no reset method either, so a message stored here stays after Reset until
        /// overwritten.
        /// </summary>
        static string _iUserProfileMessageResponse;
        //Reset the session cache
        internal static void Reset()
        {
            // Each group reset only nulls its own fields, so the order of these calls does not
            // change the result. A field listed above that no group touches is not cleared by this
            // method.
            ResetAccounts();
            ResetTransfers();
            ResetBillPay();
            ResetLocations();
            ResetCalendar();
            ResetRemoteDeposits();
            ResetWesternUnion();
            // Kept apart from ResetWesternUnion so that a single transfer's send and receive
            // responses and nonce can be dropped while the profile, membership and navigation data
            // stay cached.
            ResetWesternUnionTransaction();
            ResetDebitCard();
            ResetEStatements();
            ResetUserProfile();
            ResetCreditScoreProfile();
            ResetCreditScoreHistory();
        }

        #region Original Caching Features

        /// <summary>
        /// Each reset checks for null before clearing. Writing null directly gives the same end
        /// state, so calling a reset twice or on an empty cache is harmless.
        /// </summary>
        internal static void ResetAccounts()
        {
            if (_bankAccounts != null)
            {
                _bankAccounts = null;
            }
        }
        internal static void ResetTransfers()
        {
            if (_scheduledTransfers != null)
            {
                _scheduledTransfers = null;
            }
            if (_transferHistory != null)
            {
                _transferHistory = null;
            }
        }
        internal static void ResetBillPay()
        {
            if (_scheduledPayments != null)
            {
                _scheduledPayments = null;
            }
            if (_paymentHistory != null)
            {
                _paymentHistory = null;
            }
            if (_paymentProfile != null)
            {
                _paymentProfile = null;
            }
            if (_payees != null)
            {
                _payees = null;
            }
        }
        internal static void ResetLocations()
        {
            if (_locations != null)
            {
                _locations = null;
            }
        }
        internal static void ResetCalendar()
        {
            if (_calendar != null)
            {
                _calendar = null;
            }
        }
        internal static void ResetRemoteDeposits()
        {
            if (_remoteDeposits != null)
            {
                _remoteDeposits = null;
            }
            if (_remoteDepositsProfile != null)
            {
                _remoteDepositsProfile = null;
            }
        }
        /// <summary>
        /// Clears the money transfer profile, search, helper data, membership, sequence token,
        /// stored navigation and modal count. It leaves the per-transaction fields alone;
        /// ResetWesternUnionTransaction handles those.
        /// </summary>
        internal static void ResetWesternUnion()
        {
            if (_WUProfile != null)
            {
                _WUProfile = null;
            }
            if (_WUSearch != null)
            {
                _WUSearch = null;
            }
            if (_WUHelperData != null)
            {
                _WUHelperData = null;
            }
            if (_WUMembership != null)
            {
                _WUMembership = null;
            }
            if (_WUSequence != null)
            {
                _WUSequence = null;
            }
            if (_WUNavStack != null)
            {
                _WUNavStack = null;
            }
            // The count goes to 0 rather than null because the field is an int. With a count of 3
            // stored, this step leaves 0.
            if (_WUNavStackModalCount != null)
            {
                _WUNavStackModalCount = 0;
            }
        }
        /// <summary>
        /// The nonce is a string, so it is cleared to null along with the two transfer responses.
        /// </summary>
        internal static void ResetWesternUnionTransaction()
        {

            if (_WUSendMoneyTxn != null)
            {
                _WUSendMoneyTxn = null;
            }
            if (_WUNonce != null)
            {
                _WUNonce = null;
            }
            if (_WUReceiveMoneyTxn != null)
            {
                _WUReceiveMoneyTxn = null;
            }
        }
        internal static void ResetDebitCard()
        {
            if (_cardProfile != null)
            {
                _cardProfile = null;
            }      
            if( _debitCards != null)
            {
                _debitCards = null;
            }
        }

        internal static void ResetEStatements()
        {
            if (_eStatementsProfile != null)
            {
                _eStatementsProfile = null;
            }
        }

        internal static void ResetUserProfile()
        {
            if (_userProfile != null)
            {
                _userProfile = null;
            }
        }

        /// <summary>
        /// Also clears the access flag and the protection profile along with the credit score
        /// profile. Any value set through WesternUnionAccessAllowed or ProtectionProfile is
        /// therefore lost here.
        /// </summary>
        internal static void ResetCreditScoreProfile()
        {
            if (_credScoreAccessAllowed != null)
            {
                _credScoreAccessAllowed = null;
            }
            if (_creditScoreProfile != null)
            {
                _creditScoreProfile = null;
            }
            if (_protectionProfile != null)
            {
                _protectionProfile = null;
            }
        }

        internal static void ResetCreditScoreHistory()
        {
            if (_creditScoreResponse != null)
            {
                _creditScoreResponse = null;
            }
            if (_creditScoreUnenrolMessage != null)
            {
                _creditScoreUnenrolMessage = null;
            }
        }
        #endregion

        #region Cache Attributes

        /// <summary>
        /// Every property in this region has only a setter. Assigning null clears that single
        /// field, just as its group reset would, but leaves the rest of the group as it was.
        /// </summary>
        internal static BankAccountCollection Accounts
        {
            set { _bankAccounts = value; }
        }
        internal static TransferSearchCollection TransferScheduled
        {
            set { _scheduledTransfers = value; }
        }
        internal static TransferSearchCollection TransferHistory
        {

            set { _transferHistory = value; }
        }
        internal static PaymentSearchCollection Payments
        {
            set { _scheduledPayments = value; }
        }
        internal static PaymentSearchCollection PaymentHistory
        {
            set { _paymentHistory = value; }
        }
        internal static PaymentProfileResponse PaymentProfile
        {
            set { _paymentProfile = value; }
        }
        internal static PayeeCollection Payees
        {
            set { _payees = value; }
        }
        internal static LocationSearchResponse Locations
        {
            set { _locations = value; }
        }
        internal static DepositSearchResponse RemoteDeposits
        {
            set { _remoteDeposits = value; }
        }
        internal static DepositProfileResponse DepositProfile
        {
            set { _remoteDepositsProfile = value; }
        }
        internal static WesternUnionProfileResponse WUProfile
        {
            set { _WUProfile = value; }
        }
        internal static WesternUnionSearchResponse WUSearch
        {
            set { _WUSearch = value; }
        }
        internal static SendMoneyTransferResponse WUSendMoneyTransfer
        {
            set { _WUSendMoneyTxn = value; }
        }
        internal static string WUNonce
        {
            set { _WUNonce = value; }
        }
        internal static ReceiveMoneyTransferResponse WUReceiveMoneyTransfer
        {
            set { _WUReceiveMoneyTxn = value; }
        }
        internal static RalreLia.WesternUnion.WUHelperData WUHelperData
        {
            set { _WUHelperData = value; }
        }
        internal static CardMembership WUMembership
        {
            set { _WUMembership = value; }
        }
        internal static SecurityToken WUSequence
        {
            set { _WUSequence = value; }
        }
        internal static INavigation WUNavStack
        {
            set { _WUNavStack = value; }
        }
        /// <summary>
        /// Plain overwrite with no range check. A negative value is stored as given, and a value
        /// written here stays until ResetWesternUnion sets it back to 0.
        /// </summary>
        internal static int WUNavModalStackCount
        {
            set { _WUNavStackModalCount = value; }
        }
        internal static DebitCardManagementProfile CardManagementProfile
        {
            set { _cardProfile = value; }
        }
        internal static DebitCardCollection DebitCards
        {
            set { _debitCards = value; }
        }
        internal static EStatementEnrollmentProfile EStatementsProfile
        {
            set { _eStatementsProfile = value;  }
        }
        internal static UserProfile UserProfile
        {
            set { _userProfile = value; }
        }

        /// <summary>
        /// Writes the same field that ResetCreditScoreProfile clears. A value stored here is
        /// therefore lost when credit score data is reset, while ResetWesternUnion leaves it in
        /// place.
        /// </summary>
        internal static bool? WesternUnionAccessAllowed
        {
            set { _credScoreAccessAllowed = value; }
        }

        internal static CreditScoreManagementProfile CreditScoreProfile
        {
            set { _creditScoreProfile = value; }
        }

        internal static CreditScoreResponse CreditScoreResponse
        {
            set { _creditScoreResponse = value; }
        }

        internal static string CreditScoreUnenrolMessage
        {
            set { _creditScoreUnenrolMessage = value; }
        }

        internal static IProtectedFeatures ProtectionProfile
        {
            set { _protectionProfile = value;  }
        }

        /// <summary>
        /// No reset clears this flag. Once set to true it stays true until false is written here
        /// explicitly.
        /// </summary>
        internal static bool ValidAddressDetected
        {
            set { _validAddressDetected = value; }
        }

        internal static bool RefreshP2PDataOnLandingPage
        {
            set { _refreshP2PDataOnLandingPage = value; }
        }

        internal static DateTime? P2PSendOnDate
        {
            set { _p2pSendOnDate = value; }
        }
        /// <summary>
        /// ResetCalendar nulls the same field. Assigning null here has the same effect without
        /// clearing anything else.
        /// </summary>
        internal static ICalendar Calendar
        {
            set
            {
                _calendar = value;
            }
        }

        /// <summary>
        /// Stores the message as given. Neither Reset nor any group reset clears it, so only a
        /// later write, for example of null, removes it.
        /// </summary>
        internal static string IUserProfileMessageResponse
        {
            set
            {
                _iUserProfileMessageResponse = value;
            }
        }
        #endregion
    }
}
