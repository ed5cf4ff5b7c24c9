using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model of a Western Union membership lookup request.
	/// </summary>

	[DataRoot("request")]

	public class VerifyMembershipRequest
	{
		private string nonce;
		private string membershipNumber;
		private string givenName;
		private string middleName;
		private string surname;

		[DataProperty("nonce", DataSetType.Read, DataSetType.Write)]
		public string Nonce

		{
			set
			{
				nonce = value;
			}
		}

		[DataAttribute("number", DataSetType.Read)]
		public string Number

		{
			set
			{
				membershipNumber = value;
			}
		}

		[DataAttribute("given_name", DataSetType.Read)]
		public string GivenName

		{
			set
			{
				givenName = value;
			}
		}

		[DataAttribute("middle_name", DataSetType.Read)]
		public string MiddleName

		{
			set
			{
				middleName = value;
			}
		}

		[DataAttribute("surname", DataSetType.Read)]
		public string Surname

		{
			set
			{
				surname = value;
			}
		}
	}
}
