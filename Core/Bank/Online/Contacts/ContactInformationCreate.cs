/*
 * Abstract base for the data sent to create a contact record: a tag, a primary flag and a
 * solicitation choice. Every setter is public, so callers build one by assignment. The constructor
 * is protected, so only a derived type can be created. IsPrimary and AllowSolicitation are
 * nullable, so null leaves a choice unstated rather than false.
 */
#region Using Directives

using System.Runtime.CompilerServices;

using Enterprise.Serialization;

#endregion

namespace Bank.Online.Contacts
{
	#region ContactInformationCreate

	[DataRoot( "contact_information" )]
	public abstract class ContactInformationCreate
	{
		#region Fields

		private string tag;
		private bool? isPrimary;
		private bool? allowSolicitation;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected ContactInformationCreate()
		{}

		#endregion

		#region Properties

		[DataProperty( "tag", DataSetType.Short, DataSetType.None )]
		public string Tag
		{ get { return tag; } [MethodImpl( MethodImplOptions.NoInlining )] set { tag = value; } }

		[DataProperty( "primary", DataSetType.Short, DataSetType.None )]
		public bool? IsPrimary
		{ get { return isPrimary; } [MethodImpl( MethodImplOptions.NoInlining )] set { isPrimary = value; } }

		[DataProperty( "solicitation", DataSetType.Short, DataSetType.None )]
		public bool? AllowSolicitation
		{ get { return allowSolicitation; } [MethodImpl( MethodImplOptions.NoInlining )] set { allowSolicitation = value; } }

		#endregion
	}
	#endregion
}
