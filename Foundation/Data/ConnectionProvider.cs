/*
 * Abstract base for connection providers, which create DbConnection objects and supply a shareable
 * form; the attribute tags it "connection_provider" with ConnectionSettings as default type.
 */
using System.Data.Common;
using Foundation.Serialization;

namespace Foundation.Data
{
	[DataObject("connection_provider", DefaultType = typeof(ConnectionSettings))]
	public abstract partial class ConnectionProvider : IConnectionProvider
	{
		public abstract bool UsesSharedConnections { get; }
		public abstract ConnectionProviderSettings Provider { get; set; }
		public abstract DbConnection CreateConnection();
		/// <summary>
		/// ConnectionManager.Set stores this result rather than the provider itself.
		/// </summary>
		public abstract IConnectionProvider Shareable();
	}
}
