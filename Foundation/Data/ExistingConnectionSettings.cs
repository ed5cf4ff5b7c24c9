/*
 * Presents a connection and provider settings supplied by the caller as a ConnectionProvider that
 * always reports shared connections. Both values come from the constructor or can be replaced
 * later through the properties. Disposing releases the connection only when suppressDispose was
 * false, so by default the caller keeps ownership.
 */
using System;
using System.Data.Common;
using System.Runtime.CompilerServices;

namespace Foundation.Data
{
    public partial class ExistingConnectionSettings : ConnectionProvider, IDisposable
    {
        /// <summary>
        /// Starts as true so that an instance built with the parameterless constructor also leaves
        /// any assigned connection undisposed.
        /// </summary>
        bool _suppressDispose = true;
        DbConnection connection;
        ConnectionProviderSettings provider;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExistingConnectionSettings() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExistingConnectionSettings(DbConnection connection, ConnectionProviderSettings provider, bool suppressDispose = true)
        {
            this.connection = connection;
            this.provider = provider;
            _suppressDispose = suppressDispose;
        }
        public override bool UsesSharedConnections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }
        public DbConnection Connection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return connection; }
            set
            {
                connection = value;
            }
        }
        public override ConnectionProviderSettings Provider
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return provider; }
            set
            {
                provider = value;
            }
        }
        bool _disposed;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls no-ops after the first.
            if (_disposed) { return; }
            // A call with disposing false releases nothing; the null check covers instances whose
            // connection was never set.
            if (disposing && !_suppressDispose) { connection?.Dispose(); }
            _disposed = true;
        }
    }
}
