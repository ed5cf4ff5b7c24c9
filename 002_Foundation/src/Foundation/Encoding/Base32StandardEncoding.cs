using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base32StandardEncoding : Base32Encoding
	{
		private static readonly char[] _characters;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base32StandardEncoding()
		{
			_characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
		}
	}
}
