using Foundation.ObjectModel;
using System.Runtime.CompilerServices;
using System.Text;

namespace Foundation.Encoding
{
	public abstract partial class Base32Encoding : IBase32Encoding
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
		/// Initializes a new instance of the <see cref="Base32Encoding"/> class.
		/// </summary>
		/// <param name="characters">An array of 32 unique characters.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Base32Encoding(char[] characters)
		{
			_characters = characters;
			CharacterSetSize = 32;
		}

		/// <summary>
		/// Gets the number of members in the character set.
		/// </summary>
		/// <returns>This base class will always return <c>32</c>. The actual value is dependant on the type of encoding.</returns>
		public int CharacterSetSize { [MethodImpl(MethodImplOptions.NoInlining)] get; }


		/// <summary>
		/// Converts a raw data to base32 primitive form.
		/// </summary>
		/// <param name="walkable">An amount of data that is zero or divisible by 5.</param>
		/// <param name="finalBlockSize">The final amount of data in the <paramref name="read"/>.</param>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeBlocks(int walkable, int finalBlockSize, byte* read, char* write, char* table)
		{
			for (var i = 0; i < walkable; i++, read += 5, write += 8)
			{
				ulong v = ((ulong)read[0] << 32) | ((ulong)read[1] << 24) | ((ulong)read[2] << 16) | ((ulong)read[3] << 8) | read[4];
				for (var c = 0; c < 8; c++) write[c] = table[(v >> (35 - c * 5)) & 31];
			}
			switch (finalBlockSize)
			{
				case 1: EncodeFinalBlock(read, write, table); break;
				case 2: EncodeFinalTwoBlocks(read, write, table); break;
				case 3: EncodeFinalThreeBlocks(read, write, table); break;
				case 4: EncodeFinalFourBlocks(read, write, table); break;
			}
		}

		/// <summary>
		/// Converts a raw data to base32 primitive form for the final block.
		/// </summary>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeFinalBlock(byte* read, char* write, char* table)
		{
			write[0] = table[read[0] >> 3];
			write[1] = table[(read[0] & 7) << 2];
		}

		/// <summary>
		/// Converts a raw data to base32 primitive form for the final block.
		/// </summary>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeFinalTwoBlocks(byte* read, char* write, char* table)
		{
			EncodeTail(read, 2, write, 4, table);
		}

		/// <summary>
		/// Converts a raw data to base32 primitive form for the final block.
		/// </summary>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeFinalThreeBlocks(byte* read, char* write, char* table)
		{
			EncodeTail(read, 3, write, 5, table);
		}

		/// <summary>
		/// Converts a raw data to base32 primitive form for the final block.
		/// </summary>
		/// <param name="read">The data to read.</param>
		/// <param name="write">The destination of the transformed data.</param>
		/// <param name="table">The alphabet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual unsafe void EncodeFinalFourBlocks(byte* read, char* write, char* table)
		{
			EncodeTail(read, 4, write, 7, table);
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
