/*
 * Carries the filters for a transaction search: a result cap, an optional date range, before and
 * after anchors, pending and posted inclusion flags, a free-text query, a sort field and a sort
 * direction. Every member is public, read-write and nullable or a reference type, so any value
 * left unset stays null. The class enforces no relation between members; for example, From may be
 * later than Thru, or both anchors may be set. The same type comes back in
 * TransactionSearchResponse.Criteria.
 */
using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[DataRoot("criteria")]
	[DataContract(Name = "TransactionSearchCriteria", Namespace = "urn:bank:online:acounts")]
	public class TransactionSearchCriteria
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TransactionSearchCriteria()
		{
		}

		/// <summary>
		/// No range check is made here, so zero or negative values are kept exactly as assigned.
		/// </summary>
		private int? _max;
		[DataMember]
		[DataAttribute("max", DataSetType.Read)]
		public int? Max 
		{
			get { return _max; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _max = value; }
		}

		/// <summary>
		/// From and Thru share the "date" format and are independent; either one, both or neither
		/// may be null.
		/// </summary>
		private DateTime? _from;
		[DataMember]
		[DataAttribute("from", DataSetType.Read, Format = "date")]
		public DateTime? From
		{
			get { return _from; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _from = value; }
		}

		private DateTime? _thru;
		[DataMember]
		[DataAttribute("thru", DataSetType.Read, Format = "date")]
		public DateTime? Thru
		{
			get { return _thru; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _thru = value; }
		}

		/// <summary>
		/// AfterTransaction and BeforeTransaction are plain strings with no format or emptiness
		/// check in this class.
		/// </summary>
		private string _afterTransaction;
		[DataMember]
		[DataAttribute("after", DataSetType.Read)]
		public string AfterTransaction
		{
			get { return _afterTransaction; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _afterTransaction = value; }
		}

		private string _beforeTransaction;
		[DataMember]
		[DataAttribute("before", DataSetType.Read)]
		public string BeforeTransaction
		{
			get { return _beforeTransaction; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _beforeTransaction = value; }
		}

		/// <summary>
		/// Null is kept distinct from false for IncludePending and IncludePosted; this class does
		/// not treat an unset flag as either value.
		/// </summary>
		private bool? _includePending;
		[DataMember]
		[DataAttribute("pending", DataSetType.Read)]
		public bool? IncludePending
		{
			get { return _includePending; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _includePending = value; }
		}

		private bool? _includePosted;
		[DataMember]
		[DataAttribute("posted", DataSetType.Read)]
		public bool? IncludePosted
		{
			get { return _includePosted; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _includePosted = value; }
		}

		private string _query;
		[DataMember]
		[DataAttribute("query", DataSetType.Read)]
		public string Query
		{
			get { return _query; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _query = value; }
		}

		/// <summary>
		/// Sort is free text with no validation against known field names here, and Direction may
		/// be set without it.
		/// </summary>
		private string _sort;
		[DataMember]
		[DataAttribute("sort", DataSetType.Read)]
		public string Sort
		{
			get { return _sort; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _sort = value; }
		}

		/// <summary>
		/// Direction is wrapped in Enum&lt;SortDirection&gt; rather than the bare enum, matching
		/// how Transaction.Status is declared.
		/// </summary>
		private Enterprise.Enum<Enterprise.SortDirection> _direction;
		[DataMember]
		[DataAttribute("direction", DataSetType.Read)]
		public Enterprise.Enum<Enterprise.SortDirection> Direction
		{
			get { return _direction; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _direction = value; }
		}


	}
}
