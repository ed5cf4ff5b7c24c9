using System.Runtime.CompilerServices;

namespace Foundation.Encoding
{
	public class Base32HexEncoding : Base32Encoding
	{
		private static readonly char[] _characters;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Base32HexEncoding()
		{
			_characters = "0123456789ABCDEFGHIJKLMNOPQRSTUV".ToCharArray();
		}
	}
}
