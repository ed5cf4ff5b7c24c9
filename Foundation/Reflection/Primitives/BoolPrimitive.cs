/*
 * Reports a primitive cast's type from a shared static field and marks it as parsable.
 */
using System;

namespace Foundation.Reflection.Primitives
{
	public partial class BoolPrimitive : PrimitiveCast
	{
		private static readonly Type _primitiveType;

		public override Type TypeInfo => _primitiveType;

		public override Boolean IsParsable => true;
	}
}
