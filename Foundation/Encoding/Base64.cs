using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public static class Base64
	{
		private static readonly IBase64Encoding _url;
		private static readonly IBase64Encoding _standard;

		/// <summary>
		/// Gets an encoding that does not return any special characters.
		/// </summary>
		public static IBase64Encoding Url { [MethodImpl(MethodImplOptions.NoInlining)] get { return _url; } }

		/// <summary>
		/// Gets an encoding that uses the standard set of characters.
		/// </summary>
		public static IBase64Encoding Standard { [MethodImpl(MethodImplOptions.NoInlining)] get { return _standard; } }


		/// <summary>
		/// Both encodings are created once, before either property is first used, and every caller
		/// shares those instances.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base64()
		{
			_standard = new Base64StandardEncoding();
			_url = new Base64UrlEncoding();
		}
	}
}
