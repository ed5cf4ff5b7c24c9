using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Discovery
{
	public partial class DependencyManager : IDependencyManager, IDependencySource
	{
		private static IDependencyManager _default;
		private Dictionary<Type, Func<object>> _dependencies;
		private Dictionary<Type, TryKeyedDependency> _indexedDependencies;
		private IDependencySource _fallback;
		private LockRemovalManager _lockManager;



		/// <summary>
		/// Gets the default manager used for storing instances that do not override the context value.
		/// </summary>
		public static IDependencyManager Default { get { return _default; } [MethodImpl(MethodImplOptions.NoInlining)] private set { _default = value; } }


		public IDependencySource Fallback { get { return _fallback; } [MethodImpl(MethodImplOptions.NoInlining)] set { _fallback = value; } }

		public virtual bool IsLocked { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// Sets the dependency with the given <paramref name="value"/>.
		/// </summary>
		/// <param name="dependency">The dependency the fetch allows access to.</param>
		/// <param name="value">A constant value allowing access to the dependency.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(Type dependency, object value)
		{
			Set(dependency, () => value);
		}

		/// <param name="dependency">The dependency the fetch allows access to.</param>
		/// <param name="fetch">The fetch method to get/create the instance of the dependency.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Set(Type dependency, Func<object> fetch)
		{
			(_dependencies ??= new Dictionary<Type, Func<object>>())[dependency] = fetch;
		}

		/// <summary>
		/// Sets the dependency with the given <paramref name="value"/>.
		/// </summary>
		/// <typeparam name="TDependency">The dependency to set.</typeparam>
		/// <param name="value">A constant value allowing access to the dependency.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue<TDependency>(object value)
		{
			SetValue(typeof(TDependency), value);
		}

		/// <summary>
		/// Sets the dependency with the given <paramref name="fetch"/> method allowing access to the dependency.
		/// </summary>
		/// <typeparam name="TDependency">The dependency the fetch allows access to.</typeparam>
		/// <param name="fetch">The fetch method to get/create the instance of the dependency.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Set<TDependency>(Func<object> fetch)
		{
			Set(typeof(TDependency), fetch);
		}

		/// <param name="dependency">The dependency the fetch allows access to.</param>
		/// <param name="fetch">The fetch method to get/create the instance of the dependency.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetIndexed(Type dependency, TryKeyedDependency fetch)
		{
			(_indexedDependencies ??= new Dictionary<Type, TryKeyedDependency>())[dependency] = fetch;
		}

		/// <typeparam name="TDependency">The dependency the fetch allows access to.</typeparam>
		/// <param name="fetch">The fetch method to get/create the instance of the dependency.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetIndexed<TDependency>(TryKeyedDependency fetch)
		{
			SetIndexed(typeof(TDependency), fetch);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Clear()
		{
			_dependencies?.Clear();
		}

		/// <summary>
		/// Clears any previously registered indexed dependencies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ClearIndexed()
		{
			_indexedDependencies?.Clear();
		}
	}
}
