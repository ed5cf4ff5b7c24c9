using System;

namespace Enterprise.Serialization
{
	/// <summary>
	/// Class StringParserAttribute.
	/// Implements the <see cref="System.Attribute" /></summary>
	/// <seealso cref="System.Attribute" />
	/// <remarks>Parsing pattern used for implicit rehydratation - under specific conditions.   </remarks>
	[AttributeUsage( AttributeTargets.Method, AllowMultiple = false )]
	public sealed class StringParserAttribute : Attribute
	{
	}
}
