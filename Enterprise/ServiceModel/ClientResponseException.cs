/*
 * An exception that carries a service response's status code, response text and a collection of
 * per-request errors alongside the standard exception message. None of the constructors set these
 * three properties, so callers assign them after construction.
 */
using System;

namespace Enterprise.ServiceModel {
	public class ClientResponseException : Exception {
		// Fields
		private decimal _statusCode;
		private string _responseMessage;
		/// <summary>
		/// Stays null unless assigned, so code reading Exceptions must check for null before
		/// enumerating.
		/// </summary>
		private RequestErrorCollection _exceptions;

		// Properties
		public decimal StatusCode { get { return _statusCode; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { _statusCode = value; } }
		/// <summary>
		/// Kept separate from the base Message, which only the constructors below set.
		/// </summary>
		public string ResponseMessage { get { return _responseMessage; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { _responseMessage = value; } }
		public RequestErrorCollection Exceptions { get { return _exceptions; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { _exceptions = value; } }

		// Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClientResponseException() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClientResponseException(string message) : base(message) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClientResponseException(string message, Exception innerException) : base(message, innerException) { }
	}
}
