/*
 * Holds the documentation sections read for one member; AssemblyDocumentation.LoadMembers stores
 * one per member name, and the interface lets it also serve as DocumentSection.Sections.
 */
using Foundation.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Documentation
{
	[DataObject]
	public class DocumentSectionCollection : List<IDocumentSection>, IDocumentSectionCollection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentSectionCollection()
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentSectionCollection(int capacity)
			: base(capacity)
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentSectionCollection(IEnumerable<IDocumentSection> collection)
			: base(collection)
		{
			
		}
	}
}
