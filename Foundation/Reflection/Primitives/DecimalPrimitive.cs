using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using static Foundation.Reflection.DynamicOperations;

namespace Foundation.Reflection.Primitives
{
	/// <summary>
	/// Responsible for casting Decimal objects (or from string)
	/// </summary>
	public partial class DecimalPrimitive : PrimitiveCast
	{
		private static CultureInfo _defaultCulture = CultureInfo.InvariantCulture;
		private static readonly Type _primitiveType;
		public static CultureInfo DefaultCulture
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _defaultCulture = value ?? CultureInfo.InvariantCulture;
		}
		/// <summary>
		/// return the type this instance can cast to
		/// </summary>
		public override Type TypeInfo
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => typeof(decimal);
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
