/*
 * Describes one database connection as a connection string plus provider settings, and creates an
 * ADO.NET connection from them. The provider can be set directly, or by name through
 * ConnectionProviders, which fixes the provider at the moment the name is assigned. The same
 * instance is handed out when a shareable provider is requested.
 */
using System.Data.Common;
using Foundation.Serialization;

namespace Foundation.Data
{
	[DataObject("connection_settings")]
	public class ConnectionSettings : ConnectionProvider
	{
		private string _connectionString = null;
		private string _providerName = null;
		private ConnectionProviderSettings _provider = null;

		public ConnectionSettings() { }
		public ConnectionSettings(string connectionString, ConnectionProviderSettings provider) { this._connectionString = connectionString; this._provider = provider; }

		public override bool UsesSharedConnections => true;
		[DataProperty("connection")]
		public string ConnectionString { get => this._connectionString; set => this._connectionString = value; }
		[DataProperty("provider")]
		public string ProviderName { get => this._provider == null ? this._providerName : null; set => this._provider = null == (this._providerName = value) ? this._provider : ConnectionProviders.Named[value](); }
		public override ConnectionProviderSettings Provider { get => this._provider; set => this._provider = value; }

		public override DbConnection CreateConnection()
		{
			// With no provider or no factory this returns null instead of throwing, and callers
			// must check for that.
			var connection = this.Provider?.Factory?.CreateConnection();
			if (connection != null)
				connection.ConnectionString = this.ConnectionString;
			return connection;
		}

		/// <summary>
		/// Returning this instance matches UsesSharedConnections being true.
		/// </summary>
		public override IConnectionProvider Shareable()
		{
			return this;
		}
	}
}
