/*
 * Supplies Base32Encoding with the alphabet of digits followed by A–V, so the 5-bit value 10
 * encodes as 'A' and 31 as 'V'.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base32HexEncoding : Base32Encoding
	{
		private static readonly char[] _characters;

		public Base32HexEncoding() : base(_characters) { }

		protected override byte Decode(char input) => Find(input);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base32HexEncoding()
		{
			_characters = "0123456789ABCDEFGHIJKLMNOPQRSTUV".ToCharArray();
		}
	}
}
