using Foundation.Reflection;
using Foundation.Routing;
using System.Runtime.CompilerServices;
using System;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Requires a route parameter to conform to a compatible type.
	/// 
	/// e.g. 
	/// 
	/// [Type(typeof(System.Guid))]
	/// </summary>
	public partial class TypeConstraint 
		: IRouteParameterConstraint
	{
		private Type _argType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeConstraint() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeConstraint(Type argType) => _argType = argType;

		public System.Type ArgumentType { get => _argType; set => _argType = value; }
	}
}
