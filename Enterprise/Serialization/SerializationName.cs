using System.Runtime.CompilerServices;

namespace Enterprise.Serialization
{
	/// <summary>
	/// Identifies a serialization settings for template types.
	/// </summary>
	/// <remarks>
	///	Serialization context is purely based inside the casting confines available for serialization.  The container acts
	/// as a name space filter for hiding types scoped into the container and re-interpreting types projeting into the 
	/// container - which will likely alter the output as well during the serialization event.
	///
	/// If this is used in serialization events, any output control logic will be wrapped and subsequently orphaned.
	/// </remarks>
	/// <seealso cref="System.Object" />
	public class SerializationName
	{
		private string _container;
		private string _namespace;

		[MethodImpl( MethodImplOptions.NoInlining )]
		/// <summary>
		/// Initializes a new instance of the <see cref="SerializationName"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="ns">The ns.</param>
		public SerializationName( string name, string ns = null )
		{
			Name = name;
			Namespace = ns;
		}

		/// <summary>
		/// Sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{ get { return _container; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				_container = value;
			}
		}

		/// <summary>
		/// Sets the namespace.
		/// </summary>
		/// <value>The namespace.</value>
		public string Namespace
		{ get { return _namespace; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				_namespace = value;
			}
		}
	}
}
