namespace Foundation.Reflection
{
    /// <summary>
    /// Defines a delegate which sets the value of a property.
    /// </summary>
    /// <param name="obj">The object instance being targetted.</param>
    /// <param name="setTo">The value to assign to the property.</param>
    public delegate void SetPropertyFieldDelegate(object obj, object setTo);
}
