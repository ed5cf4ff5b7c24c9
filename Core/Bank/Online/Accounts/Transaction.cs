/*
 * Holds one account transaction as read from the service and exposes derived display values for a
 * Xamarin.Forms transaction list. The raw fields can only be set from this assembly or from
 * subclasses. The computed properties read those fields on every get and cache nothing. HasImage
 * drives most of the presentation: true selects the pending styles and italics, false marks the
 * transaction cleared, and null means neither. Null is also the only state in which
 * ShowRunningBalance can be switched on. Styles are looked up by key in the current application's
 * resources on each read, so Application.Current must exist when a binding reads them.
 */
using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

using Xamarin.Forms;

namespace Bank.Online.Accounts
{
	[DataRoot("item")]
	[DataContract(Name = "Transaction", Namespace = "urn:bank:online:acounts")]
	public partial class Transaction : ISortableTransaction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Transaction()
		{
		}

		private string _id;
		[DataMember]
		[DataAttribute("id", DataSetType.Read)]
		public string Id
		{
			get { return _id; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _id = value; }
		}
		
		/// <summary>
		/// Occurred also feeds Group, so it decides which day header the row falls under.
		/// </summary>
		private DateTime _occurred;
		[DataMember]
		[DataAttribute("date", DataSetType.Read, Format = "date")]
		public DateTime Occurred 
		{
			get { return _occurred; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _occurred = value; }
		}

		/// <summary>
		/// Nullable, and none of the display properties in this class read it.
		/// </summary>
		private DateTime? _effective;
		[DataMember]
		[DataAttribute("effective", DataSetType.Read, Format = "date")]
		public DateTime? Effective
		{
			get { return _effective; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _effective = value; }
		}

		private TransactionLedgerType _ledgerType;
		[DataMember]
		[DataAttribute("ledger_type", DataSetType.Read)]
		public TransactionLedgerType LedgerType
		{
			get { return _ledgerType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _ledgerType = value; }
		}

		/// <summary>
		/// Serialized with two decimal places, while AmountText formats it as currency in the
		/// current culture.
		/// </summary>
		private decimal _amount;
		[DataMember]
		[DataAttribute("amount", DataSetType.Read, Format = "0.00")]
		public decimal Amount
		{
			get { return _amount; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _amount = value; }
		}

		/// <summary>
		/// Null when the service sends no balance; BalanceText then returns null and
		/// IsNegativeBalance returns false.
		/// </summary>
		private decimal? _balance;
		[DataMember]
		[DataAttribute("balance", DataSetType.Read, Format = "0.00")]
		public decimal? Balance
		{
			get { return _balance; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _balance = value; }
		}

		/// <summary>
		/// The displayed status does not come from this field; StatusText is derived from HasImage
		/// alone.
		/// </summary>
		private Enum<TransactionStatus> _status;
		[DataMember]
		[DataAttribute("status", DataSetType.Read)]
		public Enum<TransactionStatus> Status
		{
			get { return _status; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _status = value; }
		}

		/// <summary>
		/// Mapped as a nested property rather than an attribute, and it may be null, which
		/// TransactionTypeText guards with a null-conditional check.
		/// </summary>
		private TransactionType _type;
		[DataMember]
		[DataProperty("type", DataSetType.Read, DataSetType.ReadStream)]
		public TransactionType Type
		{
			get { return _type; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _type = value; }
		}

		private string _description;
		[DataMember]
		[DataAttribute("desc", DataSetType.Read)]
		public string Description 
		{
			get { return _description; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _description = value; }
		}

		private int? _serial;
		[DataMember]
		[DataAttribute("serial", DataSetType.Read)]
		public int? Serial
		{
			get { return _serial; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _serial = value; }
		}

		/// <summary>
		/// Tri-state flag that every styling, status and visibility property below branches on,
		/// with null usually treated as false.
		/// </summary>
		private bool? _hasImage;
		[DataMember]
		[DataAttribute("image", DataSetType.Read)]
		public bool? HasImage
		{
			get { return _hasImage; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _hasImage = value; }
		}

		/// <summary>
		/// Backing field for ShowRunningBalance; it starts as false, so the running balance is
		/// hidden until the setter accepts a true value.
		/// </summary>
		private bool bmo;

		/// <summary>
		/// Each of these lookups casts with as, so a resource under this key that is not a Style
		/// yields null rather than an exception.
		/// </summary>
		private static Style TransactionTablePrimaryLine
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Application.Current.Resources["transaction-table-primary-line"] as Style;
			}
		}
		private static Style TransactionTablePrimaryLinePending
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Application.Current.Resources["transaction-table-primary-line-pending"] as Style;
			}
		}
		private static Style TransactionTableSubText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Application.Current.Resources["transaction-table-sub-text"] as Style;
			}
		}
		private static Style TransactionTableSubTextPending
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return Application.Current.Resources["transaction-table-sub-text-pending"] as Style;
			}
		}
		/// <summary>
		/// Description and Amount share the primary line style, switching to the pending variant
		/// only when HasImage is true.
		/// </summary>
		public Style DescriptionLabelStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return (HasImage ?? false) ? TransactionTablePrimaryLinePending : TransactionTablePrimaryLine;
			}
		}
		public Style AmountLabelStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return (HasImage ?? false) ? TransactionTablePrimaryLinePending : TransactionTablePrimaryLine;
			}
		}
		public Style StatusLabelStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return (HasImage ?? false) ? TransactionTableSubTextPending : TransactionTableSubText;
			}
		}
		/// <summary>
		/// Returns null instead of a style whenever ShowRunningBalance is false.
		/// </summary>
		public Style BalanceTextStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ShowRunningBalance ? TransactionTablePrimaryLine : null;
			}
		}
		/// <summary>
		/// Formats the date as weekday, month name, two-digit day and four-digit year in the
		/// current culture and drops the time. All transactions on the same calendar day therefore
		/// produce the same string and can be grouped under it.
		/// </summary>
		public string Group 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Occurred.ToString(@"dddd, MMMM dd, yyyy");
		}

		/// <summary>
		/// A null Description stays null instead of throwing.
		/// </summary>
		public string DescriptionText 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Description?.Trim();
		}

		/// <summary>
		/// Hidden only for cleared rows, where HasImage is false. When HasImage is true ("Pending")
		/// or null (no status), StatusText is not "Cleared", so this is true.
		/// </summary>
		public bool IsTransactionTypeVisible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => StatusText != "Cleared";
		}

		/// <summary>
		/// Falls back to StatusText when Type is null or its description is blank. For example, a
		/// null Type with HasImage true gives "Pending", and a null Type with HasImage null gives
		/// null.
		/// </summary>
		public string TransactionTypeText 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => !string.IsNullOrWhiteSpace(Type?.Description) ? Type.Description.Trim() : StatusText;
		}

		/// <summary>
		/// True only when HasImage is exactly false, which is the same case in which StatusText is
		/// "Cleared".
		/// </summary>
		public bool IsRejectImageVisible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => HasImage != null && !(HasImage ?? false);
		}

		/// <summary>
		/// The lifted comparison yields false for a null Balance, so a missing balance is never
		/// shown as negative.
		/// </summary>
		public bool IsNegativeBalance         
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Balance < 0;
		}

		/// <summary>
		/// Shown only when HasImage is true; null counts as false.
		/// </summary>
		public bool IsRedBarVisible         
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => HasImage ?? false;
		}

		public FontAttributes DescriptionLabelAttribute
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => (HasImage ?? false) ? FontAttributes.Italic : FontAttributes.None;
		}

		public FontAttributes StatusLabelAttribute
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => (HasImage ?? false) ? FontAttributes.Italic : FontAttributes.None;
		}

		/// <summary>
		/// Maps true to "Pending", false to "Cleared" and null to null. IsTransactionTypeVisible
		/// compares against the literal "Cleared", so renaming these strings changes its result.
		/// </summary>
		public string StatusText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => HasImage != null ? (bool)HasImage ? "Pending" : "Cleared" : null;
		}

		/// <summary>
		/// Null when there is no balance; otherwise formatted as currency using the current
		/// culture.
		/// </summary>
		public string BalanceText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Balance.HasValue ? ((decimal)Balance).ToString(@"C") : null;
		}

		/// <summary>
		/// Unlike BalanceText, this is never null because Amount is not nullable.
		/// </summary>
		public string AmountText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Amount.ToString(@"C");
		}

		public FontAttributes AmountLabelAttribute
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => (HasImage ?? false) ? FontAttributes.Italic : FontAttributes.None;
		}

		/// <summary>
		/// The setter stores the value only when HasImage is null, so setting true on a pending or
		/// cleared row stores false. The check runs only at assignment time: HasImage must be set
		/// first, because a later change to HasImage leaves the stored value as it was.
		/// BalanceTextStyle reads this property to pick its style.
		/// </summary>
		public bool ShowRunningBalance
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => bmo; set => bmo = HasImage == null && value;
		}
	}
}
