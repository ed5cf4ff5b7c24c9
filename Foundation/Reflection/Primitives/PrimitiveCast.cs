/*
 * Abstract base for per-type converters. Each subclass names its target type through TypeInfo and
 * implements one four-argument Parse. The shorter Parse and TryParse overloads fill in a missing
 * format or provider with null and forward to the full forms. Binary operations go to
 * DynamicOperations.Perform together with TypeInfo.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Reflection.Primitives
{
	public abstract partial class PrimitiveCast : IDynamicCast, IDynamicOperation
	{
		private Dictionary<Type, CastObjectDelegate> _explicitCache;
		private Dictionary<Type, CastObjectDelegate> _implicitCache;


		/// <summary>
		/// return the type this instance can cast to
		/// </summary>
		public abstract Type TypeInfo
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get;
		}
		public abstract bool IsParsable
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get;
		}

		public virtual object Parse(string value) => Parse(value, null, null);
		public virtual object Parse(string value, string format) => Parse(value, format, null);
		public virtual object Parse(string value, IFormatProvider provider) => Parse(value, null, provider);
		/// <summary>
		/// This is the only Parse a subclass must supply. Format, provider or both may arrive as
		/// null from the shorter overloads.
		/// </summary>
		public abstract object Parse(string value, string format, IFormatProvider provider);

		public virtual bool TryParse(string value, out object result) => TryParse(value, null, null, out result);
		public virtual bool TryParse(string value, string format, out object result) => TryParse(value, format, null, out result);
		public virtual bool TryParse(string value, IFormatProvider provider, out object result) => TryParse(value, null, provider, out result);
		/// <summary>
		/// Wraps the full Parse in DynamicOperations.Attempt, so the shorter TryParse overloads
		/// follow each subclass's Parse unless they are overridden.
		/// </summary>
		public virtual bool TryParse(string value, string format, IFormatProvider provider, out object result) => DynamicOperations.Attempt(() => Parse(value, format, provider), out result);

		/// <summary>
		/// Not virtual and fixed at true for every subclass.
		/// </summary>
		public bool IsPrimitive
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => true;
		}
		public virtual object PerformOperation(object left, BinaryOperationType operation, object right) => DynamicOperations.Perform(TypeInfo, left, operation, right);
	}
}
