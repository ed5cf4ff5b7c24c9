using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Serialization;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Enterprise.ServiceModel {
	/// <summary>
	/// A data transport for describing an error condition which resulted from a specific
	/// request or contained parameter.
	/// </summary>
	[DataContract(Name = "RequestError", Namespace = "urn:enterprise:entities")]
	[DataRoot("exception")]
	public class RequestError {
		// Fields
		private RequestErrorSeverity _severity;

		private string _resource;

		private string _field;

		private string _code;

		private string _message;

		// Properties
		/// <summary>
		/// Gets/sets the level of severity of the exception.
		/// </summary>
		[DataMember]
		[DataAttribute("severity", DataSetType.Content)]
		public RequestErrorSeverity Severity { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets the name of the resource being addressed at the time the test occurred.
		/// </summary>
		[DataMember]
		[DataAttribute("resource", DataSetType.Content)]
		public string Resource { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets the resource data element which produced this exception.
		/// </summary>
		[DataMember]
		[DataAttribute("field", DataSetType.Content)]
		public string Field { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets a representative code for use in external systems to track specific exceptions.
		/// </summary>
		[DataMember]
		[DataAttribute("code", DataSetType.Content)]
		public string Code { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets a message indicating the error and/or resolution considerations for the data element.
		/// </summary>
		[DataMember]
		[DataText("message", DataSetType.Content)]
		public string Message { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RequestError() { }
	}

	/// <summary>
	/// A collection of <see cref="RequestError"/> objects.
	/// </summary>
	[CollectionDataContract(Name = "RequestValidation", Namespace = "urn:enterprise:entities", ItemName = "Exception")]
	[DataRoot("validation")]
	[DataEnumeration("exception", DataSetType.Content, DataSetType.Inherit)]
	public class RequestErrorCollection : List<RequestError> {
		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RequestErrorCollection() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RequestErrorCollection(int capacity) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RequestErrorCollection(IEnumerable<RequestError> collection) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(string message) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(string field, string message) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(string resource, string field, string message) { }
	}
}
