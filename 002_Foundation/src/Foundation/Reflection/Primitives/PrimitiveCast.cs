using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Reflection.Primitives
{
	public abstract class PrimitiveCast : IDynamicCast, IDynamicOperation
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

		public abstract object Parse(string value);
		public abstract object Parse(string value, string format);
		public abstract object Parse(string value, IFormatProvider provider);
		public abstract object Parse(string value, string format, IFormatProvider provider);

		public abstract bool TryParse(string value, out object result);
		public abstract bool TryParse(string value, string format, out object result);
		public abstract bool TryParse(string value, IFormatProvider provider, out object result);
		public abstract bool TryParse(string value, string format, IFormatProvider provider, out object result);

		public bool IsPrimitive
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => true;
		}
		public abstract object PerformOperation(object left, BinaryOperationType operation, object right);
	}
}
