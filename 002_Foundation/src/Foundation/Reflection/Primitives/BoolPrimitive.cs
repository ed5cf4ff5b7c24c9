using System;

namespace Foundation.Reflection.Primitives
{
	public class BoolPrimitive : PrimitiveCast
	{
		private static readonly Type _primitiveType;

		public override Type TypeInfo => _primitiveType;

		public override Boolean IsParsable => true;
	}
}
