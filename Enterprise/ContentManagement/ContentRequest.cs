using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Represents all the context variables passed when requesting content.
	/// </summary>
	[DataRoot("request")]
	[DataContract(Name="ContentRequest", Namespace="urn:enterprise:content")]
	public class ContentRequest {

		/// <summary>
		/// The value of the uri, i.e. the location to search.
		/// </summary>
		private string _uri;

		/// <summary>
		/// Gets or sets the value of the uri, i.e. the location to search.
		/// </summary>
		[DataMember]
		[DataProperty("uri", DataSetType.Content, DataSetType.Inherit)]
		public string Uri { get { return _uri; }[MethodImpl(MethodImplOptions.NoInlining)]set { _uri = value; } }

		/// <summary>
		/// Represents the open identifier of the content.
		/// </summary>
		private OpenIdentifier _oid;

		/// <summary>
		/// Gets or sets the open identifier of the content.
		/// </summary>
		[DataMember]
		[DataProperty("oid", DataSetType.Content, DataSetType.Inherit)]
		public OpenIdentifier Oid { get { return _oid; }[MethodImpl(MethodImplOptions.NoInlining)]set { _oid = value; } }

		/// <summary>
		/// The name of the provider.
		/// </summary>
		private string _provider;

		/// <summary>
		/// Gets or sets the name of the provider.
		/// </summary>
		[DataMember]
		[DataProperty("provider", DataSetType.Content, DataSetType.Inherit)]
		public string Provider { get { return _provider; }[MethodImpl(MethodImplOptions.NoInlining)]set { _provider = value; } }

		/// <summary>
		/// The value of culture.
		/// </summary>
		private string _culture;

		/// <summary>
		/// Gets or sets the value of culture.
		/// </summary>
		[DataMember]
		[DataProperty("culture", DataSetType.Content, DataSetType.Inherit)]
		public string Culture { get { return _culture; }[MethodImpl(MethodImplOptions.NoInlining)]set { _culture = value; } }

		/// <summary>
		/// The value of region.
		/// </summary>
		private string _region;

		/// <summary>
		/// Gets or sets the value of region.
		/// </summary>
		[DataMember]
		[DataProperty("region", DataSetType.Content, DataSetType.Inherit)]
		public string Region { get { return _region; }[MethodImpl(MethodImplOptions.NoInlining)]set { _region = value; } }

		/// <summary>
		/// The value of if-modified-since.
		/// </summary>
		private DateTime? _ifModifiedSince;

		/// <summary>
		/// Gets or sets the value of if-modified-since.
		/// </summary>
		[DataMember]
		[DataProperty("if_modified_since", DataSetType.Content, DataSetType.Inherit)]
		public DateTime? IfModifiedSince { get { return _ifModifiedSince; }[MethodImpl(MethodImplOptions.NoInlining)]set { _ifModifiedSince = value; } }
	}
}
