namespace Foundation.Reflection
{
    /// <summary>
    /// Defines a delegate for casting between values.
    /// </summary>
    /// <param name="value">The value to cast.</param>
    public delegate object CastObjectDelegate(object value);
}
