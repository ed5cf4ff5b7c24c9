// Stand-in: the connection members over the provider's DbProviderFactory, connection open/close, query profiling hooks and settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Foundation.Data.Profiling;

namespace Foundation.Data
{
    public static class DbExtensions
    {
        public static DbConnection OpenConnection(this IConnectionProvider provider)
        {
            var connection = provider.CreateConnection();
            if (connection.State == ConnectionState.Closed) connection.Open();
            return connection;
        }

        // A provider that is itself disposable owns its connection and closes it when disposed.
        public static void CloseConnection(this IConnectionProvider provider, DbConnection connection)
        {
            if (!(provider is IDisposable)) connection.Dispose();
        }
    }

    public abstract partial class ConnectionProvider
    {
        public Query Execute(string command) => new Query(command, this);
        public DbCommand CreateCommand() => this.Provider.Factory.CreateCommand();
        public IDataParameter CreateParameter() => this.Provider.Factory.CreateParameter();

        public IDataParameter CreateParameter(string name)
        {
            var parameter = this.CreateParameter();
            parameter.ParameterName = this.FormatParameterName(name);
            return parameter;
        }

        public string FormatParameterName(string name) => this.Provider?.FormatParameterName?.Invoke(name) ?? name;
    }

    public partial class ExistingConnectionSettings
    {
        public override DbConnection CreateConnection() => this.connection;
        public override IConnectionProvider Shareable() => this;
    }

    public partial class ConnectionManager
    {
        public IConnectionProvider Get(string name) => this[name];
        public bool Remove(string name) => this._connections.Remove(name);
        public IEnumerator<KeyValuePair<string, IConnectionProvider>> GetEnumerator() => this._connections.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}

namespace Foundation.Data.Profiling
{
    public interface IQueryProfiler
    {
        void OnExecuted(Query sender, TimeSpan? duration, Exception ex);
        void OnExecuted(Query sender, TimeSpan? duration, bool failed);
        void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, Exception ex);
        void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, bool failed);
    }

    public class QueryExecutedEventArgs : EventArgs
    {
        public QueryExecutedEventArgs(Query sender, TimeSpan? duration) { this.Query = sender; this.Duration = duration; }
        public Query Query { get; }
        public TimeSpan? Duration { get; }
        public Exception Exception { get; set; }
        public bool Failed { get; set; }
    }

    public class QueryStreamedEventArgs : QueryExecutedEventArgs
    {
        public QueryStreamedEventArgs(Query sender, TimeSpan? duration, TimeSpan? waiting) : base(sender, duration) { this.Waiting = waiting; }
        public TimeSpan? Waiting { get; }
    }

    public static class QueryProfilerExtensions
    {
        public static void OnExecuted(this IQueryProfiler profiler, QueryExecutedEventArgs e)
        {
            if (e.Exception != null) profiler.OnExecuted(e.Query, e.Duration, e.Exception);
            else profiler.OnExecuted(e.Query, e.Duration, e.Failed);
        }

        public static void OnStreamed(this IQueryProfiler profiler, QueryStreamedEventArgs e)
        {
            if (e.Exception != null) profiler.OnStreamed(e.Query, e.Duration, e.Waiting, e.Exception);
            else profiler.OnStreamed(e.Query, e.Duration, e.Waiting, e.Failed);
        }
    }
}

namespace Foundation.Configuration
{
    public class GlobalSettings
    {
        public static GlobalSettings Instance { get; } = new GlobalSettings();
        public ProfilerSettings Profilers { get; } = new ProfilerSettings();
    }

    // Whether queries report to profilers, and the profiling services that hear of every query.
    public class ProfilerSettings
    {
        public bool Enabled { get; set; }
        public QueryProfilerCollection Services { get; } = new QueryProfilerCollection();
    }
}
