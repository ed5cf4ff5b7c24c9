using Foundation.Data.Profiling;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Foundation.Configuration;

namespace Foundation.Data
{
	/// <summary>
	/// Manages a <see cref="DbCommand"/> against a provided connection.
	/// </summary>
	public class Query : IDisposable
	{
		private static IConnectionManager _connections;
		private IConnectionProvider _provider;
		private DbConnection _connection;
		private DbCommand _command;
		private string _profilerCategory;
		private static QueryProfilerCollection _profilers = new QueryProfilerCollection();

		/// <summary>
		/// Sets the connection manager implementation used by
		/// default. If not set, defaults to use the <c>Foundation/dataConnections</c>
		/// configuration section.
		/// </summary>
		public static IConnectionManager Connections
		{
			set { _connections = value; }
		}

		/// <summary>
		/// Initializes a new <see cref="Query"/> instance.
		/// </summary>
		/// <param name="command">The database command to execute.</param>
		/// <param name="settings">
		/// Information regarding the database connectivity.
		/// </param>
		public Query(string command, IConnectionProvider settings)
		{
			_provider = settings;
			SetConnection();

			_command.CommandText = command;
		}

		/// <summary>
		/// Initializes a new <see cref="Query"/> instance.
		/// </summary>
		/// <param name="command">The database command to execute.</param>
		/// <param name="connectionString">
		/// Connection information used to supply an <see cref="IConnectionProvider"/>.
		/// </param>
		/// <param name="provider">The factory used to create the database objects.</param>
		public Query(string command, string connectionString, DbProviderFactory provider)
			: this(command, new ConnectionSettings(connectionString, new ConnectionProviderSettings { Factory = provider })) { }

		/// <summary>
		/// Initializes a new <see cref="Query"/> instance.
		/// </summary>
		/// <param name="command">The database command to execute.</param>
		/// <param name="connection">
		/// Connection used to supply an <see cref="IConnectionProvider"/>.
		/// </param>
		/// <param name="provider">The factory used to create the database objects.</param>
		public Query(string command, DbConnection connection, DbProviderFactory provider)
			: this(command, new ExistingConnectionSettings(connection, new ConnectionProviderSettings { Factory = provider })) { }

		/// <summary>
		/// Gets the connection information for the <see cref="Query"/>
		/// execution.
		/// </summary>
		public IConnectionProvider Provider
		{
			get { return _provider; }
			private set { _provider = value; }
		}

		/// <summary>
		/// Gets the <see cref="DbConnection"/> used for opening the
		/// database <see cref="Command"/>.
		/// </summary>
		public DbConnection Connection
		{
			get { return _connection; }
			private set { _connection = value; }
		}

		/// <summary>
		/// Gets the <see cref="DbCommand"/> used for querying the database.
		/// </summary>
		public DbCommand Command
		{
			get { return _command; }
			private set { _command = value; }
		}

		/// <summary>
		/// Sets the <see cref="DbCommand.CommandText"/> associated
		/// with the <see cref="Command"/>.
		/// </summary>
		public string CommandText
		{
			set { _command.CommandText = value; }
		}

		/// <summary>
		/// Sets the <see cref="DbCommand.CommandTimeout"/> associated
		/// with the <see cref="Command"/>.
		/// </summary>
		public int CommandTimeout
		{
			set { _command.CommandTimeout = value; }
		}

		/// <summary>
		/// Gets the parameter collection for the database <see cref="Command"/>.
		/// </summary>
		public DbParameterCollection Parameters
		{
			get { return _command.Parameters; }
		}

		/// <summary>
		/// Sets the type of database command to be performed.
		/// </summary>
		public CommandType CommandType
		{
			set { _command.CommandType = value; }
		}

		/// <summary>
		/// Sets the category used for logging profiling data with
		/// integrated profilers.
		/// </summary>
		public string ProfilerCategory
		{
			set { _profilerCategory = value; }
		}

		/// <summary>
		/// Adds a new parameter to the parameter collection.
		/// </summary>
		/// <param name="parameter">
		/// The parameter to pass with the database command.
		/// </param>
		public void Add(IDataParameter parameter)
		{
			_command.Parameters.Add(parameter);
		}

		internal void SetConnection()
		{
			Connection = _provider.OpenConnection();
			_command = Provider.CreateCommand();
			_command.Connection = Connection;

		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		public void ExecuteNonQuery()
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			try
			{
				_command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnExecuted(this, timer.Elapsed, exception);
			}
		}

		/// <summary>
		/// Executes the command via ExecuteReader for custom processing, specifically a callback if the
		/// aim is to execute without attempting to read, e.g. database logins.
		/// </summary>
		/// <param name="processor">A delegate custom process for the data reader.</param>
		public void ExecuteReader(Action<IDataReader> processor)
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			var reader = default(IDataReader);
			try
			{
				reader = _command.ExecuteReader();
				timer.Stop();
				processor(reader);
				timer.Start();
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnStreamed(this, timer.Elapsed, null, exception);
				if (reader != null)
					reader.Dispose();
			}
		}
#region v18.6.1074 Additions

		/// <summary>
		/// Asyncronously perfoms the same as the syncronous ExecuteNonQuery, returning a <see cref="Task" /> which can be
		/// manipulated as required by the caller.
		/// </summary>
		/// <returns>The query direct asynchronous.</returns>
		public async Task ExecuteNonQueryAsync(CancellationToken token = default(CancellationToken))
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			try
			{
				await _command.ExecuteNonQueryAsync(token);
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnExecuted(this, timer.Elapsed, exception);
			}
		}

		/// <summary>
		/// Execute the query, returning the result of the first cell in the result set.
		/// </summary>
		/// <returns>The scalar value.</returns>
		/// <param name="token">Cancellation token.</param>
		public async Task<object> ExecuteScalarAsync(CancellationToken token = default(CancellationToken))
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			try
			{
				return await _command.ExecuteScalarAsync(token);
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnExecuted(this, timer.Elapsed, exception);
			}
		}

		/// <summary>
		/// Asynchronously performs the same as the synchronous method <see cref="ExecuteReader" />, allowing the caller to
		/// retain the processing logic.
		/// </summary>
		/// <returns>The reader direct asynchronous.</returns>
		/// <param name="token">Cancellation token.</param>
		public async Task<IDataReader> ExecuteReaderAsync(CancellationToken token = default(CancellationToken))
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			try
			{
				timer.Stop();
				return await _command.ExecuteReaderAsync(token);
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnStreamed(this, timer.Elapsed, null, exception);
			}
		}

		#endregion
		/// <summary>
		/// Performs the same as the syncronous method <see cref="ExecuteReader" />, allowing the caller to
		/// retain the processing logic, called asynchronously. The method returns a <see cref="Task"/> allowing
		/// awaiters and continuations to be used.
		/// </summary>
		/// <param name="processing">A delegate custom process for the data reader.</param>
		public async Task ExecuteReaderAsync(Action<IDataReader> processing)
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			var reader = default(IDataReader);
			try
			{
				reader = await _command.ExecuteReaderAsync();
				timer.Stop();
				processing(reader);
				timer.Start();
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnStreamed(this, timer.Elapsed, null, exception);
				if (reader != null)
					reader.Dispose();
			}
		}

		/// <summary>
		/// Executes a database command which returns a single result set, using asynchronous calls.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for processing the query results.</param>
		/// <param name="token">Optional cancellation token to cancel the asynchronous query in progress.</param>
		public async Task ExecuteReaderAsync(Func<IDataReader, Task> processing,
			CancellationToken token = default(CancellationToken))
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			var reader = default(IDataReader);
			try
			{
				reader = await _command.ExecuteReaderAsync(token);
				timer.Stop();
				await processing(reader);
				timer.Start();
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnStreamed(this, timer.Elapsed, null, exception);
				if (reader != null)
					reader.Dispose();
			}
		}

		/// <summary>
		/// Performs the same as the syncronous method <see cref="ExecuteReader" /> variant which takes a <see cref="CancellationToken" />,
		/// allowing the caller to retain the processing logic, called asynchronously. The method returns a <see cref="Task"/> allowing
		/// awaiters and continuations to be used.
		/// </summary>
		/// <param name="processing">A delegate custom process for the data reader.</param>
		/// <param name="token">Optional cancellation token to cancel the asynchronous query in progress.</param>
		public async Task ExecuteReaderAsync(Action<IDataReader> processing,
			CancellationToken token)
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			var reader = default(IDataReader);
			try
			{
				reader = await _command.ExecuteReaderAsync(token);
				timer.Stop();
				processing(reader);
				timer.Start();
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnStreamed(this, timer.Elapsed, null, exception);
				if (reader != null)
					reader.Dispose();
			}
		}

		/// <summary>
		/// Asynchronously performs the same as the synchronous method <see cref="ExecuteReader" />, allowing the caller to
		/// retain the processing logic.
		/// </summary>
		/// <returns>The reader direct asynchronous.</returns>
		public async Task<IDataReader> ExecuteReaderStreamAsync(CancellationToken token = default(CancellationToken))
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			try
			{
				timer.Stop();
				return await _command.ExecuteReaderAsync(CommandBehavior.SequentialAccess, token);
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnStreamed(this, timer.Elapsed, null, exception);
			}
		}

		/// <summary>
		/// Opens a connection to the database and executes the query, allowing the state of the
		/// <see cref="DataReader"/> to be bubbled back to the caller to perform the required processing. It is the
		/// responsibility of the caller to close the connection to the database using the <see cref="Dispose"/> method.
		/// </summary>
		/// <returns>The reader stream.</returns>
		public IDataReader ExecuteReaderStream()
		{
			if (_connection == null)
				SetConnection();

			var timer = Stopwatch.StartNew();
			Exception exception = null;
			try
			{
				return _command.ExecuteReader(CommandBehavior.SequentialAccess);
			}
			catch (Exception ex)
			{
				exception = ex;
				throw;
			}
			finally
			{
				timer.Stop();
				OnStreamed(this, timer.Elapsed, null, exception);
			}
		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="populate">A delegate which is responsible for populating an item
		/// from information from the data record.</param>
		/// <param name="children">An array of children which should be populated before
		/// populating the the described item.</param>
		public void Load<T>(T destination, PopulateDataItem<T> populate, params CreateChildDataItem<T>[] children)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			ExecuteReader(delegate (IDataReader reader)
			{
				if (reader.Read())
				{
					populate(reader, destination);

					if (children != null)
						foreach (var child in children)
							child(reader, destination);
				}
			});
		}

		/// <summary>
		/// Executes the database command, populating the specified <paramref name="destination"/>
		/// with zero or more <paramref name="children"/>.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="children">An array of children which should be populated before
		/// populating the the described item.</param>
		public void PopulateChildren<T>(T destination, params CreateChildDataItem<T>[] children)
		{
			ExecuteReader(delegate (IDataReader reader)
			{
				if (reader.Read())
				{
					foreach (var child in children)
						child(reader, destination);
				}
			});
		}

		/// <summary>
		/// Executes the database command, populating the specified <paramref name="destination"/>
		/// with one or more of the same specified <paramref name="children"/> items.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="children">The children to populate repeatedly.</param>
		public void PopulateFragmentedSet<T>(T destination, CreateChildDataItem<T> children)
		{
			ExecuteReader(delegate (IDataReader reader)
			{
				while (reader.Read())
				{
					children(reader, destination);
				}
			});
		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public void ForEach(params ProcessDataItem[] processing)
		{
			ExecuteReader(delegate (IDataReader reader)
			{
				while (reader.Read())
				{
					foreach (var i in processing)
						i(reader);
				}
			});
		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public void BreakableForEach(params BreakableProcessDataItem[] processing)
		{
			ExecuteReader(delegate (IDataReader reader)
			{
				var resume = false;
				while (reader.Read())
				{
					foreach (var i in processing)
					{
						resume = i(reader) == DataIterationStatement.Continue;
						if (!resume)
							break;
					}

					if (!resume)
						break;
				}
			});
		}

		/// <summary>
		/// Executes the database command, processing records one at a time.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public void FragmentedForEach(ProcessDataItem processing)
		{
			ExecuteReader(delegate (IDataReader reader)
			{
				while (reader.Read())
					processing(reader);
			});
		}

		/// <summary>
		/// Executes the database command, processing records one at a time.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public void BreakableFragmentedForEach(BreakableProcessDataItem processing)
		{
			ExecuteReader(delegate (IDataReader reader)
			{
				var resume = false;
				while (reader.Read())
				{
					resume = processing(reader) == DataIterationStatement.Continue;
					if (!resume)
						break;
				}
			});
		}

		#region v18.6.1074 Additions

		/// <summary>
		/// Performs the same as the synchronous method <see cref="Load"/>,
		/// allowing the caller to perform loading of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="populate">A delegate which is responsible for creating an item
		/// from information from the data record.</param>
		/// <param name="children">An array of children which should be populated after
		/// creating the described item.</param>
		/// <returns>The created item, or the default value if no record was returned.</returns>
		public async Task<T> LoadAsync<T>(CreateDataItemAsync<T> populate, params CreateChildDataItemAsync<T>[] children)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			var detail = default(T);

			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				if (reader.Read())
				{
					detail = await populate(reader);

					if (children != null)
						foreach (var child in children)
							await child(reader, detail);
				}
			});

			return detail;
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="Load"/>,
		/// allowing the caller to perform loading of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="populate">A delegate which is responsible for creating an item
		/// from information from the data record.</param>
		/// <param name="children">An array of children which should be populated after
		/// creating the described item.</param>
		/// <returns>The created item, or the default value if no record was returned.</returns>
		public async Task<T> LoadAsync<T>(CreateDataItem<T> populate, params CreateChildDataItemAsync<T>[] children)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			var detail = default(T);

			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				if (reader.Read())
				{
					detail = populate(reader);

					if (children != null)
						foreach (var child in children)
							await child(reader, detail);
				}
			});

			return detail;
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="Load"/>,
		/// allowing the caller to perform loading of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="populate">A delegate which is responsible for creating an item
		/// from information from the data record.</param>
		/// <param name="children">An array of children which should be populated after
		/// creating the described item.</param>
		/// <returns>The created item, or the default value if no record was returned.</returns>
		public async Task<T> LoadAsync<T>(CreateDataItem<T> populate, params CreateChildDataItem<T>[] children)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			var detail = default(T);

			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				if(reader.Read())
				{
					detail = populate(reader);

					if (children != null)
						foreach (var child in children)
							child(reader, detail);
				}
			});

			return detail;
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="Load"/>,
		/// allowing the caller to perform loading of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="populate">A delegate which is responsible for populating an item
		/// from information from the data record.</param>
		/// <param name="children">An array of children which should be populated before
		/// populating the the described item.</param>
		public async Task LoadAsync<T>(T destination, PopulateDataItem<T> populate, params CreateChildDataItemAsync<T>[] children)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				if (reader.Read())
				{
					populate(reader, destination);

					if (children != null)
						foreach (var child in children)
							await child(reader, destination);
				}
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="Load"/>,
		/// allowing the caller to perform loading of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="populate">A delegate which is responsible for populating an item
		/// from information from the data record.</param>
		/// <param name="children">An array of children which should be populated before
		/// populating the the described item.</param>
		public async Task LoadAsync<T>(T destination, PopulateDataItemAsync<T> populate, params CreateChildDataItemAsync<T>[] children)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				if (reader.Read())
				{
					await populate(reader, destination);

					if (children != null)
						foreach (var child in children)
							await child(reader, destination);
				}
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="PopulateChildren"/>,
		/// allowing the caller to perform loading of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="children">An array of children which should be populated before
		/// populating the the described item.</param>
		public async Task PopulateChildrenAsync<T>(T destination, params CreateChildDataItem<T>[] children)
		{
			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				if(reader.Read())
					foreach (var child in children)
						child(reader, destination);
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="PopulateChildren"/>,
		/// allowing the caller to perform loading of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="children">An array of children which should be populated before
		/// populating the the described item.</param>
		public async Task PopulateChildrenAsync<T>(T destination, params CreateChildDataItemAsync<T>[] children)
		{
			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				if (reader.Read())
					foreach (var child in children)
						await child(reader, destination);
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="PopulateFragmentedSet"/>,
		/// allowing the caller to perform population of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="destination">The destination item to populate.</param>
		/// <param name="children">The children to populate repeatedly.</param>
		public async Task PopulateFragmentedSetAsync<T>(T destination, CreateChildDataItemAsync<T> children)
		{
			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				while (reader.Read())
					await children(reader, destination);
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="ForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task ForEachAsync(params ProcessDataItem[] processing)
		{
			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				while (reader.Read())
					foreach (var i in processing)
						i(reader);
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="ForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task ForEachAsync(params ProcessDataItemAsync[] processing)
		{
			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				while (reader.Read())
					foreach (var i in processing)
						await i(reader);
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="BreakableForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task BreakableForEachAsync(params BreakableProcessDataItem[] processing)
		{
			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				var resume = false;
				while (reader.Read())
				{
					foreach (var i in processing)
					{
						resume = i(reader) == DataIterationStatement.Continue;
						if (!resume)
							break;
					}

					if (!resume)
						break;
				}
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="BreakableForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task BreakableForEachAsync(params BreakableProcessDataItemAsync[] processing)
		{
			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				var resume = false;
				while (reader.Read())
				{
					foreach (var i in processing)
					{
						resume = await i(reader) == DataIterationStatement.Continue;
						if (!resume)
							break;
					}

					if (!resume)
						break;
				}
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="FragmentedForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task FragmentedForEachAsync(ProcessDataItem processing)
		{
			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				while (reader.Read())
					processing(reader);
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="FragmentedForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task FragmentedForEachAsync(ProcessDataItemAsync processing)
		{
			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				while (reader.Read())
					await processing(reader);
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="BreakableFragmentedForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task BreakableFragmentedForEachAsync(BreakableProcessDataItem processing)
		{
			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				while (reader.Read())
				{
					var resume = processing(reader) == DataIterationStatement.Continue;
					if (!resume)
						break;
				}
			});
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="BreakableFragmentedForEach"/>,
		/// allowing the caller to perform iteration on a background
		/// thread using async/await programming techniques.
		/// </summary>
		/// <param name="processing">A delegate which is responsible for performing processing
		/// on a per-record basis.</param>
		public async Task BreakableFragmentedForEachAsync(BreakableProcessDataItemAsync processing)
		{
			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				while (reader.Read())
				{
					var resume = await processing(reader) == DataIterationStatement.Continue;
					if (!resume)
						break;
				}
			});
		}

		#endregion

		/// <summary>
		/// Executes the database command, populating the destination list
		/// with items using the supplied populator method to do so. Multiple
		/// populator methods can be specified, but are bound to records
		/// in the queried datasets in the order they are supplied - executing
		/// an <see cref="IDataReader.Read"/> call before each one.
		/// </summary>
		/// <param name="destination">The destination list for the information
		/// gathered from the database query.</param>
		/// <param name="populate">A delegate which is responsible for populating an item
		/// from information from the data record.</param>
		public void PopulateList<T>(ICollection<T> destination, params CreateDataItem<T>[] populate)
		{
			if (populate == null || populate.Length == 0)
				throw new ArgumentOutOfRangeException(nameof(populate), @"You must specify at least one
				populate method.");

			ExecuteReader(delegate (IDataReader reader)
			{
				foreach (var populator in populate)
				{
					if (reader.Read())
						destination.Add(populator(reader));
				}
			});
		}

		#region v18.6.1074 Additions

		/// <summary>
		/// Performs the same as the synchronous method <see cref="PopulateList"/>,
		/// allowing the caller to perform population of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		public async Task<List<T>> PopulateListAsync<T>(params CreateDataItem<T>[] populate)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			var data = new List<T>();

			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				foreach (var populator in populate)
				{
					if (reader.Read())
						data.Add(populator(reader));
				}
			});

			return data;
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="PopulateList"/>,
		/// allowing the caller to perform population of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		public async Task<List<T>> PopulateListAsync<T>(params CreateDataItemAsync<T>[] populate)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			var data = new List<T>();

			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				foreach (var populator in populate)
				{
					if (reader.Read())
						data.Add(await populator(reader));
				}
			});

			return data;
		}

		#endregion
		/// <summary>
		/// Executes the database command, populating the destination dictionary
		/// with the key/value items using the supplied populator method to do so.
		/// </summary>
		/// <param name="destination">The destination dictionary for the information
		/// gathered from the database query.</param>
		/// <param name="populate">A delegate which is responsible for populating an item
		/// from information from the data record.</param>
		public void PopulateDictionary<TKey, TValue>(IDictionary<TKey, TValue> destination,
			PopulateDictionaryItem<TKey, TValue> populate)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			ExecuteReader(delegate (IDataReader reader)
			{
				while (reader.Read())
				{
					var pair = populate(reader);
					destination.Add(pair.Key, pair.Value);
				}
			});
		}

		#region v18.6.1074 Additions

		/// <summary>
		/// Performs the same as the synchronous method <see cref="PopulateDictionary"/>,
		/// allowing the caller to perform population of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		public async Task<Dictionary<TKey, TValue>> PopulateDictionaryAsync<TKey, TValue>(
			PopulateDictionaryItem<TKey, TValue> populate)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			var destination = new Dictionary<TKey, TValue>();

			await ExecuteReaderAsync(delegate (IDataReader reader)
			{
				while (reader.Read())
				{
					var pair = populate(reader);
					destination.Add(pair.Key, pair.Value);
				}
			});

			return destination;
		}

		/// <summary>
		/// Performs the same as the synchronous method <see cref="PopulateDictionary"/>,
		/// allowing the caller to perform population of data items on a background
		/// thread using async/await programming techniques.
		/// </summary>
		public async Task PopulateDictionaryAsync<TKey, TValue>(IDictionary<TKey, TValue> destination,
			PopulateDictionaryAsync<TKey, TValue> populate)
		{
			if (populate == null)
				throw new ArgumentNullException(nameof(populate));

			await ExecuteReaderAsync(async delegate (IDataReader reader)
			{
				while (reader.Read())
				{
					var pair = await populate(reader);
					destination.Add(pair.Key, pair.Value);
				}
			});
		}
		#endregion
		/// <summary>
		/// Gets the collection of integrated profilers notified of
		/// query executions.
		/// </summary>
		public static QueryProfilerCollection Profilers
		{
			get { return _profilers; }
		}

		internal static void OnExecuted(Query sender, TimeSpan? duration, Exception ex)
		{
			var manager = GlobalSettings.Instance.Profilers;
			if (manager.Enabled)
			{
				var args = new QueryExecutedEventArgs(sender, duration) { Exception = ex };

				foreach (var service in manager.Services)
					service.OnExecuted(args);

				foreach (var profiler in Profilers)
					profiler.OnExecuted(args);
			}
		}

		internal static void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, Exception ex)
		{
			var manager = GlobalSettings.Instance.Profilers;
			if (manager.Enabled)
			{
				var args = new QueryStreamedEventArgs(sender, duration, waiting) { Exception = ex };

				foreach (var service in manager.Services)
					service.OnStreamed(args);

				foreach (var profiler in Profilers)
					profiler.OnStreamed(args);
			}
		}

		internal static void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, bool failed)
		{
			var manager = GlobalSettings.Instance.Profilers;
			if (manager.Enabled)
			{
				var args = new QueryStreamedEventArgs(sender, duration, waiting) { Failed = failed };
					
					foreach (var service in manager.Services)
						service.OnStreamed(args);
					
					foreach (var profiler in Profilers)
						profiler.OnStreamed(args);
			}
		}

		private bool _disposed;

		/// <summary>
		/// Releases all the resources used by this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Releases all the resources used by this instance.
		/// </summary>
		/// <param name="disposing"><b>True</b> if called from <see cref="Dispose()"/>, <b>false</b> otherwise.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (Connection != null)
						Provider.CloseConnection(Connection);
				}

				_disposed = true;
			}
		}
	}
}
