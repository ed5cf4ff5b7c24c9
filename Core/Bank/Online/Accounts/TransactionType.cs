/*
 * Describes a transaction's type as read from the service, with a Uri, an OfxCategory and a
 * Description, each a plain settable string.
 */
using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[DataRoot("type")]
	[DataContract( Name = "TransactionType", Namespace = "urn:bank:online:acounts")]
	public class TransactionType
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TransactionType()
		{
		}

		private string _uri;
		[DataMember]
		[DataAttribute("uri", DataSetType.Read)]
		public string Uri
		{
			get { return _uri; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _uri = value; }
		}

		private string _ofxCategory;
		[DataMember]
		[DataAttribute("ofx", DataSetType.Read)]
		public string OfxCategory
		{
			get { return _ofxCategory; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _ofxCategory = value; }
		}

		/// <summary>
		/// Transaction.TransactionTypeText shows this value trimmed when it is not blank. When it
		/// is null or whitespace, the list shows the transaction's status text instead.
		/// </summary>
		private string _description;
		[DataMember]
		[DataAttribute("description", DataSetType.Read)]
		public string Description
		{
			get { return _description; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _description = value; }
		}
	}
}
