using System.Data;
using System.Threading.Tasks;

namespace Foundation.Data
{
    /// <summary>
    /// Method for adding a child item to a parent item within the read loop.
    /// </summary>
    /// <typeparam name="T">The type of the child item being created.</typeparam>
    /// <param name="parent">The parent item to contain the child item.</param>
    /// <param name="detail">The current data reader with read started.</param>
    /// <returns>The task representing the operation.</returns>
    public delegate Task CreateChildDataItemAsync<T>(IDataReader detail, T parent);

    /// <summary>
    /// Method for adding a child item to a parent item within the read loop.
    /// </summary>
    /// <typeparam name="T">The type of the child item being created.</typeparam>
    /// <param name="parent">The parent item to contain the child item.</param>
    /// <param name="detail">The current data reader with read started.</param>
    public delegate void CreateChildDataItem<T>(IDataReader detail, T parent);
}
