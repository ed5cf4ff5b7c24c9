using Foundation.ObjectModel;
using System.Runtime.CompilerServices;
using System.Text;

namespace Foundation.Encoding
{
	public abstract partial class Base64Encoding : IBase64Encoding
	{
		#region Root Implementation

		private char[] _characters;

		/// <summary>
		/// Transforms the specified <paramref name="input"/> character to a numeric value.
		/// </summary>
		/// <param name="input">The character to transform.</param>
		/// <returns>A numeric value.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected abstract byte Decode(char input);

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Base64Encoding"/> class.
		/// </summary>
		/// <param name="characters">An array of 64 unique characters.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Base64Encoding(char[] characters)
		{
			_characters = characters;
			CharacterSetSize = 64;
		}

		/// <summary>
		/// Gets the number of members in the character set.
		/// </summary>
		/// <returns>This base class will always return <c>64</c>. The actual value is dependant on the type of encoding.</returns>
		public int CharacterSetSize { [MethodImpl(MethodImplOptions.NoInlining)] get; }


		/// <summary>
		/// Converts a raw data to base64 primitive form.
		/// </summary>
		/// <param name="walkable">An amount of data that is zero or divisible by 3.</param>
		/// <param name="finalBlockSize">The final amount of data in the <paramref name="read"/>.</param>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeBlocks(int walkable, int finalBlockSize, byte* read, char* write, char* table)
		{
			for (var i = 0; i < walkable; i++, read += 3, write += 4)
			{
				var v = (read[0] << 16) | (read[1] << 8) | read[2];
				write[0] = table[v >> 18];
				write[1] = table[(v >> 12) & 63];
				write[2] = table[(v >> 6) & 63];
				write[3] = table[v & 63];
			}
			if (finalBlockSize == 1) EncodeFinalBlock(read, write, table);
			else if (finalBlockSize == 2) EncodeFinalTwoBlocks(read, write, table);
		}

		/// <summary>
		/// Converts a raw data to base64 primitive form for the final block.
		/// </summary>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeFinalBlock(byte* read, char* write, char* table)
		{
			write[0] = table[read[0] >> 2];
			write[1] = table[(read[0] & 3) << 4];
			if (Padding) write[2] = write[3] = '=';
		}

		/// <summary>
		/// Converts a raw data to base64 primitive form for the final two block.
		/// </summary>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeFinalTwoBlocks(byte* read, char* write, char* table)
		{
			var v = (read[0] << 8) | read[1];
			write[0] = table[v >> 10];
			write[1] = table[(v >> 4) & 63];
			write[2] = table[(v & 15) << 2];
			if (Padding) write[3] = '=';
		}

		/// <summary>
		/// Converts an integer to a binary representation.
		/// </summary>
		/// <param name="build">The <see cref="StringBuilder"/> to write the converted value.</param>
		/// <param name="value">A integer value to convert.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Append(StringBuilder build, int value)
		{
			build.Append(_characters[value]);
		}
	}
}
