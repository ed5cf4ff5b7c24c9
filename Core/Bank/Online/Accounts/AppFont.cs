/*
 * Names the app's font typefaces: two read-only static properties, Regular and Italic, beside
 * private constants for the regular and italic Roboto faces.
 */
namespace Bank.Online.Accounts
{
	static class AppFont
	{
		public static string Regular { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		public static string Italic { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

		const string TypefaceRegular = "Roboto-Regular";
		const string TypefaceItalic = "Roboto-Italic";
	}
}
