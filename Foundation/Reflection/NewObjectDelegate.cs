namespace Foundation.Reflection
{
    /// <summary>
    /// Defines a creation delegate for creating new objects based on a type.
    /// </summary>
    public delegate object NewObjectDelegate();
}
