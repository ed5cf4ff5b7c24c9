/*
 * Models one financial account in two ways: as a dictionary of named IFinancialAccountComponent
 * entries and as a fixed set of typed properties. It implements IFinancialAccount, so it can sit
 * in a FinancialAccountCollection alongside FinancialAccountAnomaly. The typed properties read and
 * write their own private fields and never touch the dictionary. Setting Balance therefore adds no
 * key, and adding a dictionary entry changes no property. No property checks or converts its
 * value, and no field has an initializer. References and nullables start as null, and the
 * ServiceCodes, ProductType and ProductCategory fields start at their type's default.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Core.Consumer.Accounts
{
    [DataRoot("account")]
    public partial class FinancialAccount
        : Dictionary<string, IFinancialAccountComponent>, IFinancialAccount
    {
        /// <summary>
        /// Id, Snapshot, Nickname, AccountNumber and RoutingNumber are plain strings stored as
        /// given; null, empty, or repeated values across accounts are not rejected.
        /// </summary>
        private string _id;
        private string _snapshot;
        private string _nickname;
        private string _accountNumber;
        private string _routingNumber;
        /// <summary>
        /// The field is nullable, so an account with no sort position (null) stays distinct from
        /// one at position 0.
        /// </summary>
        private int? _sortOrder;
        private DateTime? _opened;
        /// <summary>
        /// Services and HiddenFrom share the ServiceCodes type but are separate fields; assigning
        /// one never changes the other.
        /// </summary>
        private ServiceCodes _services;
        private ServiceCodes _hiddenFrom;
        /// <summary>
        /// Product and Category are set independently, and nothing here keeps the two consistent
        /// with each other.
        /// </summary>
        private ProductType _product;
        private ProductCategory _category;
        /// <summary>
        /// Holds the AccountBalance by reference. The getter returns the very instance that was
        /// set, so edits made through it appear in this account, and one instance assigned to two
        /// accounts is shared between them.
        /// </summary>
        private AccountBalance _balance;
        private HostingInstitution _institution;
        private Core.Consumer.Accounts.Components.RelatedAddresses _addresses;
        private Core.Consumer.Transactions.TransactionLimits _limits;
        private StatementSettings _statements;
        private Core.Consumer.Accounts.Components.AssetInterestEarned _interestEarned;
        private Core.Consumer.Accounts.Components.LiabilityInterestCharged _interestCharged;
        private Core.Consumer.Accounts.Components.PaymentSchedule _payments;
        private Core.Consumer.Accounts.Components.Collateral _collateral;
        private Core.Consumer.Accounts.Components.DepositMaturity _maturity;

        /// <summary>
        /// Keys differ from property names in places. For example, AccountNumber uses "number",
        /// RoutingNumber uses "routing", SortOrder uses "order" and HiddenFrom uses "hidden_from".
        /// </summary>
        [DataProperty("id", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Snapshot uses the same key, "snapshot", as FinancialAccountSummary.Snapshot, but the two
        /// are separate fields and are not kept in sync.
        /// </summary>
        [DataProperty("snapshot", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Snapshot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _snapshot;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _snapshot = value;
            }
        }
        /// <summary>
        /// Nickname may be null, and nothing here falls back to AccountNumber or any other value.
        /// </summary>
        [DataProperty("nickname", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Nickname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _nickname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _nickname = value;
            }
        }
        /// <summary>
        /// The key "number" is the same one FinancialAccountReference.AccountNumber uses, so both
        /// types expose the account number under one name.
        /// </summary>
        [DataProperty("number", DataSetType.ObjectProperty, DataSetType.Request)]
        public string AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _accountNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accountNumber = value;
            }
        }
        /// <summary>
        /// The value is stored as a string, so leading zeros and formatting are kept exactly as
        /// set.
        /// </summary>
        [DataProperty("routing", DataSetType.ObjectProperty, DataSetType.Request)]
        public string RoutingNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _routingNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _routingNumber = value;
            }
        }
        [DataProperty("order", DataSetType.ObjectProperty, DataSetType.Request)]
        public int? SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sortOrder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sortOrder = value;
            }
        }
        /// <summary>
        /// This is the only property in this class whose attribute adds Format = "date", matching
        /// AccountBalance.AsOf.
        /// </summary>
        [DataProperty("opened", DataSetType.ObjectProperty, DataSetType.Request, Format = "date")]
        public DateTime? Opened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _opened;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _opened = value;
            }
        }
        [DataProperty("services", DataSetType.ObjectProperty, DataSetType.Request)]
        public ServiceCodes Services
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _services;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _services = value;
            }
        }
        [DataProperty("hidden_from", DataSetType.ObjectProperty, DataSetType.Request)]
        public ServiceCodes HiddenFrom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hiddenFrom;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hiddenFrom = value;
            }
        }
        [DataProperty("product", DataSetType.ObjectProperty, DataSetType.Request)]
        public ProductType Product
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _product;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _product = value;
            }
        }
        [DataProperty("category", DataSetType.ObjectProperty, DataSetType.Request)]
        public ProductCategory Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _category;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _category = value;
            }
        }
        /// <summary>
        /// Balance and the component properties below may stay null, so callers must check before
        /// reading nested values such as Balance.Current.
        /// </summary>
        [DataProperty("balance", DataSetType.ObjectProperty, DataSetType.Request)]
        public AccountBalance Balance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _balance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _balance = value;
            }
        }
        /// <summary>
        /// Institution is independent of RoutingNumber; setting one does not update the other.
        /// </summary>
        [DataProperty("institution", DataSetType.ObjectProperty, DataSetType.Request)]
        public HostingInstitution Institution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _institution;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _institution = value;
            }
        }
        /// <summary>
        /// This and most component types below are written with their full namespace,
        /// Core.Consumer.Accounts.Components. The exceptions are TransactionLimits, which comes
        /// from Core.Consumer.Transactions, and StatementSettings, which is unqualified.
        /// </summary>
        [DataProperty("addresses", DataSetType.ObjectProperty, DataSetType.Request)]
        public Core.Consumer.Accounts.Components.RelatedAddresses Addresses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addresses;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _addresses = value;
            }
        }
        [DataProperty("limits", DataSetType.ObjectProperty, DataSetType.Request)]
        public Core.Consumer.Transactions.TransactionLimits Limits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _limits;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _limits = value;
            }
        }
        [DataProperty("statements", DataSetType.ObjectProperty, DataSetType.Request)]
        public StatementSettings Statements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _statements;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _statements = value;
            }
        }
        /// <summary>
        /// InterestEarned and InterestCharged are separate fields with separate keys. An account
        /// can have either, both or neither set, since nothing here enforces a choice.
        /// </summary>
        [DataProperty("interest_earned", DataSetType.ObjectProperty, DataSetType.Request)]
        public Core.Consumer.Accounts.Components.AssetInterestEarned InterestEarned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _interestEarned;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _interestEarned = value;
            }
        }
        [DataProperty("interest_charged", DataSetType.ObjectProperty, DataSetType.Request)]
        public Core.Consumer.Accounts.Components.LiabilityInterestCharged InterestCharged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _interestCharged;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _interestCharged = value;
            }
        }
        /// <summary>
        /// Payments, Collateral and Maturity, like every component property, are stored as given,
        /// and assigning null clears the component.
        /// </summary>
        [DataProperty("payments", DataSetType.ObjectProperty, DataSetType.Request)]
        public Core.Consumer.Accounts.Components.PaymentSchedule Payments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _payments;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _payments = value;
            }
        }
        [DataProperty("collateral", DataSetType.ObjectProperty, DataSetType.Request)]
        public Core.Consumer.Accounts.Components.Collateral Collateral
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _collateral;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _collateral = value;
            }
        }
        [DataProperty("maturity", DataSetType.ObjectProperty, DataSetType.Request)]
        public Core.Consumer.Accounts.Components.DepositMaturity Maturity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maturity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maturity = value;
            }
        }
    }
}
