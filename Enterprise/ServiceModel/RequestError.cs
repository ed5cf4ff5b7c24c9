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
		public RequestErrorSeverity Severity { get { return _severity; } [MethodImpl(MethodImplOptions.NoInlining)] set { _severity = value; } }

		/// <summary>
		/// Gets/sets the name of the resource being addressed at the time the test occurred.
		/// </summary>
		[DataMember]
		[DataAttribute("resource", DataSetType.Content)]
		public string Resource { get { return _resource; } [MethodImpl(MethodImplOptions.NoInlining)] set { _resource = value; } }

		/// <summary>
		/// Gets/sets the resource data element which produced this exception.
		/// </summary>
		[DataMember]
		[DataAttribute("field", DataSetType.Content)]
		public string Field { get { return _field; } [MethodImpl(MethodImplOptions.NoInlining)] set { _field = value; } }

		/// <summary>
		/// Gets/sets a representative code for use in external systems to track specific exceptions.
		/// </summary>
		[DataMember]
		[DataAttribute("code", DataSetType.Content)]
		public string Code { get { return _code; } [MethodImpl(MethodImplOptions.NoInlining)] set { _code = value; } }

		/// <summary>
		/// Gets/sets a message indicating the error and/or resolution considerations for the data element.
		/// </summary>
		[DataMember]
		[DataText("message", DataSetType.Content)]
		public string Message { get { return _message; } [MethodImpl(MethodImplOptions.NoInlining)] set { _message = value; } }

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
		public RequestErrorCollection(int capacity) : base(capacity) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RequestErrorCollection(IEnumerable<RequestError> collection) : base(collection) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(string message) { Add(null, null, message); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(string field, string message) { Add(null, field, message); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(string resource, string field, string message) { Add(new RequestError { Resource = resource, Field = field, Message = message, Severity = RequestErrorSeverity.Error }); }
	}
}
