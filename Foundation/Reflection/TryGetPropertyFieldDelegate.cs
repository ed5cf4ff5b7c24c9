namespace Foundation.Reflection
{
    /// <summary>
    /// Defines a delegate which attempts to retrieve the value of a property.
    /// </summary>
    /// <param name="obj">The object instance being targeted.</param>
    /// <param name="value">The value of the property.</param>
    /// <returns>True if the value can be obtained.</returns>
    public delegate bool TryGetPropertyFieldDelegate(object obj, out object value);
}
