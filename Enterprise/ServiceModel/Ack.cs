using System.Collections.Generic;
using Enterprise.Serialization;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Enterprise.ServiceModel {
	/// <summary>
	/// Represents a simple success result of a function.
	/// </summary>
	[DataContract(Name = "Ack", Namespace = "urn:enterprise:entities")]
	[DataRoot("response")]
	public class Ack : IAck {
		// Fields
		private decimal _statusCode;

		private string _message;

		private RequestErrorCollection _exceptions;

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack(bool success) { Success = success; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack(decimal statusCode, string message = null) { StatusCode = statusCode; Message = message; }

		// Properties
		/// <summary>
		/// Gets/sets the boolean value indicating whether the operation was successful.
		/// </summary>
		[DataMember]
		[DataAttribute("success", DataSetType.Content)]
		public bool Success { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

		/// <summary>
		/// Gets/sets a value indicating the result status of the operation.
		/// </summary>
		[DataMember]
		[DataAttribute("status_code", DataSetType.Content)]
		public decimal StatusCode { get { return _statusCode; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statusCode = value; } }

		/// <summary>
		/// Gets/sets an explanation for the value of the <see cref="IAck.Success"/> property.
		/// </summary>
		[DataMember]
		[DataProperty("message", DataSetType.Content, DataSetType.Inherit)]
		public string Message { get { return _message; } [MethodImpl(MethodImplOptions.NoInlining)] set { _message = value; } }

		/// <summary>
		/// Gets/sets a collection of errors which occurred during the process of an operation.
		/// This may include security and validation exceptions which are returned to the remote
		/// host without exposing internal server errors.
		/// </summary>
		[DataMember]
		[DataProperty("exceptions", DataSetType.Content, DataSetType.Inherit)]
		public RequestErrorCollection Exceptions { get { return _exceptions; } [MethodImpl(MethodImplOptions.NoInlining)] set { _exceptions = value; } }

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Copy(IAck source, IAck destination) { destination.StatusCode = source.StatusCode; destination.Message = source.Message; destination.Exceptions = source.Exceptions; }
	}

	/// <summary>
	/// A data collection which encapsulates function return values, error information,
	/// success status and success/function result messages. This object may be parsed
	/// into various formats and includes a version designator for corresponding the format
	/// of the data.
	/// </summary>
	/// <typeparam name="T">
	/// The type of data to be encapsulated by the conatiner.
	/// </typeparam>
	[DataContract(Namespace = "urn:enterprise:entities")]
	[DataRoot("response")]
	public class Ack<T> : Ack {
		// Fields
		private T _data;

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack(bool success) { Success = success; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack(bool success, T data) : base(success) { Data = data; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack(int statusCode, string message = null) : base(statusCode, message) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Ack(int statusCode, T data, string message = null) : base(statusCode, message) { Data = data; }

		// Properties
		/// <summary>
		/// Gets/sets the generic type of the value contained in the acknowledgement branch.
		/// </summary>
		[DataMember]
		[DataProperty("data", DataSetType.Content, DataSetType.Inherit)]
		public T Data { get { return _data; } [MethodImpl(MethodImplOptions.NoInlining)] set { _data = value; } }
	}

	/// <summary>
	/// An anomaly dictionary which is a container of arbitrary key/value pairs and include an acknowledgement of the result of an operation.
	/// </summary>
	[DataContract(Name = "AnomalyDictionary", Namespace = "urn:enterprise:entities")]
	[DataRoot("anomaly_dictionary")]
	public class AnomalyDictionary : Dictionary<string, object>, IAnomaly, IAck, IAnomalyDetail {
		// Fields
		private decimal _statusCode;

		private string _message;

		private RequestErrorCollection _exceptions;

		// Properties
		/// <summary>
		/// Gets/sets a value indicating the result status of the operation.
		/// </summary>
		[DataMember]
		[DataProperty("status_code", DataSetType.Content, DataSetType.Inherit)]
		public decimal StatusCode { get { return _statusCode; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statusCode = value; } }

		/// <summary>
		/// Gets/sets an explanation for the value of the <see cref="IAck.Success"/> property.
		/// </summary>
		[DataMember]
		[DataProperty("message", DataSetType.Content, DataSetType.Inherit)]
		public string Message { get { return _message; } [MethodImpl(MethodImplOptions.NoInlining)] set { _message = value; } }

		/// <summary>
		/// Gets/sets a collection of errors which occurred during the process of an operation.
		/// This may include security and validation exceptions which are returned to the remote
		/// host without exposing internal server errors.
		/// </summary>
		[DataMember]
		[DataProperty("exceptions", DataSetType.Content, DataSetType.Inherit)]
		[DataEnumeration("item", DataSetType.Content, DataSetType.Inherit)]
		public RequestErrorCollection Exceptions { get { return _exceptions; } [MethodImpl(MethodImplOptions.NoInlining)] set { _exceptions = value; } }

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AnomalyDictionary() { }

		public IAnomalyDetail GetAnomalyDetail() { return this; }
	}
}
