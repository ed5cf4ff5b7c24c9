namespace Foundation.Discovery.Clustering
{
    using System.Threading.Tasks;
    using Foundation.Discovery;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for retrieving global identifier reservations.
    /// </summary>
    [ServiceDiscovery("Foundation.Discovery.Shard")]
    public interface IShardReservationService
    {
        /// <summary>
        /// Get a reservation for a unique identifier.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        uint MakeReservation();

        /// <summary>
        /// Obtains a reservation for a unique shard identifier and returns the available reservation as
        /// well as the server which can satisfy it.
        /// </summary>
        /// <returns></returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task<IShardReservation> MakeDetailedReservation();

        /// <summary>
        /// Get the server from which a pre-existing reservation was obtained.
        /// </summary>
        /// <param name="id">The id of the shard to lookup.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task<IShardReservation> GetReservation(uint id);

        /// <summary>
        /// Get a reservation for the server which owns the provided URI.
        /// </summary>
        /// <param name="uri">The uri of the server to load which owns units to issue.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Task<IShardReservation> GetReservation(string uri);
    }
}
