using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

using static Foundation.Reflection.DynamicOperations;

namespace Foundation.Reflection.Primitives
{
	/// <summary>
	/// Responsible for casting Enumerable of known values or overriding implementations (such as Agents).
	/// </summary>
	public partial class EnumPrimitive : PrimitiveCast
	{
		private Type _typeInfo;
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal EnumPrimitive(Type info) => _typeInfo = info;
		/// <summary>
		/// return the type this instance can cast to
		/// </summary>
		public override Type TypeInfo
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _typeInfo;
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
