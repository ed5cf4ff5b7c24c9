/*
 * Picks a Base64 alphabet. The default constructor uses '-' and '_' for values 62 and 63 with no
 * padding, while passing false swaps in '+' and '/' and turns on '=' padding.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base64UrlEncoding : Base64Encoding
	{
		private static readonly char[] _characters;

		public Base64UrlEncoding() : this(true) { }

		protected Base64UrlEncoding(bool url) : base(url ? _characters : new string(_characters).Replace('-', '+').Replace('_', '/').ToCharArray()) => Padding = !url;

		protected override byte Decode(char input) => Find(input);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base64UrlEncoding()
		{
			_characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_".ToCharArray();
		}
	}
}
