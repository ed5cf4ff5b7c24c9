/*
 * Carries one tax form's recipient name and address, together with identifiers for the form, its
 * type, its tax year and its account, all as plain string properties over private fields. Each
 * property is tagged for Enterprise.Serialization with a key and with both the Full and List data
 * sets, and the class is marked DataRoot. Every value, TaxYear included, is kept as a string, so
 * no parsing or validation happens on assignment.
 */
using System;
using System.Collections.Generic;

namespace Online.Consumer.TaxDocs.Form
{
	/// <summary>
	/// Form Object
	/// </summary>
	[Enterprise.Serialization.DataRoot]
	public partial class Form : IForm
	{
		/// <summary>
		/// All fields here are strings and stay null when nothing assigns them.
		/// </summary>
		string _firstName;
		[Enterprise.Serialization.DataProperty("first_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FirstName { get { return this._firstName; }set{this._firstName=value;}}

		string _middleName;
		[Enterprise.Serialization.DataProperty("middle_name", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string MiddleName { get { return this._middleName; }set{this._middleName=value;}}

		/// <summary>
		/// LastName reads and writes the name1_or_lastname key, whose name differs from the
		/// property's. Keep that string when renaming the property.
		/// </summary>
		string _lastName;
		[Enterprise.Serialization.DataProperty("name1_or_lastname", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string LastName { get { return this._lastName; }set{this._lastName=value;}}

		/// <summary>
		/// The address keys share a recip_ prefix, and Address2 uses recip_add2 rather than
		/// recip_addr2, so the string must match exactly.
		/// </summary>
		string _address1;
		[Enterprise.Serialization.DataProperty("recip_addr", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Address1 { get { return this._address1; }set{this._address1=value;}}

		string _address2;
		[Enterprise.Serialization.DataProperty("recip_add2", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Address2 { get { return this._address2; }set{this._address2=value;}}

		string _city;
		[Enterprise.Serialization.DataProperty("recip_city", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string City { get { return this._city; }set{this._city=value;}}

		string _state;
		[Enterprise.Serialization.DataProperty("recip_state", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string State { get { return this._state; }set{this._state=value;}}

		string _zip;
		[Enterprise.Serialization.DataProperty("recip_zip", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Zip { get { return this._zip; }set{this._zip=value;}}

		/// <summary>
		/// Country's key has no recip_ prefix, unlike the address keys above it.
		/// </summary>
		string _country;
		[Enterprise.Serialization.DataProperty("country", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string Country { get { return this._country; }set{this._country=value;}}

		string _formId;
		[Enterprise.Serialization.DataProperty("form_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FormId { get { return this._formId; }set{this._formId=value;}}

		string _formType;
		[Enterprise.Serialization.DataProperty("form_type", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string FormType { get { return this._formType; }set{this._formType=value;}}

		/// <summary>
		/// TaxYear is text rather than a number, so a four-digit year is held as characters and any
		/// sorting or comparison on it follows string order.
		/// </summary>
		string _taxYear;
		[Enterprise.Serialization.DataProperty("tax_year", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string TaxYear { get { return this._taxYear; }set{this._taxYear=value;}}

		/// <summary>
		/// The key lowercases the whole identifier as onesource_customer_id, while the property
		/// keeps the capitalised ID suffix.
		/// </summary>
		string _oneSourceCustomerID;
		[Enterprise.Serialization.DataProperty("onesource_customer_id", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string OneSourceCustomerID { get { return this._oneSourceCustomerID; }set{this._oneSourceCustomerID=value;}}

		string _subSystem;
		[Enterprise.Serialization.DataProperty("sub_system", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string SubSystem { get { return this._subSystem; }set{this._subSystem=value;}}

		/// <summary>
		/// AccountNumber is a string, so any leading zeros in the received value are kept exactly
		/// as they are.
		/// </summary>
		string _accountNumber;
		[Enterprise.Serialization.DataProperty("account_number", Enterprise.Serialization.DataSetType.Full, Enterprise.Serialization.DataSetType.List)]
		public string AccountNumber { get { return this._accountNumber; }set{this._accountNumber=value;}}
	}
}
