using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	public class ReadOnlySerializationName : ISerializationName {
		
		private string _name = null;
		private string _namespace = null;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReadOnlySerializationName(string name, string ns = null) {
			
		}
		
		/// <summary>
		/// Setters are private, so outside this class the name and namespace can only be given
		/// through the constructor.
		/// </summary>
		public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return _name; } [MethodImpl(MethodImplOptions.NoInlining)] private set { } }
		public string Namespace { [MethodImpl(MethodImplOptions.NoInlining)] get { return _namespace; } [MethodImpl(MethodImplOptions.NoInlining)] private set { } }
		
	}
	
}
