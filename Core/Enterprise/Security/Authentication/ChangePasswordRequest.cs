using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// Adds only the new password to the base request members. It is mapped with DataProperty
	/// rather than DataAttribute, so a renamed or moved member should keep the same mapping kind.
	/// </summary>
	[DataRoot( "changePassword" )]
	[DataContract( Name = "ChangePasswordRequest", Namespace = "urn:enterprise:security:authentication" )]
	public class ChangePasswordRequest : AuthenticationRequest
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ChangePasswordRequest"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ChangePasswordRequest()
			:
			base()
		{
		}

		/// <summary>
		/// Gets or sets the new password.
		/// </summary>
		/// <value>The new password.</value>
		[DataMember]
		[DataProperty( "new_password")]
		public string NewPassword { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}
}
