using System;
using Enterprise.Serialization;
using Bank.Online.Contacts;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	///	<summary>
	///	A person registered to use Bill Pay.
	///	</summary> 
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("consumer")]
	public class Consumer
	{
		//=================================================================================================================
		//	PROPERTIES
		//=================================================================================================================
		#region Id
		private string _id;
		///	<summary>
		///	The internal ID of the consumer
		///	</summary>
		[DataAttribute("id", DataSetType.Read)]
		public string Id
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _id; } protected internal set { _id = value; } }
		#endregion
		#region IsEnrolled
		/// <summary>
		/// Backs IsEnrolled, read from "is_enrolled". A bool defaults to false, so a consumer whose
		/// data omits the flag reads as not enrolled.
		/// </summary>
		private bool _bIsUsing;
		///	<summary>
		///	A value indicating whether the consumer is enrolled or not
		///	</summary>
		[DataAttribute("is_enrolled", DataSetType.Read)]
		public bool IsEnrolled
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _bIsUsing; } protected internal set { _bIsUsing = value; } }
		#endregion
		#region EnrolledOn
		/// <summary>
		/// Nullable, so a consumer with no enrollment date stays null here rather than getting
		/// DateTime.MinValue. Callers must check HasValue before use.
		/// </summary>
		private DateTime? _tInitiatedOn;
		///	<summary>
		///	The time the consumer enrolled for Bill Pay.
		///	</summary>
		[DataAttribute("enrollment_date", DataSetType.Read)]
		public DateTime? EnrolledOn
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _tInitiatedOn; } protected internal set { _tInitiatedOn = value; } }
		#endregion
		#region FirstName
		private string _sFirstName;
		///	<summary>
		///	The consumers first name
		///	</summary>
		[DataAttribute("firstname", DataSetType.Read)]
		public string FirstName
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _sFirstName; } protected internal set { _sFirstName = value; } }
		#endregion
		#region MiddleName
		/// <summary>
		/// The key is the literal "middleName" in the attribute. Renaming the property leaves the
		/// key unchanged.
		/// </summary>
		private string _sMiddleName;
		///	<summary>
		///	The consumers middle name
		///	</summary>
		[DataAttribute("middleName", DataSetType.Read)]
		public string MiddleName
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _sMiddleName; } protected internal set { _sMiddleName = value; } }
		#endregion
		#region LastName
		private string _sLastName;
		///	<summary>
		///	The consumers last name
		///	</summary>
		[DataAttribute("lastname", DataSetType.Read)]
		public string LastName
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _sLastName; } protected internal set { _sLastName = value; } }
		#endregion
		#region BirthDate
		/// <summary>
		/// Only this member is declared with the "date" format. EnrolledOn has none. It stays null
		/// when no birthdate is set.
		/// </summary>
		private DateTime? _dtBirthDate;
		///	<summary>
		///	The consumers date of birth
		///	</summary>
		[DataAttribute("birthdate", DataSetType.Read, Format = "date")]
		public DateTime? BirthDate
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _dtBirthDate; } protected internal set { _dtBirthDate = value; } }
		#endregion
		#region EmailAddresses
		/// <summary>
		/// The collections here use DataProperty, while the single values use DataAttribute. There
		/// is no initializer, so this is null until set, and callers should test for null before
		/// enumerating.
		/// </summary>
		private ContactInformationCollection _eligible_emails;
		///	<summary>
		///	A list of email addresses the consumer owns.
		///	</summary>
		[DataProperty("email_addresses", DataSetType.Read, default(DataSetType))]
		public ContactInformationCollection EmailAddresses
		//-----------------------------------------------------------------------------------------------------------------
		{
			// Hands out the stored instance itself, so edits a caller makes to the list are seen
			// by every other holder of this consumer.
			get { return _eligible_emails; }
			// Only this assembly or a subclass can replace the whole collection. Others can still
			// change its contents through the getter.
			protected internal set { _eligible_emails = value; }
		}
		#endregion
		#region PostalAddresses
		/// <summary>
		/// Same rules as EmailAddresses: null until set, and the stored instance is shared with
		/// callers.
		/// </summary>
		private ContactInformationCollection _postal_addresses;
		///	<summary>
		///	A list of postal addresses the consumer owns.
		///	</summary>
		[DataProperty("postal_addresses", DataSetType.Read, default(DataSetType))]
		public ContactInformationCollection PostalAddresses
		//-----------------------------------------------------------------------------------------------------------------
		{
			get { return _postal_addresses; }
			protected internal set { _postal_addresses = value; }
		}
		#endregion
		#region PhoneNumbers
		/// <summary>
		/// Backs PhoneNumbers, read from "phone_numbers". It is null until set, like the other
		/// address lists.
		/// </summary>
		private ContactInformationCollection _eligible_phones;
		///	<summary>
		///	A list of phone numbers the consumer owns.
		///	</summary>
		[DataProperty("phone_numbers", DataSetType.Read, default(DataSetType))]
		public ContactInformationCollection PhoneNumbers
			//-----------------------------------------------------------------------------------------------------------------
			{ get { return _eligible_phones; } protected internal set { _eligible_phones = value; } }
		#endregion
	}
}
