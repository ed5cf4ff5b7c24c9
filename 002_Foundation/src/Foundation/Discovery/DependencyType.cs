using Foundation.Reflection;
using Foundation.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
	public class DependencyType : IDependencyType
	{
		private readonly NewObjectDelegate _init;
		private readonly Action<object> _setup;
		private readonly DependencyConstructor _injectConstructor;
		private readonly IDependencyMapCollection _injectMembers;
		private Type _type;
		private DependencyInstancing _instancing;
		private object _shared;


		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencyType(Type loading, Action<object> setup = null)
		{
			
		}


		public Type Type { get { return _type; } [MethodImpl(MethodImplOptions.NoInlining)] private set { _type = value; } }

		public DependencyInstancing Instancing { get { return _instancing; } [MethodImpl(MethodImplOptions.NoInlining)] private set { _instancing = value; } }



		#region Supportive Dependency Inspection Stuff

		/// <summary>
		/// Loads the dependency mappings relative the given value as a dependency.
		/// </summary>
		/// <param name="list">The list to add the new mappings.</param>
		/// <param name="type">The type to analyze.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void LoadDependencyMappings(DependencyMapCollection list, Type type, HashSet<string> indexed)
		{
			
		}

		/// <summary>
		/// Analyzes the defined member to create a dependency mapping for it.
		/// </summary>
		/// <param name="list">The list to add the new mappings.</param>
		/// <param name="member">The member to analyze.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReviewMemberDependencies(DependencyMapCollection list, MemberInfo member, HashSet<string> indexed)
		{
			
		}
		#endregion
	}
}
