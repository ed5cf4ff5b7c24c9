/*
 * Models a debit card as a plain data holder. Twenty private fields are each exposed through one
 * property, and each property carries an Enterprise.Serialization attribute with a lower-case key.
 * Scalar values (numbers, strings, the opening date) use DataAttribute with DataSetType.Common
 * only. Nested objects such as accounts, address, balance and features use DataProperty with both
 * Common and Default. Nothing is validated or derived; reads are public, and most setters are
 * protected internal, except Address, Restrictions and Features, whose setters are public.
 */
namespace Bank.Online.DebitCards
{
    using Bank.Online.Accounts;
    using Bank.Online.Contacts;
    using Bank.Online.Security;
    using Enterprise.Serialization;
    using Enterprise.ServiceModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Name and Namespace set the type's identity for the DataContractSerializer, and DataRoot
    /// gives the root key "debit_card".
    /// </summary>
    [DataContract(Name = "DebitCard", Namespace = "urn: bank:online:debitcards")]
    [DataRoot("debit_card")]
    public class DebitCard
    {
        /// <summary>
        /// Integer key that stays 0 until assigned, so within this class an unset card reads the
        /// same as one whose reference really is 0.
        /// </summary>
        private int reference;
        private string nonce;
        private string nickname;
        private string mask;
        private int sortOrder;
        private string nameOnCard;
        private string hash;
        private string cardClass;
        /// <summary>
        /// A DateTime is not nullable, so on a new instance this holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        private System.DateTime opened;
        private BankAccountReference primaryAccount;
        private BankAccountReference secondaryAccount;
        private ContactInformation address;
        private EligibleFeatures permissions;
        private FeatureVisibilitySettings visibility;
        /// <summary>
        /// Typed as the IDebitCardRestrictions interface, so any implementation can be stored here;
        /// the enrollment request uses the concrete DebitCardRestrictions instead.
        /// </summary>
        private IDebitCardRestrictions restrictions;
        private ProductType product;
        private ProductCategory category;
        private AccountBalance balance;
        private HostingInstitution institution;
        private DebitCardFeatureCollection features;

        /// <summary>
        /// The key string is independent of the property name, as with "sort" for SortOrder and
        /// "class" for Class below.
        /// </summary>
        [DataAttribute("reference", DataSetType.Common)]
        public int Reference
        {
            get { return reference; }
            // NoInlining stops the JIT from inlining this setter, and every setter and constructor
            // in this class carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { reference = value; }
        }

        [DataAttribute("nonce", DataSetType.Common)]
        public string Nonce
        {
            get { return nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { nonce = value; }
        }

        [DataAttribute("nickname", DataSetType.Common)]
        public string Nickname
        {
            get { return nickname; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { nickname = value; }
        }

        [DataAttribute("mask", DataSetType.Common)]
        public string Mask
        {
            get { return mask; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { mask = value; }
        }

        [DataAttribute("sort", DataSetType.Common)]
        public int SortOrder
        {
            get { return sortOrder; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { sortOrder = value; }
        }

        [DataAttribute("nameOnCard", DataSetType.Common)]
        public string NameOnCard
        {
            get { return nameOnCard; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { nameOnCard = value; }
        }

        [DataAttribute("hash", DataSetType.Common)]
        public string Hash
        {
            get { return hash; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { hash = value; }
        }

        /// <summary>
        /// The backing field is cardClass because class is a C# keyword.
        /// </summary>
        [DataAttribute("class", DataSetType.Common)]
        public string Class
        {
            get { return this.cardClass; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { this.cardClass = value; }
        }

        /// <summary>
        /// This is the only DateTime in the class, and the only member that passes a Format
        /// ("date") to its attribute.
        /// </summary>
        [DataAttribute("opened", DataSetType.Common, Format = "date")]
        public System.DateTime Opened
        {
            get { return opened; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { opened = value; }
        }

        /// <summary>
        /// From here on the members hold objects and use DataProperty with both Common and Default.
        /// The primary and secondary accounts are separate references, and either one can stay
        /// null.
        /// </summary>
        [DataProperty("primary_account", DataSetType.Common, DataSetType.Default)]
        public BankAccountReference PrimaryAccount
        {
            get { return primaryAccount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { primaryAccount = value; }
        }

        [DataProperty("secondary_account", DataSetType.Common, DataSetType.Default)]
        public BankAccountReference SecondaryAccount
        {
            get { return secondaryAccount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { secondaryAccount = value; }
        }

        /// <summary>
        /// Public setter, one of three with Restrictions and Features, so code outside the assembly
        /// can replace the address; its key is "primary_address".
        /// </summary>
        [DataProperty("primary_address", DataSetType.Common, DataSetType.Default)]
        public ContactInformation Address
        {
            get { return address; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { address = value; }
        }

        [DataProperty("permissions", DataSetType.Common, DataSetType.Default)]
        public EligibleFeatures Permissions
        {
            get { return permissions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { permissions = value; }
        }

        [DataProperty("visibility", DataSetType.Common, DataSetType.Default)]
        public FeatureVisibilitySettings Visibility
        {
            get { return visibility; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { visibility = value; }
        }

        [DataProperty("restrictions", DataSetType.Common, DataSetType.Default)]
        public IDebitCardRestrictions Restrictions
        {
            get { return restrictions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { restrictions = value; }
        }

        [DataProperty("product", DataSetType.Common, DataSetType.Default)]
        public ProductType Product
        {
            get { return product; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { product = value; }
        }

        [DataProperty("category", DataSetType.Common, DataSetType.Default)]
        public ProductCategory Category
        {
            get { return category; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { category = value; }
        }

        [DataProperty("balance", DataSetType.Common, DataSetType.Default)]
        public AccountBalance Balance
        {
            get { return balance; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { balance = value; }
        }

        [DataProperty("institution", DataSetType.Common, DataSetType.Default)]
        public HostingInstitution Institution
        {
            get { return institution; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { institution = value; }
        }

        /// <summary>
        /// Nothing in this class creates the collection, so it is null until a caller assigns one
        /// through the public setter.
        /// </summary>
        [DataProperty("features", DataSetType.Common, DataSetType.Default)]
        public DebitCardFeatureCollection Features
        {
            get { return features; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { features = value; }
        }

        /// <summary>
        /// Leaves every field at its default: 0 for ints, null for references and DateTime.MinValue
        /// for Opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCard()
        { }
    }
}
