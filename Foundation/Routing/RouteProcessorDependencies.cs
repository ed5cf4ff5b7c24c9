/*
 * Holds per-run dependency registrations: every Set, SetValue, SetIndexed and Clear call is
 * forwarded to a private DependencyManager created with the instance. Registrations made here
 * therefore stay in this object's own manager. The context passed in is kept in a read-only field.
 */
using Foundation.Discovery;
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	public partial class RouteProcessorDependencies
		: IDependencyManager, IDependencySource
	{
		private readonly IRouteProcessorContext _context;
		private readonly DependencyManager _locals;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteProcessorDependencies(IRouteProcessorContext context)
		{
			_context = context;
			// A fresh manager for each instance, so two processor dependency objects never share
			// registrations.
			_locals = new DependencyManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(Type dependency, object value)
		{
			_locals.SetValue(dependency, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Set(Type dependency, Func<object> fetch)
		{
			_locals.Set(dependency, fetch);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue<TDependency>(object value)
		{
			_locals.SetValue<TDependency>(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Set<TDependency>(Func<object> fetch)
		{
			_locals.Set<TDependency>(fetch);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetIndexed(Type dependency, TryKeyedDependency fetch)
		{
			_locals.SetIndexed(dependency, fetch);
		}

		/// <summary>
		/// Forwards typeof(TDependency) to the non-generic SetIndexed, while SetValue&lt;T&gt; and
		/// Set&lt;T&gt; call the manager's generic overloads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetIndexed<TDependency>(TryKeyedDependency fetch)
		{
			_locals.SetIndexed(typeof(TDependency), fetch);
		}

		/// <summary>
		/// Clear and ClearIndexed each act only on this object's local manager and are separate
		/// calls, so plain and indexed registrations are cleared independently.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			_locals.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearIndexed()
		{
			_locals.ClearIndexed();
		}
	}
}
