#region Using Directives

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Enterprise.ServiceModel;
using Enterprise.Serialization;

#endregion

namespace Bank.Online.Contacts
{
	[DataRoot( "response" )]
	[DataContract( Namespace = "urn:bank:online:contacts", Name = "ContactProfileResponse" )]
	public class ContactProfileResponse
	: Ack
	{
		#region Fields

		private ContactInformationCollection phoneNumbers;
		private ContactInformationCollection emailAddresses;
		private ContactInformationCollection postalAddresses;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactProfileResponse()
		{}

		#endregion

		#region Properties

		[DataMember]
		[DataProperty( "phone_numbers", DataSetType.Short, DataSetType.None )]
		public ContactInformationCollection PhoneNumbers
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		[DataMember]
		[DataProperty( "email_addresses", DataSetType.Short, DataSetType.None )]
		public ContactInformationCollection EmailAddresses
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }

		[DataMember]
		[DataProperty( "postal_addresses", DataSetType.Short, DataSetType.None )]
		public ContactInformationCollection PostalAddresses
		{ [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set {} }
		#endregion
	}
}
