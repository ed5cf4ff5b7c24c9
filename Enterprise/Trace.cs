/*
 * Holds one process-wide ITrace in a static property that any caller can read or replace, and
 * offers static error, warning and information entry points taking either a message with params
 * arguments or an exception.
 */
using System;
using System.Diagnostics;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;
using Enterprise.ServiceModel;

namespace Enterprise {
	/// <summary>
	/// A static tracing facade over an <see cref="ITrace"/> instance.
	/// </summary>
	public static class Trace {
		// Fields
		private static ITrace _instance;

		// Properties
		public static ITrace Instance { get { return _instance; } [MethodImpl(MethodImplOptions.NoInlining)] set { _instance = value; } }

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceError(Exception e, string category = null, bool showInnerException = true) { }

		/// <summary>
		/// Message form of TraceError, separate from the exception overload above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceError(string message, params object[] args) { }

		/// <summary>
		/// Warning-level counterpart of the message TraceError.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceWarning(string message, params object[] args) { }

		/// <summary>
		/// Information-level counterpart with the same shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceInformation(string message, params object[] args) { }
	}
}
