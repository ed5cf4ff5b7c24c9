/*
 * Declares the abstract base of every contact point, which carries only an id, and a list type
 * that holds such points. The id setter is protected internal, so it is filled within this
 * assembly or by a derived type. The list serializes under its own root name, separate from the
 * single point's.
 */
#region Using Directives

using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Enterprise.Serialization;

#endregion

namespace Bank.Online.Contacts
{
	#region ContactPoint

	[DataRoot( "contact" )]
	public abstract class ContactPoint
	{
		#region Fields

		private string id;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected ContactPoint()
		{}

		#endregion

		#region Properties

		[DataAttribute( "id", DataSetType.Short )]
		public string Id
		{ get { return id; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { id = value; } }

		#endregion
	}
	#endregion

	#region ContactPointCollection

	[DataRoot( "contact_points" )]
	public class ContactPointCollection : List<ContactPoint>
	{
		#region Contructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactPointCollection()
		{}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactPointCollection( int capacity ) : base( capacity )
		{}

		/// <summary>
		/// Copies the points in order. A null collection throws ArgumentNullException.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactPointCollection( IEnumerable<ContactPoint> collection ) : base( collection )
		{}

		#endregion
	}
	#endregion
}
