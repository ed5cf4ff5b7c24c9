using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Provides a collection of attributes.
	/// </summary>
	[DataRoot("attributes")]
	[CollectionDataContract(Name="ContentAttributeCollection", ItemName="Attribute", Namespace="urn:enterprise:content")]
	public class ContentAttributeCollection : List<ContentAttribute> {

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ContentAttributeCollection" /> class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentAttributeCollection() {}
	}
}
