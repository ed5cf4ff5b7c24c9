using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace RalreLia.Configuration
{
    /// <summary>
    /// The provider is IDisposable, so whoever obtains it must dispose it after reading.
    /// </summary>
    public interface IConfigurationStreamProvider : IDisposable
    {

        /// <summary>
        /// Gets the stream asynchronous.
        /// </summary>
        /// <returns>Stream to configuration file.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<Stream> GetStreamAsync();

    }
}
