using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Data
{
    /// <summary>
    /// Interface to having access to connectivity.
    /// </summary>
    [DataObject("connection_settings", DefaultType = typeof(ConnectionSettings))]
    public interface IConnectionProvider
    {
        /// <summary>
        /// Gets a flag indicating whether this component uses shared connections.
        /// </summary>
        bool UsesSharedConnections { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Execute a query against connection source.
        /// </summary>
        /// <param name="command">The query to execute.</param>
        /// <returns>The query object that can be used to pursue query.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Query Execute(string command);

        /// <summary>
        /// Creates a new connection against the provider.
        /// </summary>
        /// <returns>The associated connection.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DbConnection CreateConnection();

        /// <summary>
        /// Creates a new command against the provider.
        /// </summary>
        /// <returns>The associated command.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DbCommand CreateCommand();

        /// <summary>
        /// Creates a new parameter against the provider.
        /// </summary>
        /// <returns>The associated parameter.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IDataParameter CreateParameter();

        /// <summary>
        /// Creates a new named parameter against the provider.
        /// </summary>
        /// <param name="name">The parameter name.</param>
        /// <returns>The associated parameter.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IDataParameter CreateParameter(string name);

        /// <summary>
        /// Formats a query parameter.
        /// </summary>
        /// <param name="name">The parameter name.</param>
        /// <returns>The formatted query parameter name.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string FormatParameterName(string name);

        /// <summary>
        /// Shares the current connection source to allow use across connectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IConnectionProvider Shareable();
    }
}
