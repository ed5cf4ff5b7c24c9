using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	public class IDataAccessAttribute {
		
		/// <summary>
		/// Being readonly, _value can only be set by a constructor.
		/// </summary>
		private readonly DataAccessMode _value;
		
		private DataAccessMode Access { [MethodImpl(MethodImplOptions.NoInlining)] get { return _value; } }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDataAccessAttribute() { }
		
	}
	
}
