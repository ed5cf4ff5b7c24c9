/*
 * Holds one section of member documentation as a plain data object: its type, its text, its
 * attributes and a collection of child sections, so sections can nest into a tree.
 */
using Foundation.Serialization;
using System.Runtime.CompilerServices;

namespace Foundation.Documentation
{
	[DataObject]
	public class DocumentSection : IDocumentSection
	{
		private string _type;
		private string _text;
		private IDocumentAttributeCollection _attributes;
		private IDocumentSectionCollection _sections;

		/// <summary>
		/// Each DataProperty attribute gives the lower-case name this property is mapped to.
		/// </summary>
		[DataProperty("type")]
		public string Type { get { return _type; } [MethodImpl(MethodImplOptions.NoInlining)] set { _type = value; } }

		[DataProperty("text")]
		public string Text { get { return _text; } [MethodImpl(MethodImplOptions.NoInlining)] set { _text = value; } }

		[DataProperty("attributes")]
		public IDocumentAttributeCollection Attributes { get { return _attributes; } [MethodImpl(MethodImplOptions.NoInlining)] set { _attributes = value; } }

		[DataProperty("sections")]
		public IDocumentSectionCollection Sections { get { return _sections; } [MethodImpl(MethodImplOptions.NoInlining)] set { _sections = value; } }
	}
}
