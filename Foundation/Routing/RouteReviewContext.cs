/*
 * Bundles the environment, request, response and a dependency source for a review step; the
 * setters are internal, so only this assembly fills the context in. Unlike RouteProcessorContext
 * it exposes dependencies only as IDependencySource and holds no timing, halt or fault state.
 */
using Foundation.Discovery;
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	public class RouteReviewContext
		: IRouteReviewContext
	{
		private IRouteEnvironment _environment;
		private IRouteRequest _request;
		private IRouteResponse _response;
		private IDependencySource _dependencies;

		/// <summary>
		/// Internal, so review contexts are created and filled only inside this assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteReviewContext()
		{
		}

		public IRouteEnvironment Environment
		{
			get { return _environment; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_environment = value;
			}
		}

		public IRouteRequest Request
		{
			get { return _request; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_request = value;
			}
		}

		public IRouteResponse Response
		{
			get { return _response; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_response = value;
			}
		}

		public IDependencySource Dependencies
		{
			get { return _dependencies; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_dependencies = value;
			}
		}
	}
}
