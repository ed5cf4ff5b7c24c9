using System.Runtime.CompilerServices;

namespace Foundation.Routing.Constraints
{
    /// <summary>
    /// Requires an arg to contain only alpha characters.
    /// </summary>
    public partial class AlphaConstraint : IRouteParameterConstraint
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlphaConstraint() { }
    }
}
