/*
 * A LockableCollection of dependency sources that is itself an IDependencySource, so a group of
 * sources can stand where one is expected. Its constructors only forward an empty, capacity or
 * copy setup to the base.
 */
using Foundation.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
	public partial class DependencySourceCollection : LockableCollection<IDependencySource>, IDependencySource
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencySourceCollection()
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencySourceCollection(int capacity)
			: base(capacity)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencySourceCollection(IEnumerable<IDependencySource> collection)
			: base(collection)
		{

		}
	}
}
