/*
 * Holds a user's given name, surname, phone and postal address for serialization. It has no
 * DataRoot, and every setter is internal, so code outside the assembly can read these values but
 * not assign them. Each mapping includes Write in its set types, and the Order values give the
 * four members the orders 0 to 3.
 */
using Bank.Online.Contacts;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model of a Western Union user.
	/// </summary>

	public class User
	{
		#region Fields

		private string givenName;
		private string surname;
		private PhoneNumber phoneNumber;
		private PostalAddress postalAddress;

		#endregion

		#region Properties

		[DataAttribute("given_name", DataSetType.Read|DataSetType.Write, Order=0)]
		public string GivenName

		{
			get { return givenName; }
			internal set
			{
				givenName = value;
			}
		}

		[DataAttribute("surname", DataSetType.Read | DataSetType.Write, Order = 1)]
		public string Surname

		{
			get { return surname; }
			internal set
			{
				surname = value;
			}
		}

		/// <summary>
		/// Phone and address use DataProperty with Read|Write followed by a second Write value, in
		/// place of the separate Read and Write arguments used by the request models.
		/// </summary>
		[DataProperty("phone", DataSetType.Read|DataSetType.Write, DataSetType.Write, Order=2)]
		public PhoneNumber ContactPhone

		{
			get { return phoneNumber; }
			internal set
			{
				phoneNumber = value;
			}
		}

		[DataProperty("postal_address", DataSetType.Read|DataSetType.Write, DataSetType.Write, Order=3)]
		public PostalAddress Address

		{
			get { return postalAddress; }
			internal set
			{
				postalAddress = value;
			}
		}

		#endregion
	}
}
