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

		private string bmd;
		[DataMember]
		[DataAttribute("id", DataSetType.Read)]
		public string Id
		{
			get { return bmd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmd = value; }
		}
		
		private DateTime bme;
		[DataMember]
		[DataAttribute("date", DataSetType.Read, Format = "date")]
		public DateTime Occurred 
		{
			get { return bme; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bme = value; }
		}

		private DateTime? bmf;
		[DataMember]
		[DataAttribute("effective", DataSetType.Read, Format = "date")]
		public DateTime? Effective
		{
			get { return bmf; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmf = value; }
		}

		private TransactionLedgerType bmg;
		[DataMember]
		[DataAttribute("ledger_type", DataSetType.Read)]
		public TransactionLedgerType LedgerType
		{
			get { return bmg; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmg = value; }
		}

		private decimal bmh;
		[DataMember]
		[DataAttribute("amount", DataSetType.Read, Format = "0.00")]
		public decimal Amount
		{
			get { return bmh; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmh = value; }
		}

		private decimal? bmi;
		[DataMember]
		[DataAttribute("balance", DataSetType.Read, Format = "0.00")]
		public decimal? Balance
		{
			get { return bmi; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmi = value; }
		}

		private Enum<TransactionStatus> bmj;
		[DataMember]
		[DataAttribute("status", DataSetType.Read)]
		public Enum<TransactionStatus> Status
		{
			get { return bmj; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmj = value; }
		}

		private TransactionType bmk;
		[DataMember]
		[DataProperty("type", DataSetType.Read, DataSetType.ReadStream)]
		public TransactionType Type
		{
			get { return bmk; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmk = value; }
		}

		private string bml;
		[DataMember]
		[DataAttribute("desc", DataSetType.Read)]
		public string Description 
		{
			get { return bml; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bml = value; }
		}

		private int? bmm;
		[DataMember]
		[DataAttribute("serial", DataSetType.Read)]
		public int? Serial
		{
			get { return bmm; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmm = value; }
		}

		private bool? bmn;
		[DataMember]
		[DataAttribute("image", DataSetType.Read)]
		public bool? HasImage
		{
			get { return bmn; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { bmn = value; }
		}

		private bool bmo;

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
		public Style BalanceTextStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ShowRunningBalance ? TransactionTablePrimaryLine : null;
			}
		}
		public string Group 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Occurred.ToString(@"dddd, MMMM dd, yyyy");
		}

		public string DescriptionText 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Description?.Trim();
		}

		public bool IsTransactionTypeVisible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => StatusText != "Cleared";
		}

		public string TransactionTypeText 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => !string.IsNullOrWhiteSpace(Type?.Description) ? Type.Description.Trim() : StatusText;
		}

		public bool IsRejectImageVisible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => HasImage != null && !(HasImage ?? false);
		}

		public bool IsNegativeBalance         
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Balance < 0;
		}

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

		public string StatusText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => HasImage != null ? (bool)HasImage ? "Pending" : "Cleared" : null;
		}

		public string BalanceText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => Balance.HasValue ? ((decimal)Balance).ToString(@"C") : null;
		}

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

		public bool ShowRunningBalance
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => bmo; set => bmo = HasImage == null && value;
		}
	}
}
