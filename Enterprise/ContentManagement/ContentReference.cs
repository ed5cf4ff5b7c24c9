using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Represents a reference to other content.
	/// </summary>
	[DataRoot("reference")]
	[DataContract(Name="ContentReference", Namespace="urn:enterprise:content")]
	public sealed class ContentReference : ContentSummary {

		/// <summary>
		/// The uri of the referenced content.
		/// </summary>
		private string _resourceUri;

		/// <summary>
		/// Gets or sets the uri of the referenced content.
		/// </summary>
		[DataMember]
		[DataAttribute("resource_uri", DataSetType.Content, Order=2)]
		public string ResourceUri { get { return _resourceUri; }[MethodImpl(MethodImplOptions.NoInlining)]set { _resourceUri = value; } }

		/// <summary>
		/// The open identifier of the referenced content.
		/// </summary>
		private string _resourceOid;

		/// <summary>
		/// Gets or sets the open identifier of the referenced content.
		/// </summary>
		[DataMember]
		[DataAttribute("resource_oid", DataSetType.Content, Order=3)]
		public string ResourceOid { get { return _resourceOid; }[MethodImpl(MethodImplOptions.NoInlining)]set { _resourceOid = value; } }

		/// <summary>
		/// The provider of the referenced content.
		/// </summary>
		private string _resourceProvider;

		/// <summary>
		/// Gets or sets the provider of the referenced content.
		/// </summary>
		[DataMember]
		[DataAttribute("resource_provider", DataSetType.Content, Order=4)]
		public string ResourceProvider { get { return _resourceProvider; }[MethodImpl(MethodImplOptions.NoInlining)]set { _resourceProvider = value; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ContentReference" />
		/// class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentReference() {}
	}
}
