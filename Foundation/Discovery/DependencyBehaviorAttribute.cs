/*
 * Marks a class with its dependency instancing. DependencyType reads it when it is built and uses
 * PerCall for a class without one; AllowMultiple false limits it to one per class.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class DependencyBehaviorAttribute : Attribute
	{
		private DependencyInstancing _instancing;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencyBehaviorAttribute(DependencyInstancing instancing)
		{
			_instancing = instancing;
		}

		public DependencyInstancing Instancing { get { return _instancing; } [MethodImpl(MethodImplOptions.NoInlining)] private set { _instancing = value; } }
	}
}
