using System;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	
	public class MapDeserializationException : Exception {
		
		private Type _expected = null;
		private object _source = null;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MapDeserializationException() { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MapDeserializationException(string message) : base(message) { }
		/// <summary>
		/// Pass the underlying failure here so it stays reachable through InnerException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MapDeserializationException(string message, Exception innerException) : base(message, innerException) { }
		
		/// <summary>
		/// Both properties lack a getter, so they cannot be read through this type.
		/// </summary>
		public Type ExpectedType { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public object SourceContent { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		
	}
	
}
