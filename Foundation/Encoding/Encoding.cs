// Stand-in: the encoders' public byte-array API (IByteArrayEncoding) and helpers the first-commit blocks call.
using System;

namespace Foundation.Encoding
{
    public interface IBase32Encoding : IByteArrayEncoding { int CharacterSetSize { get; } }

    public interface IBase64Encoding : IByteArrayEncoding { int CharacterSetSize { get; } }

    public abstract partial class Base32Encoding
    {
        static readonly int[] _tailChars = { 0, 2, 4, 5, 7 };

        protected byte Find(char input) => BinaryText.Find(_characters, input);

        protected unsafe void EncodeTail(byte* read, int bytes, char* write, int chars, char* table)
        {
            ulong v = 0;
            for (var i = 0; i < 5; i++) v = (v << 8) | (i < bytes ? read[i] : 0u);
            for (var c = 0; c < chars; c++) write[c] = table[(v >> (35 - c * 5)) & 31];
        }

        public unsafe string Encode(byte[] value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            var chars = new char[value.Length / 5 * 8 + _tailChars[value.Length % 5]];
            fixed (byte* r = value) fixed (char* w = chars) fixed (char* t = _characters)
                EncodeBlocks(value.Length / 5, value.Length % 5, r, w, t);
            return new string(chars);
        }

        public bool TryDecode(char input, out byte value) => (value = Decode(input)) != 0xFF;

        public byte[] GetBytes(string value) => TryGetBytes(value, out var r) ? r : throw new FormatException("Not a valid base-32 string.");

        public bool TryGetBytes(string value, out byte[] result) => BinaryText.TryGetBytes(value, 5, TryDecode, out result);
    }

    public abstract partial class Base64Encoding
    {
        protected bool Padding { get; set; }

        protected byte Find(char input) => BinaryText.Find(_characters, input, false);

        public unsafe string Encode(byte[] value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            var rest = value.Length % 3;
            var chars = new char[value.Length / 3 * 4 + (rest == 0 ? 0 : Padding ? 4 : rest + 1)];
            fixed (byte* r = value) fixed (char* w = chars) fixed (char* t = _characters)
                EncodeBlocks(value.Length / 3, rest, r, w, t);
            return new string(chars);
        }

        public bool TryDecode(char input, out byte value) => (value = Decode(input)) != 0xFF;

        public byte[] GetBytes(string value) => TryGetBytes(value, out var r) ? r : throw new FormatException("Not a valid base-64 string.");

        public bool TryGetBytes(string value, out byte[] result) => BinaryText.TryGetBytes(value, 6, TryDecode, out result);
    }

    internal delegate bool TryDecodeChar(char input, out byte value);

    internal static class BinaryText
    {
        public static byte Find(char[] table, char input, bool ignoreCase = true)
        {
            for (var i = 0; i < table.Length; i++)
                if (table[i] == input || (ignoreCase && char.ToUpperInvariant(table[i]) == char.ToUpperInvariant(input))) return (byte)i;
            return 0xFF;
        }

        // Reads `bits` per character; the unused low bits of the last character must be zero.
        public static bool TryGetBytes(string value, int bits, TryDecodeChar decode, out byte[] result)
        {
            result = null;
            if (value == null) return false;
            var length = value.TrimEnd('=').Length;
            var count = length * bits / 8;
            if (length * bits % 8 >= bits) return false;
            var bytes = new byte[count];
            int buffer = 0, held = 0, n = 0;
            for (var i = 0; i < length; i++)
            {
                if (!decode(value[i], out var v)) return false;
                buffer = (buffer << bits) | v;
                held += bits;
                if (held >= 8) { held -= 8; bytes[n++] = (byte)(buffer >> held); buffer &= (1 << held) - 1; }
            }
            if (buffer != 0) return false;
            result = bytes;
            return true;
        }
    }
}
