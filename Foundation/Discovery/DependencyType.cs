using Foundation.Reflection;
using Foundation.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
	public partial class DependencyType : IDependencyType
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
			_type = loading; _setup = setup; _injectConstructor = new DependencyConstructor(loading); var members = new DependencyMapCollection(); LoadDependencyMappings(members, loading, new HashSet<string>()); _injectMembers = members;
			_instancing = loading.GetCustomAttribute<DependencyBehaviorAttribute>()?.Instancing ?? DependencyInstancing.PerCall;
			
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
			for (var t = type; t != null && t != typeof(object); t = t.BaseType) foreach (var member in t.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) ReviewMemberDependencies(list, member, indexed);
		}

		/// <summary>
		/// Analyzes the defined member to create a dependency mapping for it.
		/// </summary>
		/// <param name="list">The list to add the new mappings.</param>
		/// <param name="member">The member to analyze.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReviewMemberDependencies(DependencyMapCollection list, MemberInfo member, HashSet<string> indexed)
		{
			var dependency = member.GetCustomAttribute<DataDependencyAttribute>();
			if (dependency != null && (member is PropertyInfo || member is FieldInfo) && indexed.Add(member.Name)) list.Add(new DependencyMap(member, dependency.DependencyType != typeof(object) ? dependency.DependencyType : (member as PropertyInfo)?.PropertyType ?? ((FieldInfo)member).FieldType, dependency.KeyName));
		}
		#endregion
	}
}
