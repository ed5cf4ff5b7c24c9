namespace Foundation.Reflection
{
    /// <summary>
    /// Defines an algorith for adding an item to a <see cref="System.Collection"/> instance.
    /// </summary>
    /// <param name="collection">The collection instance for which the item will be added.</param>
    /// <param name="key">The key of the item being added.</param>
    /// <param name="value">The value of the item being added.</param>
    public delegate void AddDictionaryItemDelegate(object collection, object key, object value);
}
