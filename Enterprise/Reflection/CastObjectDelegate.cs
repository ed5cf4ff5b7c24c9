using System.Runtime.CompilerServices;

namespace Enterprise.Reflection
{
	/// <summary>
	///     This delegate provides access to cast an object.
	/// </summary>
	/// <param name="value">The value to cast.</param>
	/// <returns>A value of <see cref="object" /> that represents the cast object.</returns>
	public delegate object CastObjectDelegate(object value);
}
