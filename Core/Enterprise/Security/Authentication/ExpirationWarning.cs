using System;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// Warns that the item named by Target expires at Expiration. Expiration is a non-nullable
	/// DateTime, so an instance that never sets it still carries DateTime.MinValue rather than
	/// omitting the value.
	/// </summary>
	[DataRoot( "expriation" )]
	[DataContract( Name = "ExpirationWarning", Namespace = "urn:enterprise:security:authentication" )]
	public class ExpirationWarning : AuthenticationMessage
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ExpirationWarning"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public ExpirationWarning()
			:
			base()
		{
		}

		/// <summary>
		/// Gets or sets the expiration target.
		/// </summary>
		/// <value>The expiration target.</value>
		[DataMember]
		[DataAttribute( "target" )]
		public Enum<ExpirationTarget> Target { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the expiration date.
		/// </summary>
		/// <value>The expiration.</value>
		[DataMember]
		[DataAttribute( "expiration" )]
		public DateTime Expiration { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}
}
