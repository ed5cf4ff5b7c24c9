/*
 * Holds user credentials as a list that data contract serialization handles as one collection;
 * with no item name set, each item takes the default name derived from UserCredential's contract.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Enterprise;
using Enterprise.Runtime;
using Enterprise.Serialization;
using Enterprise.Diagnostics;

namespace Enterprise.Security.Authentication.Credentials
{
	[CollectionDataContract(Name = "UserCredentialCollection", Namespace = "http://schemas.sytador.com/bank/online/security/credentials")]
	[DataRoot("credentials")]
	public class UserCredentialCollection : List<UserCredential>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredentialCollection()
			: base()
		{
		}

		/// <summary>
		/// A negative capacity makes the base constructor throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredentialCollection(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Copies the items in their order; null input throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCredentialCollection(IEnumerable<UserCredential> collection)
			: base(collection)
		{
		}
	}
}
