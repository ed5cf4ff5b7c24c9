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

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteReviewContext()
		{
		}

		public IRouteEnvironment Environment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_environment = value;
			}
		}

		public IRouteRequest Request
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_request = value;
			}
		}

		public IRouteResponse Response
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_response = value;
			}
		}

		public IDependencySource Dependencies
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_dependencies = value;
			}
		}
	}
}
