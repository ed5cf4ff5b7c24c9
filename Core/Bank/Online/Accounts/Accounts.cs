/*
 * Defines the data shapes for online-banking account data: a full bank account with its balance,
 * features, permissions and settings, a lighter account reference, the lists that hold them, and
 * the response types that wrap them. Each type carries two sets of mapping attributes: the
 * DataContract and DataMember pair read by System.Runtime.Serialization, and the
 * Enterprise.Serialization root, attribute and property markers that give each member its wire
 * name. The responses derive from Enterprise.ServiceModel.Ack and nest the other types. A summary
 * holds a BankAccountCollection, an account response holds one BankAccount, and an activity
 * response holds a BankAccountReference along with criteria and transactions. Most setters are
 * internal or protected internal, so only code in this assembly or a subclass fills them, while
 * outside callers can only read them.
 */
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
    /// <summary>
    /// Pairs the transaction search criteria with the matching transactions and names the account
    /// in its lighter BankAccountReference form rather than as a full BankAccount. Unlike the other
    /// responses here, all its setters are public.
    /// </summary>
    [DataRootAttribute("response")]
    [DataContract(Name = "AccountActivityResponse", Namespace = "http://schemas.sytador.example/bank/online/account")]
    public class AccountActivityResponse : Enterprise.ServiceModel.Ack
    {
        [DataMember]
        [DataPropertyAttribute("criteria", DataSetType.Always, DataSetType.None)]
        public TransactionSearchCriteria Criteria { get; set; }
        [DataMember]
        [DataPropertyAttribute("account", DataSetType.Always, DataSetType.None)]
        public BankAccountReference Account { get; set; }
        [DataMember]
        [DataPropertyAttribute("transactions", DataSetType.Always, DataSetType.None)]
        public TransactionCollection Transactions { get; set; }
    }
    /// <summary>
    /// Balance snapshot for one account, dated by AsOf. Every amount is a nullable decimal, so a
    /// figure can be absent (null) rather than zero, and readers must check for null before doing
    /// arithmetic. Only code in this assembly can set any member.
    /// </summary>
    [DataRootAttribute("balance")]
    [DataContract(Name = "AccountBalance", Namespace = "urn:bank:online:acounts")]
    public class AccountBalance
    {
        [DataMember]
        [DataAttributeAttribute("as_of", DataSetType.Always, Format = "date")]
        public System.DateTime AsOf { get; internal set; }
        [DataMember]
        [DataAttributeAttribute("limit", DataSetType.Always)]
        public System.Decimal? Limit { get; internal set; }
        [DataMember]
        [DataAttributeAttribute("posted", DataSetType.Always)]
        public System.Decimal? Posted { get; internal set; }
        [DataMember]
        [DataAttributeAttribute("pending", DataSetType.Always)]
        public System.Decimal? Pending { get; internal set; }
        [DataMember]
        [DataAttributeAttribute("current", DataSetType.Always)]
        public System.Decimal? Current { get; internal set; }
        [DataMember]
        [DataAttributeAttribute("reserved", DataSetType.Always)]
        public System.Decimal? Reserved { get; internal set; }
    }
    /// <summary>
    /// List of IAccountFeature values. Because the element type is an interface, any serializer
    /// that reads this list must be told which concrete feature types it may contain.
    /// </summary>
    [DataRootAttribute("features")]
    [CollectionDataContract(Name = "AccountFeatureCollection", Namespace = "urn:bank:online:acounts")]
    public class AccountFeatureCollection : System.Collections.Generic.List<IAccountFeature>
    {
        /// <summary>
        /// The three constructors mirror those of List: one creates an empty list, one presizes it
        /// by capacity, and one copies the items of an existing sequence. A negative capacity makes
        /// List throw.
        /// </summary>
        public AccountFeatureCollection()
        {
        }

        public AccountFeatureCollection(int capacity) : base(capacity)
        {
        }

        public AccountFeatureCollection(System.Collections.Generic.IEnumerable<IAccountFeature> collection) : base(collection)
        {
        }
    }
    /// <summary>
    /// Carries a single full BankAccount, which only this assembly or a subclass can assign.
    /// </summary>
    [DataRootAttribute("response")]
    [DataContract(Name = "AccountResponse", Namespace = "urn:bank:online:acounts")]
    public class AccountResponse : Enterprise.ServiceModel.Ack
    {
        [DataMember]
        [DataPropertyAttribute("account", DataSetType.Always, DataSetType.None)]
        public BankAccount Account { get; protected internal set; }
    }
    /// <summary>
    /// Carries every account in a summary as a BankAccountCollection, which only this assembly or a
    /// subclass can assign.
    /// </summary>
    [DataRootAttribute("response")]
    [DataContract(Name = "AccountSummaryResponse", Namespace = "urn:bank:online:acounts")]
    public class AccountSummaryResponse : Enterprise.ServiceModel.Ack
    {
        [DataMember]
        [DataPropertyAttribute("accounts", DataSetType.Always, DataSetType.None)]
        public BankAccountCollection Accounts { get; protected internal set; }
    }
    /// <summary>
    /// Full account record, including the complete number, routing numbers, permissions,
    /// visibility, product, balance, features and statement settings. BankAccountReference carries
    /// only a subset of these fields.
    /// </summary>
    [DataRootAttribute("account")]
    [DataContract(Name = "BankAccount", Namespace = "urn:bank:online:acounts")]
    public class BankAccount
    {
        [DataMember]
        [DataAttributeAttribute("reference", DataSetType.Always)]
        public int Reference { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("account", DataSetType.Always)]
        public string Account { get; protected internal set; }
        /// <summary>
        /// Nonce has the Enterprise mapping but no DataMember. Because the class is a DataContract,
        /// DataContractSerializer leaves it out, while its public setter lets any caller assign it.
        /// </summary>
        [DataAttributeAttribute("nonce", DataSetType.Always)]
        public string Nonce { get; set; }
        [DataMember]
        [DataAttributeAttribute("nickname", DataSetType.Always)]
        public string Nickname { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("mask", DataSetType.Always)]
        public string Mask { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("full_number", DataSetType.Always)]
        public string FullNumber { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("routing", DataSetType.Always)]
        public string RoutingNumber { get; protected internal set; }
        /// <summary>
        /// WireRoutingNumber has a public setter, unlike RoutingNumber, so code outside this
        /// assembly can change it.
        /// </summary>
        [DataMember]
        [DataAttributeAttribute("wire_routing", DataSetType.Always)]
        public string WireRoutingNumber { get; set; }
        [DataMember]
        [DataAttributeAttribute("sort", DataSetType.Always)]
        public int SortOrder { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("opened", DataSetType.Always, Format = "date")]
        public System.DateTime Opened { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("permissions", DataSetType.Always, DataSetType.None)]
        public Security.EligibleFeatures Permissions { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("visibility", DataSetType.Always, DataSetType.None)]
        public Security.FeatureVisibilitySettings Visibility { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("product", DataSetType.Always, DataSetType.None)]
        public ProductType Product { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("category", DataSetType.Always, DataSetType.None)]
        public ProductCategory Category { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("balance", DataSetType.Always, DataSetType.None)]
        public AccountBalance Balance { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("institution", DataSetType.Always, DataSetType.None)]
        public HostingInstitution Institution { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("features", DataSetType.Always, DataSetType.None)]
        public AccountFeatureCollection Features { get; protected internal set; }
        /// <summary>
        /// The property is named Transactions but is mapped under the wire name "limits". When
        /// tracing data between the wire and the code, search for the attribute string rather than
        /// the property name.
        /// </summary>
        [DataMember]
        [DataPropertyAttribute("limits", DataSetType.Always, DataSetType.None)]
        public Bank.Online.Transactions.TransactionSettingsCollection Transactions { get; set; }
        [DataMember]
        [DataPropertyAttribute("statements", DataSetType.Always, DataSetType.None)]
        public Statements.StatementSettings Statements { get; protected internal set; }
        /// <summary>
        /// IsSelected and FormattedBalance carry neither DataMember nor an Enterprise mapping
        /// attribute, so DataContractSerializer skips both of them.
        /// </summary>
        public bool IsSelected { get; set; }
        public string FormattedBalance { get; }
    }
    /// <summary>
    /// List of full BankAccount records. It is used by AccountSummaryResponse and by the bill-pay
    /// response for its eligible funding accounts. Its constructors behave the same way as
    /// AccountFeatureCollection's.
    /// </summary>
    [DataRootAttribute("accounts")]
    [CollectionDataContract(Name = "BankAccountCollection", Namespace = "urn:bank:online:acounts")]
    public class BankAccountCollection : System.Collections.Generic.List<BankAccount>
    {
        public BankAccountCollection()
        {
        }

        public BankAccountCollection(int capacity) : base(capacity)
        {
        }

        public BankAccountCollection(System.Collections.Generic.IEnumerable<BankAccount> collection) : base(collection)
        {
        }
    }
    /// <summary>
    /// Lighter form of an account: reference, nickname, mask, sort order, institution, product and
    /// balance, without the full number, routing numbers, permissions or features.
    /// AccountActivityResponse uses this form to name its account.
    /// </summary>
    [DataRootAttribute("account")]
    [DataContract(Name = "BankAccountReference", Namespace = "urn:bank:online:acounts")]
    public class BankAccountReference
    {
        public static BankAccountReference RestrictedAccount { get; }
        [DataMember]
        [DataAttributeAttribute("reference", DataSetType.Always)]
        public int Reference { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("nickname", DataSetType.Always)]
        public string Nickname { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("mask", DataSetType.Always)]
        public string Mask { get; protected internal set; }
        [DataMember]
        [DataAttributeAttribute("sort", DataSetType.Always)]
        public int SortOrder { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("institution", DataSetType.Always, DataSetType.None)]
        public HostingInstitution Institution { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("product", DataSetType.Always, DataSetType.None)]
        public ProductType Product { get; protected internal set; }
        [DataMember]
        [DataPropertyAttribute("balance", DataSetType.Always, DataSetType.None)]
        public AccountBalance Balance { get; protected internal set; }
    }
}
