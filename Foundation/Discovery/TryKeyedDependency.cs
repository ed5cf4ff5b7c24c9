using System.Diagnostics.CodeAnalysis;

namespace Foundation.Discovery
{
    /// <summary>
    /// Type for keyed activation method.
    /// </summary>
    /// <param name="index">The index parameter name.</param>
    /// <param name="value">The value.</param>
    /// <returns>True if value is not null.</returns>
    public delegate bool TryKeyedDependency(string index, [MaybeNullWhen(false)] out object value);
}
