/*
 * Lets routing code register behaviors and controllers through two callbacks supplied at
 * construction, together with the hosts and environment the registration belongs to. RegisterRoute
 * and RegisterController are virtual; the base versions only invoke their callback, so a subclass
 * can intercept or add to registration.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	public partial class RouteRegistration
		: IRouteRegistration
	{
		/// <summary>
		/// The callback that receives each route behavior; it may be null, in which case
		/// RegisterRoute does nothing.
		/// </summary>
		private Action<IRouteBehavior> _register;
		private Action<IRouteController> _registerController;
		private RouteUriCollection _hosts;
		private IRouteEnvironment _environment;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal RouteRegistration(Action<IRouteBehavior> behaviors, Action<IRouteController> controllers)
		{
			_register = behaviors;
			_registerController = controllers;
		}

		/// <summary>
		/// Null until assigned by this assembly or a subclass; the constructor does not set it.
		/// </summary>
		public RouteUriCollection Hosts
		{
			get { return _hosts; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set
			{
				_hosts = value;
			}
		}

		public IRouteEnvironment Environment
		{
			get { return _environment; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set
			{
				_environment = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RegisterRoute(IRouteBehavior route)
		{
			// The null-conditional call makes registration with a null callback a no-op instead of
			// throwing.
			_register?.Invoke(route);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RegisterController(IRouteController controller)
		{
			_registerController?.Invoke(controller);
		}

	}
}
