using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// Warns about a failed validation of Target. Here Target is a plain string, while in
	/// ExpirationWarning it is an Enum&lt;ExpirationTarget&gt;, so both share the "target" name but
	/// not its type.
	/// </summary>
	[DataRoot( "validation" )]
	[DataContract( Name = "ValidationWarning", Namespace = "urn:enterprise:security:authentication" )]
	public class ValidationWarning : AuthenticationMessage
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ValidationWarning"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ValidationWarning()
			:
			base()
		{
		}

		/// <summary>
		/// Gets or sets the validation target.
		/// </summary>
		/// <value>The validation target.</value>
		[DataMember]
		[DataAttribute( "target" )]
		public string Target { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}
}
