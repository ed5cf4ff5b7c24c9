using System.Data;
using System.Threading.Tasks;

namespace Foundation.Data
{
    /// <summary>
    /// Method for creating an item within the read loop.
    /// </summary>
    /// <typeparam name="T">The type of the item being created.</typeparam>
    /// <param name="detail">The current data reader with read started.</param>
    /// <returns>The populated item.</returns>
    public delegate Task<T> CreateDataItemAsync<T>(IDataReader detail);

    /// <summary>
    /// Method for creating an item within the read loop.
    /// </summary>
    /// <typeparam name="T">The type of the item being created.</typeparam>
    /// <param name="detail">The current data reader with read started.</param>
    /// <returns>The populated item.</returns>
    public delegate T CreateDataItem<T>(IDataReader detail);
}
