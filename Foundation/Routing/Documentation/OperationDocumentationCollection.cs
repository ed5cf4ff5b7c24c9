/*
 * A list of IOperationDocumentation entries that callers can treat as
 * IOperationDocumentationCollection or as a read-only list, while the owner can still add and
 * remove.
 */
using Foundation.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Foundation.Routing.Documentation
{
	[DataObject]
	public class OperationDocumentationCollection : List<IOperationDocumentation>, IOperationDocumentationCollection, IReadOnlyList<IOperationDocumentation>, IEnumerable<IOperationDocumentation>, IEnumerable, IReadOnlyCollection<IOperationDocumentation>
	{
		public OperationDocumentationCollection()
		{
		}

		/// <summary>
		/// A negative capacity throws ArgumentOutOfRangeException.
		/// </summary>
		public OperationDocumentationCollection(int capacity)
			: base(capacity)
		{
		}

		public OperationDocumentationCollection(IEnumerable<IOperationDocumentation> collection)
			: base(collection)
		{
		}
	}
}
