using System;
using System.Runtime.CompilerServices;

using static Foundation.Reflection.DynamicOperations;

namespace Foundation.Reflection.Primitives
{
	/// <summary>
	/// Responsible for casting uint objects (or from string)
	/// </summary>
	public partial class UInt32Primitive : PrimitiveCast
	{
		private static readonly Type _primitiveType;
		/// <summary>
		/// return the type this instance can cast to
		/// </summary>
		public override Type TypeInfo
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => typeof(UInt32);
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
