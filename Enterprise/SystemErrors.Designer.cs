namespace Enterprise
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Resources;
	using System.Runtime.CompilerServices;

	/// <summary>
	///     A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class SystemErrors {

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SystemErrors() { }

		/// <summary>
		///     Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		///     Overrides the current thread's CurrentUICulture property for all
		///     resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; set;
		}

		/// <summary>
		///     Looks up the localized message used when a host identifier cannot be converted.
		/// </summary>
		internal static string CannotConvertHostIdentifier {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		///     Looks up the localized message used when a host identifier is invalid.
		/// </summary>
		internal static string InvalidHostIdentifier {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}
	}
}
