/*
 * Keeps a name-keyed registry of connection providers, storing each provider's shareable form; the
 * indexer returns null for unknown names.
 */
using System.Collections.Generic;

namespace Foundation.Data
{
	public partial class ConnectionManager : IConnectionManager
	{
		private Dictionary<string, IConnectionProvider> _connections = new Dictionary<string, IConnectionProvider>();

		public IConnectionProvider this[string name] => this._connections.TryGetValue(name, out var cnn) ? cnn : null;

		public void Set(string name, IConnectionProvider provider)
		{
			// A repeated name replaces the earlier entry, and a null provider throws here.
			this._connections[name] = provider.Shareable();
		}

		public void Clear()
		{
			this._connections.Clear();
		}
	}
}
