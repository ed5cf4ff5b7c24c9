/*
 * Processes routes against one IRouteEnvironment, which the constructor stores and the property
 * exposes to outside code as read-only. Close hands a finished context back to that context's own
 * Close.
 */
using Foundation.Core;
using Foundation.Discovery;
using Foundation.Packaging;
using Foundation.Routing.Events;
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	public partial class RouteProcessor
		: IRouteProcessor
	{
		private IRouteEnvironment _environment;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteProcessor(IRouteEnvironment environment)
		{
			Environment = environment;
		}

		public IRouteEnvironment Environment
		{
			get { return _environment; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_environment = value;
			}
		}

		/// <summary>
		/// RouteProcessorContext.Close restores the ambient contexts saved by SetupAsyncLocals,
		/// stamps Finished and stops the stopwatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Close(RouteProcessorContext context)
		{
			context.Close();
		}
	}
}
