using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace Foundation.Data
{
    /// <summary>
    /// Method for populating an item within the read loop.
    /// </summary>
    /// <typeparam name="T">The type of the item being populated.</typeparam>
    /// <param name="item">The item to populate.</param>
    /// <param name="detail">The current data reader with read started.</param>
    /// <returns>The task representing the operation.</returns>
    public delegate Task PopulateDataItemAsync<T>(IDataReader detail, T item);

    /// <summary>
    /// Method for populating an item within the read loop.
    /// </summary>
    /// <typeparam name="T">The type of the item being populated.</typeparam>
    /// <param name="item">The item to populate.</param>
    /// <param name="detail">The current data reader with read started.</param>
    public delegate void PopulateDataItem<T>(IDataReader detail, T item);

    /// <summary>
    /// Method used to populate dictionary items.
    /// </summary>
    /// <typeparam name="TKey">The dictionary key.</typeparam>
    /// <typeparam name="TValue">The dictionary value.</typeparam>
    /// <param name="detail">The data reader.</param>
    /// <returns>The key value pair representing the current item being read.</returns>
    public delegate Task<KeyValuePair<TKey, TValue>> PopulateDictionaryAsync<TKey, TValue>(IDataReader detail);

    /// <summary>
    /// Method used to populate dictionary items.
    /// </summary>
    /// <typeparam name="TKey">The dictionary key.</typeparam>
    /// <typeparam name="TValue">The dictionary value.</typeparam>
    /// <param name="detail">The data reader.</param>
    /// <returns>The key value pair representing the current item being read.</returns>
    public delegate KeyValuePair<TKey, TValue> PopulateDictionaryItem<TKey, TValue>(IDataReader detail);

    /// <summary>
    /// Process the data as a child and populates the provided list.
    /// </summary>
    /// <typeparam name="T">The type of the list.</typeparam>
    /// <param name="items">The items to populate.</param>
    /// <param name="detail">The data reader.</param>
    public delegate Task PopulateListChildAsync<T>(IList<T> items, IDataReader detail);

    /// <summary>
    /// Process the data as a child and populates the provided list.
    /// </summary>
    /// <typeparam name="T">The type of the list.</typeparam>
    /// <param name="items">The items to populate.</param>
    /// <param name="detail">The data reader.</param>
    public delegate void PopulateListChild<T>(IList<T> items, IDataReader detail);

    /// <summary>
    /// A method to handle a set of data.
    /// </summary>
    /// <param name="detail">The current data reader with read started.</param>
    public delegate Task<DataIterationStatement> BreakableProcessDataItemAsync(IDataReader detail);

    /// <summary>
    /// A method to handle a set of data.
    /// </summary>
    /// <param name="detail">The current data reader with read started.</param>
    public delegate void ProcessDataItem(IDataReader detail);

    /// <summary>
    /// A method to handle a set of data.
    /// </summary>
    /// <param name="detail">The current data reader with read started.</param>
    public delegate Task ProcessDataItemAsync(IDataReader detail);
}
