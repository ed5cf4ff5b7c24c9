using System.Runtime.CompilerServices;

namespace Foundation.Diagnostics
{
    /// <summary>
    /// Interface for receiving a health monitor.
    /// </summary>
    public interface IHaveHealthMonitor
    {
        /// <summary>
        /// Get the health monitor.
        /// </summary>
        /// <returns>The health monitor.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        HealthMonitor GetHealthMonitor();
    }
}
