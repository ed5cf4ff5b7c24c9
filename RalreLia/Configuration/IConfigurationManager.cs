/*
 * Loads the app Configuration asynchronously. Callers must always pass a cancellation token,
 * because the parameter has no default.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace RalreLia.Configuration
{
    public interface IConfigurationManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<Configuration> GetAsync(CancellationToken cancellationToken);
    }
}
