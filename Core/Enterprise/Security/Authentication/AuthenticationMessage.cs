using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication
{
	/// <summary>
	/// Base message returned from authentication; ExpirationWarning and ValidationWarning inherit
	/// all six members from it. Only Effective and ReleasedIn are nullable value types, so a
	/// message can leave either out. The DataMember attributes carry no Name, so the data-contract
	/// wire names follow the property names, while DataAttribute fixes the Enterprise names
	/// separately. Renaming a property changes only the first of the two.
	/// </summary>
	[DataContract( Name = "AuthenticationMessage", Namespace = "urn:enterprise:security:authentication" )]
	public class AuthenticationMessage
	{
		/// <summary>
		/// Gets or sets the severity.
		/// </summary>
		/// <value>The severity.</value>
		[DataMember]
		[DataAttribute( "severity")]
		public MessageSeverity Severity { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>The message.</value>
		[DataMember]
		[DataAttribute( "message")]
		public string Message { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		[DataMember]
		[DataAttribute( "type")]
		public string Type { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the subject.
		/// </summary>
		/// <value>The subject.</value>
		[DataMember]
		[DataAttribute( "subject")]
		public string Subject { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the effective date.
		/// </summary>
		/// <value>The effective.</value>
		[DataMember]
		[DataAttribute( "effective")]
		public DateTime? Effective { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }

		/// <summary>
		/// Gets or sets the released in.
		/// </summary>
		/// <value>The released in.</value>
		[DataMember]
		[DataAttribute( "released_in")]
		public TimeSpan? ReleasedIn { set; [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )] get; }
	}

	/// <summary>
	/// List of messages under the root "messages", with each entry written as "Message". The
	/// constructors only forward to List, so a negative capacity or a null source collection throws
	/// from the base.
	/// </summary>
	[DataRoot( "messages" )]
	[CollectionDataContract( Name = "AuthenticationMessageCollection", ItemName = "Message", Namespace = "urn:enterprise:security:authentication" )]
	public class AuthenticationMessageCollection : List<AuthenticationMessage>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AuthenticationMessageCollection"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public AuthenticationMessageCollection()
			:
			base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AuthenticationMessageCollection"/> class.
		/// </summary>
		/// <param name="capacity">The capacity.</param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public AuthenticationMessageCollection( int capacity )
			:
			base( capacity )
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AuthenticationMessageCollection"/> class.
		/// </summary>
		/// <param name="collection">The collection.</param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public AuthenticationMessageCollection( IEnumerable<AuthenticationMessage> collection )
			:
			base( collection )
		{
		}
	}
}
