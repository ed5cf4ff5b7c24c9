using System;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Runtime.CompilerServices;

namespace Enterprise {
	/// <summary>
	/// Provides a set of methods and properties that are useful for general programming.
	/// </summary>
	public static class Utility {
		//Fields
		private static DateTime _applicationStartup;

		/// <summary>
		/// Base32 works in 40-bit groups: 5 bytes map to 8 characters of 5 bits each.
		/// </summary>
		private const int IN_BYTE_SIZE = 8;
		private const int OUT_BYTE_SIZE = 5;

		private static char[] _base32alphabet;

		/// <summary>
		/// Symbols, besides letters and digits, that may appear unquoted in an email address local
		/// part.
		/// </summary>
		private const string _allowedSmtpCharacters = "!#$%&'*+-/=?^_`{|}~";

		// Properties
		/// <summary>
		/// Returns the DateTime the application has started.
		/// </summary>
		public static DateTime StartupTime {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Utility() { }
	}
}
