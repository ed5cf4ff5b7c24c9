/*
 * Defines a serializable contact record and a list type for such records. Each record carries an
 * id, a position, flags, an optional verification time, a tag and one ContactPoint. All state sits
 * in plain fields behind properties whose setters are protected internal, so only this assembly or
 * a subclass can fill a record, and outside code only reads it. Contact is the exception, with a
 * public setter. The collection adds nothing to List<ContactInformation> beyond its constructors
 * and a serialization root name.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Enterprise.Serialization;

#endregion

namespace Bank.Online.Contacts
{
	#region ContactInformation

	[DataRoot( "contact_information" )]
	public class ContactInformation
	{
		#region Fields

		private string id;
		private int ordinal;
		private bool isEnabled;
		private bool allowSolicitation;
		private bool? enabledForChallenges;
		private DateTime? verifiedOn;
		private string tag;
		private ContactPoint contact;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactInformation()
		{}

		#endregion

		#region Properties

		[DataAttribute( "id", DataSetType.Short )]
		public string Id
		{ get { return id; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { id = value; } }

		[DataAttribute( "ordinal", DataSetType.Short )]
		public int Ordinal
		{ get { return ordinal; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { ordinal = value; } }

		[DataAttribute( "enabled", DataSetType.Short )]
		public bool IsEnabled
		{ get { return isEnabled; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { isEnabled = value; } }

		[DataAttribute( "solicitation", DataSetType.Short )]
		public bool AllowSolicitation
		{ get { return allowSolicitation; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { allowSolicitation = value; } }

		/// <summary>
		/// Nullable, unlike IsEnabled and AllowSolicitation. Null means no value was set or mapped,
		/// and a reader must treat that apart from false.
		/// </summary>
		[DataAttribute( "challenges", DataSetType.Short )]
		public bool? EnabledForChallenges
		{ get { return enabledForChallenges; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { enabledForChallenges = value; } }

		/// <summary>
		/// Null until a verification time is assigned.
		/// </summary>
		[DataAttribute( "verified", DataSetType.Short )]
		public DateTime? VerifiedOn
		{ get { return verifiedOn; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { verifiedOn = value; } }

		[DataAttribute( "tag", DataSetType.Short )]
		public string Tag
		{ get { return tag; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { tag = value; } }

		/// <summary>
		/// Typed as the abstract ContactPoint, so it holds an instance of a derived type or null.
		/// This is the only public setter in the class.
		/// </summary>
		[DataProperty( "contact", DataSetType.Short, DataSetType.None )]
		public ContactPoint Contact
		{ get { return contact; } [MethodImpl( MethodImplOptions.NoInlining )]
			set { contact = value; }	}

		#endregion
	}
	#endregion

	#region ContactInformationCollection

	/// <summary>
	/// Uses the same root name as ContactInformation, so a single record and the list of records
	/// map under one name.
	/// </summary>
	[DataRoot( "contact_information" )]
	public class ContactInformationCollection : List<ContactInformation>
	{
		#region Contructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactInformationCollection()
		{}

		/// <summary>
		/// As with List&lt;T&gt;, a negative capacity throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactInformationCollection( int capacity ) : base( capacity )
		{}

		/// <summary>
		/// Copies the items of collection in order. A null collection throws ArgumentNullException.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactInformationCollection( IEnumerable<ContactInformation> collection ) : base( collection )
		{}

		#endregion
	}
	#endregion
}
