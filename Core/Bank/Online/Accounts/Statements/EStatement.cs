/*
 * Holds one electronic statement's identifier and date as a data contract read from the service.
 * Setters are protected internal, so only code in the same assembly or in derived types can assign
 * them, and other callers see read-only values.
 */
using System;
using System.Runtime.Serialization;

using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("estatement")]
	[DataContract(Name = "EStatement", Namespace = "urn:bank:products:accounts:statements")]
	public class EStatement
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EStatement()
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
		/// Unlike Id, this is mapped with the "date" format, so the serialized value carries the
		/// calendar date.
		/// </summary>
		private DateTime _date;
		[DataMember]
		[DataAttribute("date", DataSetType.Read, Format = "date")]
		public DateTime Date
		{
			get { return _date; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal set { _date = value; }
		}
	}
}
