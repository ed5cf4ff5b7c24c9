/*
 * Factory whose Create returns a configuration stream provider; each returned provider implements
 * IDisposable.
 */
using System.Runtime.CompilerServices;

namespace RalreLia.Configuration
{
    public interface IConfigurationStreamProviderFactory
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        IConfigurationStreamProvider Create();

    }
}
