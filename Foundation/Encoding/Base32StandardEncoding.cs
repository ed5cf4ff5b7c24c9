/*
 * Supplies Base32Encoding with the alphabet A–Z followed by 2–7, so the 5-bit value 0 encodes as
 * 'A', 26 as '2' and 31 as '7'.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base32StandardEncoding : Base32Encoding
	{
		private static readonly char[] _characters;

		public Base32StandardEncoding() : base(_characters) { }

		protected override byte Decode(char input) => Find(input);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base32StandardEncoding()
		{
			_characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
		}
	}
}
