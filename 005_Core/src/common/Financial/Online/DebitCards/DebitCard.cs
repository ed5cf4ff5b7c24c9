namespace Bank.Online.DebitCards
{
    using Bank.Online.Accounts;
    using Bank.Online.Contacts;
    using Bank.Online.Security;
    using Enterprise.Serialization;
    using Enterprise.ServiceModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [DataContract(Name = "DebitCard", Namespace = "urn: bank:online:debitcards")]
    [DataRoot("debit_card")]
    public class DebitCard
    {
        private int reference;
        private string nonce;
        private string nickname;
        private string mask;
        private int sortOrder;
        private string nameOnCard;
        private string hash;
        private string cardClass;
        private System.DateTime opened;
        private BankAccountReference primaryAccount;
        private BankAccountReference secondaryAccount;
        private ContactInformation address;
        private EligibleFeatures permissions;
        private FeatureVisibilitySettings visibility;
        private IDebitCardRestrictions restrictions;
        private ProductType product;
        private ProductCategory category;
        private AccountBalance balance;
        private HostingInstitution institution;
        private DebitCardFeatureCollection features;

        [DataAttribute("reference", DataSetType.Common)]
        public int Reference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("nonce", DataSetType.Common)]
        public string Nonce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("nickname", DataSetType.Common)]
        public string Nickname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("mask", DataSetType.Common)]
        public string Mask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("sort", DataSetType.Common)]
        public int SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("nameOnCard", DataSetType.Common)]
        public string NameOnCard
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("hash", DataSetType.Common)]
        public string Hash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("class", DataSetType.Common)]
        public string Class
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("opened", DataSetType.Common, Format = "date")]
        public System.DateTime Opened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("primary_account", DataSetType.Common, DataSetType.Default)]
        public BankAccountReference PrimaryAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("secondary_account", DataSetType.Common, DataSetType.Default)]
        public BankAccountReference SecondaryAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("primary_address", DataSetType.Common, DataSetType.Default)]
        public ContactInformation Address
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("permissions", DataSetType.Common, DataSetType.Default)]
        public EligibleFeatures Permissions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("visibility", DataSetType.Common, DataSetType.Default)]
        public FeatureVisibilitySettings Visibility
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("restrictions", DataSetType.Common, DataSetType.Default)]
        public IDebitCardRestrictions Restrictions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("product", DataSetType.Common, DataSetType.Default)]
        public ProductType Product
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("category", DataSetType.Common, DataSetType.Default)]
        public ProductCategory Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("balance", DataSetType.Common, DataSetType.Default)]
        public AccountBalance Balance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("institution", DataSetType.Common, DataSetType.Default)]
        public HostingInstitution Institution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("features", DataSetType.Common, DataSetType.Default)]
        public DebitCardFeatureCollection Features
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCard()
        { }
    }
}
