/*
 * Carries the state of one route-processing run: the processor, environment, request, response,
 * dependencies, chosen behavior, controller instance, timing, and fault and halt flags. Setters
 * are internal, so only this assembly fills the context in while handlers read it through
 * IRouteProcessorContext. SetupAsyncLocals saves the ambient package, discovery and dependency
 * contexts on ParadigmLoadContext and replaces them with this run's values, and Close puts the
 * saved ones back, records Finished and stops the stopwatch. Setup must come before Close, and
 * Environment must be set before setup.
 */
using Foundation.Discovery;
using Foundation.Packaging;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;

namespace Foundation.Routing
{
	public class RouteProcessorContext
		: IRouteProcessorContext
	{
		/// <summary>
		/// Created with the context; Close stops it only if it is running, so closing with a
		/// stopped watch does nothing to it.
		/// </summary>
		private readonly Stopwatch _watch = new Stopwatch();
		private bool _isFaulted;
		private bool _wasHalted;
		private DateTime _started;
		private DateTime? _finished;
		private IRouteProcessor _processor;
		private IRouteEnvironment _environment;
		private IRouteRequest _request;
		private IRouteResponse _response;
		private IDependencyManager _dependencies;
		private Exception _exceptionRaised;
		private IRouteBehavior _behavior;
		private IRequestProperties _additionalContent;
		private object _controllerInstance;
		/// <summary>
		/// The ambient values that were in place before SetupAsyncLocals ran; they stay null until
		/// setup runs, and Close writes them back.
		/// </summary>
		private IPackageLoadContext _originalPackages;
		private IDiscoveryLoadContext _originalDiscovery;
		private IDependencyLoadContext _originalDependency;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteProcessorContext()
		{
		}

		public bool IsFaulted
		{
			get { return _isFaulted; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_isFaulted = value;
			}
		}

		public bool WasHalted
		{
			get { return _wasHalted; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_wasHalted = value;
			}
		}

		public DateTime Started
		{
			get { return _started; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_started = value;
			}
		}

		public DateTime? Finished
		{
			get { return _finished; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_finished = value;
			}
		}

		public IRouteProcessor Processor
		{
			get { return _processor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_processor = value;
			}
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

		public IDependencyManager Dependencies
		{
			get { return _dependencies; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_dependencies = value;
			}
		}

		public Exception ExceptionRaised
		{
			get { return _exceptionRaised; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_exceptionRaised = value;
			}
		}

		public IRouteBehavior Behavior
		{
			get { return _behavior; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_behavior = value;
			}
		}

		public IRequestProperties AdditionalContent
		{
			get { return _additionalContent; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_additionalContent = value;
			}
		}

		public object ControllerInstance
		{
			get { return _controllerInstance; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				_controllerInstance = value;
			}
		}

		/// <summary>
		/// Clearing Behavior leaves no behavior selected for the run, and WasHalted lets readers
		/// tell a halt apart from a fault reported through IsFaulted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Halt()
		{
			Behavior = null;
			WasHalted = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetupAsyncLocals()
		{
			// Reads _environment.Packages, so Environment must already be set or this throws a
			// NullReferenceException.
			_originalPackages = ParadigmLoadContext.ApplicationPackages;
			ParadigmLoadContext.ApplicationPackages = _environment.Packages;

			_originalDiscovery = ParadigmLoadContext.ApplicationDiscovery;
			ParadigmLoadContext.ApplicationDiscovery = _environment.Discovery;

			// The dependency context is captured only the first time; on a second setup the
			// ambient value is already this run's own, and saving it would make Close restore the
			// wrong context.
			if (_originalDependency == null)
				_originalDependency = ParadigmLoadContext.ApplicationDependencies;

			// The as cast yields null when the manager does not implement IDependencyLoadContext,
			// which leaves the ambient dependency context empty for the run.
			ParadigmLoadContext.ApplicationDependencies = _dependencies as IDependencyLoadContext;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Close()
		{
			// If setup never ran, the saved values are still null, so these assignments clear all
			// three ambient contexts.
			ParadigmLoadContext.ApplicationPackages = _originalPackages;
			ParadigmLoadContext.ApplicationDiscovery = _originalDiscovery;
			ParadigmLoadContext.ApplicationDependencies = _originalDependency;
			// Recorded in UTC; Started is set from outside through its internal setter.
			Finished = DateTime.UtcNow;

			if (_watch.IsRunning)
				_watch.Stop();
		}
	}
}
