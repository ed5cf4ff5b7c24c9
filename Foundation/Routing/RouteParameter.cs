/*
 * Holds the description of one route parameter: its name, the reflected ParameterInfo, whether it
 * is required, its constraints, attributes and mapped type. Every setter except the one on
 * Required is protected internal, so values are filled in by this assembly or by subclasses while
 * other callers read them through IRouteParameter. CountPropertyHits is a virtual hook that
 * receives a RouteParameterReview to tally against the request content and the route properties.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using Foundation.Serialization;
using Foundation.Collections;
using Foundation.Discovery;
using Foundation.Core;

namespace Foundation.Routing
{
	public class RouteParameter
		: IRouteParameter
	{
		private static readonly Type _loadContext;
		private string _name;
		private ParameterInfo _parameterInfo;
		/// <summary>
		/// Nullable so that "never set" can be told apart from an explicit false inside the class;
		/// the public getter folds null to false.
		/// </summary>
		private bool? _required;
		private IRouteParameterConstraintCollection _constraints;
		private IRouteAttributes _attributes;
		private ITypeMap _parameterType;

		/// <summary>
		/// Protected internal, so instances come only from this assembly or from subclasses, which
		/// then fill the properties in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal RouteParameter()
		{
		}

		public string Name
		{
			get { return _name; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set
			{
				_name = value;
			}
		}

		public ParameterInfo ParameterInfo
		{
			get { return _parameterInfo; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set
			{
				_parameterInfo = value;
			}
		}

		public bool Required
		{
			get { return _required ?? false; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_required = value;
			}
		}

		public IRouteParameterConstraintCollection Constraints
		{
			get { return _constraints; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set
			{
				_constraints = value;
			}
		}

		public IRouteAttributes Attributes
		{
			get { return _attributes; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set
			{
				_attributes = value;
			}
		}

		public ITypeMap ParameterType
		{
			get { return _parameterType; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set
			{
				_parameterType = value;
			}
		}

		/// <summary>
		/// The base body is empty and leaves the review's counts untouched; a subclass overrides it
		/// to add hits found in content and routeProperties for the given type map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CountPropertyHits(RouteParameterReview review, ITypeMap map, IRequestProperties content, IRequestProperties routeProperties)
		{
		}
	}
}
