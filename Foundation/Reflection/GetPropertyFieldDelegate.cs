namespace Foundation.Reflection
{
    /// <summary>
    /// Defines a delegate which retrieves the value of a property.
    /// </summary>
    /// <param name="obj">The object instance being targeted.</param>
    public delegate object GetPropertyFieldDelegate(object obj);
}
