using System;
using System.Runtime.CompilerServices;

using static Foundation.Reflection.DynamicOperations;

namespace Foundation.Reflection.Primitives
{
	/// <summary>
	/// Responsible for casting DateTime, Date and Time objects (or from string)
	/// </summary>
	public partial class DateTimePrimitive : PrimitiveCast
	{
		private static Type _offsetType;
		private static readonly Type _primitiveType;

		/// <summary>
		/// return the type this instance can cast to
		/// </summary>
		public override Type TypeInfo
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => typeof(DateTime);
		}

		/// <summary>
		/// determines if this type can be parsed from a string value
		/// </summary>
		public override bool IsParsable
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => true;
		}
	}
}
