using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation
{
    /// <summary>
    /// Exposes registered child object references so callers can walk nested components.
    /// </summary>
    public interface IDependencyContainer
    {
        /// <summary>
        /// Gets the object references for components attached to this container.
        /// </summary>
        /// <returns>The registered child object references specified in the container.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerable<object> GetContainerDependencies();
    }
}
