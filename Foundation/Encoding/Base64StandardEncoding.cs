/*
 * Derives from Base64UrlEncoding, passing false to its constructor.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base64StandardEncoding : Base64UrlEncoding
	{
		private static readonly char[] _characters;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Base64StandardEncoding()
			: base(false)
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base64StandardEncoding()
		{
			// The 64-character alphabet, where 'A' stands for 0 and '/' for 63.
			_characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/".ToCharArray();
		}
	}
}
