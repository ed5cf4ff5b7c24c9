/*
 * Keeps a process-wide registry of provider settings: one static, settable slot per provider, plus
 * a case-insensitive table that maps a provider name to a delegate reading that slot.
 * ConnectionSettings.ProviderName calls the delegate when a name is assigned and keeps the result.
 * Every slot starts null, so a slot must be filled before its name is assigned, or the connection
 * ends up with no provider.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Foundation.Data
{
	using Foundation.Serialization;

	public static class ConnectionProviders
	{
		private static ConnectionProviderSettings _default;
		/// <summary>
		/// Entries are delegates, not values, so a lookup reads whatever the slot holds at call
		/// time; if SqlServer is assigned after startup, Named["sqlserver"]() still returns the new
		/// value. An unknown name makes the indexer throw KeyNotFoundException.
		/// </summary>
		private static readonly IDictionary<string, Func<ConnectionProviderSettings>> _named = new Dictionary<string, Func<ConnectionProviderSettings>>(StringComparer.OrdinalIgnoreCase)
		{
			{ ConnectionProviderName.SqlServer, () => SqlServer },
			{ ConnectionProviderName.Oracle, () => Oracle },
			{ ConnectionProviderName.Postgre, () => Postgre },
			{ ConnectionProviderName.MySQL, () => MySQL },
			{ ConnectionProviderName.DB2, () => DB2 },
			{ ConnectionProviderName.Cassandra, () => Cassandra },
			{ ConnectionProviderName.Mongo, () => Mongo },
			{ ConnectionProviderName.Redis, () => Redis }
		};

		public static ConnectionProviderSettings Default { get => _default; set => _default = value; }
		public static IDictionary<string, Func<ConnectionProviderSettings>> Named => _named;
		public static ConnectionProviderSettings SqlServer { get; set; }
		public static ConnectionProviderSettings Oracle { get; set; }
		public static ConnectionProviderSettings Postgre { get; set; }
		public static ConnectionProviderSettings MySQL { get; set; }
		public static ConnectionProviderSettings DB2 { get; set; }
		public static ConnectionProviderSettings Cassandra { get; set; }
		public static ConnectionProviderSettings Mongo { get; set; }
		public static ConnectionProviderSettings Redis { get; set; }
	}

	/// <summary>
	/// Pairs the ADO.NET factory that creates connections with a delegate for formatting parameter
	/// names; both are null until assigned.
	/// </summary>
	public class ConnectionProviderSettings
	{
		private DbProviderFactory _factory = null;
		private Func<string, string> _formatParameterName = null;

		public DbProviderFactory Factory { get => _factory; set => _factory = value; }
		public Func<string, string> FormatParameterName { get => _formatParameterName; set => _formatParameterName = value; }
	}
}
