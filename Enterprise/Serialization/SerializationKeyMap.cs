using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization
{
	/// <summary>
	/// Class SerializationKeyMap.
	/// </summary>
	public class SerializationKeyMap
	{
		private DataKeyMap _local;
		private DataKeyMap _global;
		private DataKeyMap _friendly;
		private Dictionary<string, DataKeyMap> _named;

		[MethodImpl( MethodImplOptions.NoInlining )]
		/// <summary>
		/// Initializes a new instance of the <see cref="SerializationKeyMap"/> class.
		/// </summary>
		internal SerializationKeyMap()
		{
			Named = new Dictionary<string,DataKeyMap>();
		}

		/// <summary>
		/// Sets the local.
		/// </summary>
		/// <value>The local.</value>
		public DataKeyMap Local
		{ get { return _local; }
			set { _local = value; }
		}

		/// <summary>
		/// Sets the global.
		/// </summary>
		/// <value>The global.</value>
		public DataKeyMap Global
		{ get { return _global; }
			set { _global = value; }
		}

		/// <summary>
		/// Sets the friendly.
		/// </summary>
		/// <value>The friendly.</value>
		public DataKeyMap Friendly
		{ get { return _friendly; }
			set { _friendly = value; }
		}

		/// <summary>
		/// Gets the named.
		/// </summary>
		/// <value>The named.</value>
		public Dictionary<string,DataKeyMap> Named
		{
			get
			{
				return _named;
			}
			private set
			{
				_named = value;
			}
		}
	}
}
