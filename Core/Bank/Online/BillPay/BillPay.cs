/*
 * Defines the data contracts for bill-pay single sign-on and payment cancellation, with
 * serialization attributes mapping each type and member to a named root, attribute or property.
 * Request types have public setters and internal getters, so callers outside the assembly fill
 * them and only this assembly reads them. Response types reverse this with public getters and
 * protected internal setters, and both responses derive from Enterprise.ServiceModel.Ack.
 */
using System;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	/// <summary>
	/// Being a Dictionary&lt;string, string&gt;, it holds free name/value pairs itself, while the
	/// six named properties are separate auto-property state; assigning one adds no dictionary
	/// entry.
	/// </summary>
	[DataRoot("parameters")]
	public class BillPaySSOParameters : System.Collections.Generic.Dictionary<string, string>
	{
		public string RemoteSessionID
		{
			get;
			protected internal set;
		}

		public string PageName
		{
			get;
			protected internal set;
		}

		public string EventName
		{
			get;
			protected internal set;
		}

		public string MemID
		{
			get;
			protected internal set;
		}

		public string BrID
		{
			get;
			protected internal set;
		}

		public string Marker
		{
			get;
			protected internal set;
		}

		public void Set(string name, string value)
		{
		}
	}

	[DataRoot("request")]
	public class BillPaySSORequest 
	{
		[DataAttribute("return_uri", DataSetType.Document)]
		public string ReturnURI
		{
			set;
			internal get;
		}

		[DataAttribute("keep_alive_uri", DataSetType.Document)]
		public string KeepAliveURI
		{
			set;
			internal get;
		}
	}

	[DataRoot("request")]
	public class BillPaySSOResponse : Enterprise.ServiceModel.Ack
	{
		[DataAttribute("uri", DataSetType.Document)]
		public string Uri
		{
			get;
			protected internal set;
		}

		[DataProperty("parameters", DataSetType.Document)]
		public BillPaySSOParameters Parameters
		{
			get;
			protected internal set;
		}

		/// <summary>
		/// Unlike the other response members, this one has a public setter, so code outside the
		/// assembly can replace the account collection.
		/// </summary>
		[DataProperty("funding_accounts", DataSetType.Document)]
		public Accounts.BankAccountCollection FundingAccounts
		{
			get;
			set;
		}
	}

	[DataRoot("request")]
	public class CancelPaymentRequest
	{
		[DataAttribute("sequence", DataSetType.Document)]
		public string Sequence
		{
			set;
			internal get;
		}

		[DataAttribute("payment", DataSetType.Document)]
		public string Payment
		{
			set;
			internal get;
		}
	}

	[DataRoot("response")]
	public class CancelPaymentResponse : Enterprise.ServiceModel.Ack
	{
		[DataAttribute("payment", DataSetType.Document)]
		public string Payment
		{
			get;
			protected internal set;
		}

		/// <summary>
		/// As a plain bool, this reads false until assigned, so an unset value cannot be told apart
		/// from a payment that was not cancelled.
		/// </summary>
		[DataAttribute("cancelled", DataSetType.Document)]
		public bool Cancelled
		{
			get;
			protected internal set;
		}
	}
}
