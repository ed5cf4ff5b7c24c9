/*
 * Declares a password recovery request that adds no members of its own and carries only the fields
 * it inherits from AuthenticationRequest.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// The root name "passwordRecovery" replaces the base's "authentication", while the data
	/// contract namespace stays the same.
	/// </summary>
	[DataRoot( "passwordRecovery" )]
	[DataContract( Name = "PasswordRecoveryRequest", Namespace = "urn:enterprise:security:authentication" )]
	public class PasswordRecoveryRequest : AuthenticationRequest
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PasswordRecoveryRequest"/>
		/// class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public PasswordRecoveryRequest()
			:
			base()
		{
		}
	}
}
