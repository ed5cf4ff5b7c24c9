using System.Xml.Serialization;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// Parameters is created by its initializer and has a private setter, so callers add entries
	/// rather than replacing the dictionary. DataContractSerializer skips constructors and
	/// initializers when reading, so the dictionary stays null if the payload has no parameters.
	/// </summary>
	[DataRoot( "credentials" )]
	[DataContract( Name = "UserCredentials", Namespace = "urn:enterprise:security:authentication" )]
	public class UserCredentials
	{
		/// <summary>
		/// Sets the name of the principal.
		/// </summary>
		/// <value>The name of the principal.</value>
		[DataMember]
		[DataAttribute( "principal" )]
		public string PrincipalName { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Sets the password.
		/// </summary>
		/// <value>The password.</value>
		[DataMember]
		[DataAttribute( "password" )]
		public string Password { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Sets the domain.
		/// </summary>
		/// <value>The domain.</value>
		[DataMember]
		[DataAttribute("domain")]
		public string Domain { set; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        [DataMember]
		[DataProperty( "parameters")]
		public ParametersDictionary Parameters { private set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; } = new ParametersDictionary();
	}
}
