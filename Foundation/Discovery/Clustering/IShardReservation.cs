using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Discovery.Clustering
{
    /// <summary>
    /// Interface can be used to reserve resources within an interactor.
    /// </summary>
    [DataObject("reservation")]
    public interface IShardReservation
    {
        /// <summary>Gets the identifier.</summary>
        uint Id { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>Gets the uri.</summary>
        string Uri { [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }
}
