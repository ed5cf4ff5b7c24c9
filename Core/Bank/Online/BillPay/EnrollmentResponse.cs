/*
 * Carries the outcome of a Bill Pay enrollment as an Ack-derived response. It holds a terms flag,
 * the bank accounts eligible to fund payments, the primary email, phone and postal address as
 * plain strings, and a nested contact profile response. Every member is tagged with
 * DataSetType.Read and has a protected internal setter, so outside code can only read it.
 */
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Bank.Online.Accounts;
using Bank.Online.Contacts;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	///	<summary>Enrollment response</summary> 
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("response")]
	public class EnrollmentResponse : Ack
	{
		/// <summary>
		/// This is false until set, so a response that never supplies terms_accepted reads as terms
		/// not accepted.
		/// </summary>
		private bool _bIAgree;
		[DataAttribute("terms_accepted", DataSetType.Read)]
		public bool TermsAccepted
		{
			get { return _bIAgree; }
			protected internal set { _bIAgree = value; }
		}

		private BankAccountCollection _bank_accounts;
		[DataProperty("eligible_funding_accounts", DataSetType.Read, default(DataSetType))]
		public BankAccountCollection EligibleFundingAccounts
		{
			get { return _bank_accounts; }
			protected internal set { _bank_accounts = value; }
		}

		private string _sPrimaryEmail;
		[DataAttribute("primary_email", DataSetType.Read)]
		public string PrimaryEmail
		{
			get { return _sPrimaryEmail; }
			protected internal set { _sPrimaryEmail = value; }
		}

		private string _sPrimaryPhone;
		[DataAttribute("primary_phone", DataSetType.Read)]
		public string PrimaryPhone
		{
			get { return _sPrimaryPhone; }
			protected internal set { _sPrimaryPhone = value; }
		}

		private string _sPrimaryPostal;
		[DataAttribute("primary_postal_address", DataSetType.Read)]
		public string PrimaryPostalAddress
		{
			get { return _sPrimaryPostal; }
			protected internal set { _sPrimaryPostal = value; }
		}

		/// <summary>
		/// This holds a whole ContactProfileResponse nested inside this response, while the three
		/// primary values above stay single strings.
		/// </summary>
		private ContactProfileResponse _contactProfile;
		[DataProperty("contact_information", DataSetType.Read, default(DataSetType))]
		public ContactProfileResponse ContactInformation
		{
			get { return _contactProfile; }
			protected internal set { _contactProfile = value; }
		}
	}
}
