/*
 * Builds a 32-character Base32 alphabet of the digits 2–9 and lowercase letters, filled slot by
 * slot in the static constructor and passed to Base32Encoding. There the slot index is the 5-bit
 * value being encoded, so value 8 writes 'a'.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base32SafeEncoding : Base32Encoding
	{
		private static readonly char[] _characters;

		public Base32SafeEncoding() : base(_characters) { }

		protected override byte Decode(char input) => Find(input);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base32SafeEncoding()
		{
			var chars = new char[32];
			chars[0] = '2';
			chars[1] = '3';
			chars[2] = '4';
			chars[3] = '5';
			chars[4] = '6';
			chars[5] = '7';
			chars[6] = '8';
			chars[7] = '9';
			chars[8] = 'a';
			chars[9] = 'b';
			chars[10] = 'c';
			chars[11] = 'd';
			chars[12] = 'e';
			chars[13] = 'f';
			chars[14] = 'g';
			chars[15] = 'h';
			chars[16] = 'j';
			chars[17] = 'k';
			chars[18] = 'm';
			chars[19] = 'n';
			chars[20] = 'p';
			chars[21] = 'q';
			chars[22] = 'r';
			chars[23] = 's';
			chars[24] = 't';
			chars[25] = 'u';
			chars[26] = 'v';
			chars[27] = 'w';
			chars[28] = 'x';
			chars[29] = 'y';
			chars[30] = 'z';
			// 'i' takes the last slot, after 'z', so it encodes value 31; '0', '1', 'l' and 'o'
			// appear nowhere in this set.
			chars[31] = 'i';
			_characters = chars;
		}
	}
}
