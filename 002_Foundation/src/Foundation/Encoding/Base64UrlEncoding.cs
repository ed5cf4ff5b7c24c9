using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base64UrlEncoding : Base64Encoding
	{
		private static readonly char[] _characters;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base64UrlEncoding()
		{
			_characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_".ToCharArray();
		}
	}
}
