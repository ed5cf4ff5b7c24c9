using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	using Discovery;
	
	/// <summary>
	/// A new instance disallows derived types, leaves ThrowOnUnknown off, and has no comparer, skip
	/// set, type resolver or dependency context until assigned.
	/// </summary>
	public class MapDeserializationOptions {
		
		private bool _derived = false;
		private bool _throw = false;
		private StringComparer _comparison = null;
		private HashSet<string> _skipKeys = null;
		private ISerializationTypeResolver _resolver = null;
		private IDependencyLoadContext _context = null;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MapDeserializationOptions() { }
		
		public bool AllowDerivedTypes { [MethodImpl(MethodImplOptions.NoInlining)] get { return _derived; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public bool ThrowOnUnknown { [MethodImpl(MethodImplOptions.NoInlining)] get { return _throw; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public StringComparer Comparison { [MethodImpl(MethodImplOptions.NoInlining)] get { return _comparison; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		/// <summary>
		/// The getter returns the stored set itself, so adding to it changes these options for
		/// every holder.
		/// </summary>
		public HashSet<string> SkipKeys { [MethodImpl(MethodImplOptions.NoInlining)] get { return _skipKeys; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public ISerializationTypeResolver TypeResolver { [MethodImpl(MethodImplOptions.NoInlining)] get { return _resolver; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public IDependencyLoadContext Dependencies { [MethodImpl(MethodImplOptions.NoInlining)] get { return _context; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		
	}
	
}
