using System.Runtime.CompilerServices;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Requires an argument to contain only alphanumeric characters.
	/// </summary>
	public partial class AlphaNumericConstraint : IRouteParameterConstraint
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlphaNumericConstraint() { }
    }
}
