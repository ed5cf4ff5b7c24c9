/*
 * Wraps a dependency type and, when constructed, passes each public instance constructor that
 * GetConstructors returns to MapConstructor. It has fields for a NewObjectDelegate, one
 * DependencyLocator array and a list of such arrays.
 */
using Foundation.Reflection;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
	public partial class DependencyConstructor
	{
		private NewObjectDelegate _parameterless;
		private DependencyLocator[] _fullDefault;
		private List<DependencyLocator[]> _hasRequired;
		private Type _dependencyType;



		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencyConstructor(Type dependency)
		{
			// The type has to be stored before MapConstructors runs, because that method
			// enumerates _dependencyType.GetConstructors().
			_dependencyType = dependency; _hasRequired = new List<DependencyLocator[]>(); MapConstructors();
		}




		public Type DependencyType { get { return _dependencyType; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { _dependencyType = value; } }



		#region Supportive Dependency Inspection Stuff

		/// <summary>
		/// Maps the constructors of the <see cref="DependencyType"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void MapConstructors()
		{
			foreach (var constructor in _dependencyType.GetConstructors()) MapConstructor(constructor);
		}

		#endregion
	}
}
