/*
 * A string-keyed dictionary of document attribute values, marked as a data object. Set writes
 * through the indexer, so a repeated name replaces the old value instead of throwing as Add would.
 */
using Foundation.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Documentation
{
	[DataObject]
	public partial class DocumentAttributeCollection : Dictionary<string, object>, IDocumentAttributeCollection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentAttributeCollection()
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentAttributeCollection(int capacity)
			: base(capacity)
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Set(string name, object value)
		{
			this[name] = value;
		}
	}
}
