using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {
	/// <summary>
	/// Represents content.
	/// </summary>
	[DataRoot("content")]
	[DataContract(Name="Content", Namespace="urn:enterprise:content")]
	[KnownType("GetKnownTypes")]
	public abstract class Content {

		/// <summary>
		/// Represents the uri of the content.
		/// </summary>
		private string _uri;

		/// <summary>
		/// Gets or sets the uri of the content.
		/// </summary>
		[DataMember]
		[DataAttribute("uri", DataSetType.Content)]
		public string Uri { get { return _uri; }[MethodImpl(MethodImplOptions.NoInlining)]set { _uri = value; } }

		/// <summary>
		/// Represents the open identifier of the content.
		/// </summary>
		private OpenIdentifier _oid;

		/// <summary>
		/// Gets or sets the open identifier of the content.
		/// </summary>
		[DataMember]
		[DataAttribute("oid", DataSetType.Content)]
		public OpenIdentifier Oid { get { return _oid; }[MethodImpl(MethodImplOptions.NoInlining)]set { _oid = value; } }

		/// <summary>
		/// The provider name.
		/// </summary>
		private string _provider;

		/// <summary>
		/// Gets or sets the provider.
		/// </summary>
		[DataMember]
		[DataAttribute("provider", DataSetType.Content)]
		public string Provider { get { return _provider; }[MethodImpl(MethodImplOptions.NoInlining)]set { _provider = value; } }

		/// <summary>
		/// The culture of the content.
		/// </summary>
		private string _culture;

		/// <summary>
		/// Gets or sets the culture of the content.
		/// </summary>
		[DataMember]
		[DataAttribute("culture", DataSetType.Content)]
		public string Culture { get { return _culture; }[MethodImpl(MethodImplOptions.NoInlining)]set { _culture = value; } }

		/// <summary>
		/// The region of the content.
		/// </summary>
		private string _region;

		/// <summary>
		/// Gets or sets the region of the content.
		/// </summary>
		[DataMember]
		[DataAttribute("region", DataSetType.Content)]
		public string Region { get { return _region; }[MethodImpl(MethodImplOptions.NoInlining)]set { _region = value; } }

		/// <summary>
		/// The type of the content.
		/// </summary>
		private string _contentType;

		/// <summary>
		/// Gets or sets the type of the content.
		/// </summary>
		[DataMember]
		[DataAttribute("contentType", DataSetType.Content)]
		public string ContentType { get { return _contentType; }[MethodImpl(MethodImplOptions.NoInlining)]set { _contentType = value; } }

		/// <summary>
		/// Represents the expiration of the content during caching.
		/// </summary>
		private TimeSpan? _expires;

		/// <summary>
		/// Gets or sets the expiration of the content during caching.
		/// </summary>
		[DataMember]
		[DataAttribute("expires", DataSetType.Content)]
		public TimeSpan? Expires { get { return _expires; }[MethodImpl(MethodImplOptions.NoInlining)]set { _expires = value; } }

		/// <summary>
		/// All the attributes associated with the content instance.
		/// </summary>
		private ContentAttributeCollection _attributes;

		/// <summary>
		/// Gets or sets all the attributes associated with the content
		/// instance.
		/// </summary>
		[DataMember]
		[DataProperty("attributes", DataSetType.Content, DataSetType.Inherit, Order=99)]
		public ContentAttributeCollection Attributes { get { return _attributes; }[MethodImpl(MethodImplOptions.NoInlining)]set { _attributes = value; } }

		/// <summary>
		/// The list of known types with respect to serialization.
		/// </summary>
		private static List<Type> _knownTypes;

		/// <summary>
		/// Represents the display tags of the content.
		/// </summary>
		private static Dictionary<ContentDisplay, string> _tags;
	}
}
