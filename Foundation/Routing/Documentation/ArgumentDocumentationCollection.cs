/*
 * A list of IArgumentDocumentation entries, usable wherever IArgumentDocumentationCollection or a
 * read-only list of them is expected, with List's three standard constructors.
 */
using Foundation.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Foundation.Routing.Documentation
{
	[DataObject]
	public class ArgumentDocumentationCollection : List<IArgumentDocumentation>, IArgumentDocumentationCollection, IReadOnlyList<IArgumentDocumentation>, IEnumerable<IArgumentDocumentation>, IEnumerable, IReadOnlyCollection<IArgumentDocumentation>
	{
		public ArgumentDocumentationCollection()
		{
		}

		public ArgumentDocumentationCollection(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Copies the given entries in enumeration order; a null sequence throws
		/// ArgumentNullException.
		/// </summary>
		public ArgumentDocumentationCollection(IEnumerable<IArgumentDocumentation> collection)
			: base(collection)
		{
		}
	}
}
