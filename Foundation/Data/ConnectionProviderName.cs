/*
 * String keys naming the database and data-store providers that ConnectionProviders can resolve by
 * name.
 */
namespace Foundation.Data
{
	/// <summary>
	/// ConnectionProviders.Named looks these keys up without regard to case, so a provider name
	/// given to ConnectionSettings must match one of them.
	/// </summary>
	public static class ConnectionProviderName
	{
		public static readonly string SqlServer = "SqlServer";
		public static readonly string Oracle = "Oracle";
		public static readonly string Postgre = "Postgre";
		public static readonly string MySQL = "MySQL";
		public static readonly string DB2 = "DB2";
		public static readonly string Cassandra = "Cassandra";
		public static readonly string Mongo = "Mongo";
		public static readonly string Redis = "Redis";
	}
}
