/*
 * Carries a membership lookup under a "request" root: a nonce, a membership number and the name
 * parts. Nonce uses DataProperty with Read and Write, while the number and names use DataAttribute
 * with Read only. The setters store values as given, with no checks.
 */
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
		/// <summary>
		/// No check ties the name parts to each other or to the number; any of them may be null
		/// when sent.
		/// </summary>
		private string middleName;
		private string surname;

		[DataProperty("nonce", DataSetType.Read, DataSetType.Write)]
		public string Nonce

		{
			get { return nonce; }
			set
			{
				nonce = value;
			}
		}

		/// <summary>
		/// The property is named Number but is backed by membershipNumber and mapped to the
		/// "number" attribute.
		/// </summary>
		[DataAttribute("number", DataSetType.Read)]
		public string Number

		{
			get { return membershipNumber; }
			set
			{
				membershipNumber = value;
			}
		}

		[DataAttribute("given_name", DataSetType.Read)]
		public string GivenName

		{
			get { return givenName; }
			set
			{
				givenName = value;
			}
		}

		[DataAttribute("middle_name", DataSetType.Read)]
		public string MiddleName

		{
			get { return middleName; }
			set
			{
				middleName = value;
			}
		}

		[DataAttribute("surname", DataSetType.Read)]
		public string Surname

		{
			get { return surname; }
			set
			{
				surname = value;
			}
		}
	}
}
