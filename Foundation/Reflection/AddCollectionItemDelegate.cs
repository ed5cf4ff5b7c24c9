namespace Foundation.Reflection
{
    /// <summary>
    /// Defines a delegate for adding an item to a <see cref="System.Collection"/> instance.
    /// </summary>
    public delegate void AddCollectionItemDelegate(object collection, object item);
}
