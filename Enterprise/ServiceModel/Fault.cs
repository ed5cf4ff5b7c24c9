using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Enterprise.ServiceModel {
	/// <summary>
	/// Provides settings for describing error conditions as faults.
	/// </summary>
	public static class Fault {
		// Fields
		private static bool _includeExceptionDetail;

		// Properties
		public static bool IncludeExceptionDetail { get { return _includeExceptionDetail; } [MethodImpl(MethodImplOptions.NoInlining)] set { _includeExceptionDetail = value; } }
	}
}
