using System.Runtime.CompilerServices;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Allows a route parameter to be coerced into a string type so long
	/// as numeric values are verified to be consistent.
	/// 
	/// Useful for phone numbers.
	/// </summary>
	public partial class NumericStringConstraint : IRouteParameterConstraint
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumericStringConstraint() { }
    }
}
