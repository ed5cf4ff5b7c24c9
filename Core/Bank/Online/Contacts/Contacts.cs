/*
 * Defines contact-point data contracts for domestic and postal addresses, email addresses and
 * phone numbers, plus request and response shapes for creating and updating an email address.
 * Serialization attributes give each type a root name and each member a property or attribute
 * name. Most members have public getters and protected internal setters, so outside code reads
 * them while this assembly and subclasses populate them. The creation and update requests instead
 * expose public setters, and the address, email and phone types share the ContactPoint base.
 */
using System;
using Enterprise.Serialization;
using Core.Contacts.vNext;

namespace Bank.Online.Contacts
{
	/// <summary>
	/// Keeps street, city, county, state and country as plain strings, whereas PostalAddress models
	/// place, region and country as geography detail objects; here Coordinates has a public setter.
	/// </summary>
	[DataRoot("domestic_address")]
	public class DomesticAddress : ContactPoint
	{
		[DataProperty("formatted_address")]
		public string FormattedAddress
		{
			get;
			protected internal set;
		}

		[DataProperty("street")]
		public string Street
		{
			get;
			protected internal set;
		}

		[DataProperty("postal_code")]
		public string PostalCode
		{
			get;
			protected internal set;
		}

		[DataProperty("city")]
		public string City
		{
			get;
			protected internal set;
		}

		[DataProperty("county")]
		public string County
		{
			get;
			protected internal set;
		}

		[DataProperty("state")]
		public string State
		{
			get;
			protected internal set;
		}

		[DataProperty("country")]
		public string Country
		{
			get;
			protected internal set;
		}

		[DataProperty("coordinates")]
		public Enterprise.Geography.GeographicPoint Coordinates
		{
			get;
			set;
		}
	}

	[DataRoot("email")]
	public class EmailAddress : ContactPoint
	{
		[DataAttribute("address", DataSetType.Document)]
		public string Address
		{
			get;
			protected internal set;
		}
	}

	/// <summary>
	/// Address has a public getter and setter, so the caller can both fill and read the value,
	/// unlike the response type.
	/// </summary>
	[DataRoot("request")]
	public class EmailAddressCreation : ContactInformationCreate
	{
		[DataProperty("address")]
		public string Address
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Every value-type member is nullable, so each reads null until assigned, keeping an absent
	/// value distinct from false, zero or a minimum date.
	/// </summary>
	[DataRoot("response")]
	public class EmailAddressCreationResponse : Enterprise.ServiceModel.Ack
	{
		[DataProperty("address")]
		public string Address
		{
			get;
			protected internal set;
		}

		[DataProperty("challenges")]
		public bool? Challenges
		{
			get;
			protected internal set;
		}

		[DataProperty("enabled")]
		public bool? Enabled
		{
			get;
			protected internal set;
		}

		[DataProperty("from")]
		public DateTime? From
		{
			get;
			protected internal set;
		}

		[DataProperty("id")]
		public string Id
		{
			get;
			protected internal set;
		}

		[DataProperty("ordinal")]
		public short? Ordinal
		{
			get;
			protected internal set;
		}

		[DataProperty("primary")]
		public bool? Primary
		{
			get;
			protected internal set;
		}

		[DataProperty("solicitation")]
		public bool? Solicitation
		{
			get;
			protected internal set;
		}

		[DataProperty("tag")]
		public string Tag
		{
			get;
			protected internal set;
		}

		[DataProperty("thru")]
		public DateTime? Thru
		{
			get;
			protected internal set;
		}

		[DataProperty("verified")]
		public DateTime? Verified
		{
			get;
			protected internal set;
		}
	}

	/// <summary>
	/// Repeats the creation request's Address and adds Id as a document attribute whose getter is
	/// internal, so outside callers can set the target id but not read it back.
	/// </summary>
	[DataRoot("request")]
	public class EmailAddressUpdate : ContactInformationCreate
	{
		[DataProperty("address")]
		public string Address
		{
			get;
			set;
		}

		[DataAttribute("id", DataSetType.Document)]
		public string Id
		{
			set;
			internal get;
		}
	}

	[DataRoot("phone")]
	public class PhoneNumber : ContactPoint
	{
		[DataProperty("number")]
		public string Number
		{
			get;
			protected internal set;
		}

		/// <summary>
		/// Has only a getter and no data attribute, so only an initializer or constructor of this
		/// class can assign it.
		/// </summary>
		public string Digits
		{
			get;
		}

		[DataProperty("extension")]
		public string Extension
		{
			get;
			protected internal set;
		}

		/// <summary>
		/// Unlike the other phone members, this mapping names two data set types, Document and
		/// Local.
		/// </summary>
		[DataProperty("country_code", DataSetType.Document, DataSetType.Local)]
		public Bank.Online.Geography.CountryCallingCode Country
		{
			get;
			protected internal set;
		}

		[DataAttribute("line_type")]
		public Enterprise.Enum<PhoneLineType> LineType
		{
			get;
			protected internal set;
		}

		[DataAttribute("usage_type")]
		public Enterprise.Enum<ContactUsageType> UsageType
		{
			get;
			protected internal set;
		}
	}

	/// <summary>
	/// Each constructor passes straight to List&lt;PhoneNumber&gt;: capacity only presizes storage
	/// and a negative value throws, while the enumerable overload copies items in order and throws
	/// on null.
	/// </summary>
	[DataRoot("phone_numbers")]
	public class PhoneNumberCollection : System.Collections.Generic.List<PhoneNumber>
	{
		public PhoneNumberCollection()
		{
		}

		public PhoneNumberCollection(int capacity) : base(capacity)
		{
		}

		public PhoneNumberCollection(System.Collections.Generic.IEnumerable<PhoneNumber> collection) : base(collection)
		{
		}
	}

	[DataRoot("postal_address")]
	public class PostalAddress : ContactPoint
	{
		[DataProperty("formatted_address")]
		public string FormattedAddress
		{
			get;
			protected internal set;
		}

		[DataProperty("coordinates")]
		public Enterprise.Geography.GeographicPoint Coordinates
		{
			get;
			protected internal set;
		}

		[DataProperty("street")]
		public string Street
		{
			get;
			protected internal set;
		}

		[DataProperty("postal_code")]
		public string PostalCode
		{
			get;
			protected internal set;
		}

		[DataProperty("place")]
		public Bank.Online.Geography.PlaceDetail Place
		{
			get;
			protected internal set;
		}

		[DataProperty("region")]
		public Bank.Online.Geography.RegionDetail Region
		{
			get;
			protected internal set;
		}

		/// <summary>
		/// Country reuses RegionDetail, the same type as Region, rather than a separate country
		/// type.
		/// </summary>
		[DataProperty("country")]
		public Bank.Online.Geography.RegionDetail Country
		{
			get;
			protected internal set;
		}

		/// <summary>
		/// A fixed set of post-office box spellings and abbreviations in several casings, shared by
		/// all instances; readonly fixes the array reference, not its elements.
		/// </summary>
		static readonly string[] _postOfficeBox = { "he o", "p o", "P.O.", "Post Office Box", "Post Office", "POST OFFICE", "POST OFF", "P O BOX", "PO Box", "P O Box", "PO BOX", "P C BOX", "POB", "PB" };
	}
}
