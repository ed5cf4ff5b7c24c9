/*
 * Holds the values of an enrollment request as plain properties under the serialization root name
 * "request". Each property is backed by its own private field and tagged with an
 * Enterprise.Serialization name. Nothing is checked or converted on get or set, so the object
 * carries exactly what was assigned.
 */
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	///	<summary>Request for enrollment</summary> 
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("request")]
	public class EnrollmentRequest
	{
		/// <summary>
		/// Unlike the other members, this one is tagged with DataProperty rather than DataAttribute
		/// and takes an extra default(DataSetType) argument.
		/// </summary>
		private string _sequence;
		[DataProperty("sequence", DataSetType.Read, default(DataSetType))]
		public string Sequence
		{
			get { return _sequence; }
			set { _sequence = value; }
		}

		/// <summary>
		/// Defaults to false, so a request whose data never sets this value reads as terms not
		/// accepted.
		/// </summary>
		private bool _bIAgree;
		[DataAttribute("terms_accepted", DataSetType.Read)]
		public bool TermsAccepted
		{
			get { return _bIAgree; }
			set { _bIAgree = value; }
		}

		private string _default_bank_account;
		[DataAttribute("default_funding_account", DataSetType.Read)]
		public string DefaultFundingAccount
		{
			get { return _default_bank_account; }
			set { _default_bank_account = value; }
		}

		private string _default_email;
		[DataAttribute("default_email_address", DataSetType.Read)]
		public string DefaultEmailAddress
		{
			get { return _default_email; }
			set { _default_email = value; }
		}

		private string _default_postal;
		[DataAttribute("default_postal_address", DataSetType.Read)]
		public string DefaultPostalAddress
		{
			get { return _default_postal; }
			set { _default_postal = value; }
		}

		private string _default_phone;
		[DataAttribute("default_phone_number", DataSetType.Read)]
		public string DefaultPhoneNumber
		{
			get { return _default_phone; }
			set { _default_phone = value; }
		}
	}
}
