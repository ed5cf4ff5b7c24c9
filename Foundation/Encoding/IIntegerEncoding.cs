namespace Foundation.Encoding
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for encoding integers as text and decoding them, through To methods and
    /// Try methods that report failure by returning false.
    /// </summary>
    public interface IIntegerEncoding
    {
        #region to string
        /// <summary>
        /// Returns the encoded form of a byte; an integer literal binds to Encode(int), so cast to
        /// reach this overload.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(byte value);

        /// <summary>
        /// Returns the encoded form of a short; sbyte arguments bind here too.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(short value);

        /// <summary>
        /// Returns the encoded form of an int; unsuffixed literals within int range bind here.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(int value);

        /// <summary>
        /// Returns the encoded form of a long; unsuffixed literals above int range are typed uint
        /// when they fit, so use the L suffix.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(long value);

        /// <summary>
        /// Returns the encoded form of a ushort; char arguments bind here, as char converts
        /// implicitly to ushort.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(ushort value);

        /// <summary>
        /// Returns the encoded form of a uint; unsuffixed literals from 2147483648 to 4294967295
        /// bind here.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(uint value);

        /// <summary>
        /// Returns the encoded form of a ulong.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(ulong value);
        #endregion

        #region to type
        /// <summary>
        /// Returns a <see cref="byte"/> equivalent of the provided <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        byte ToByte(string value);

        /// <summary>
        /// Returns a <see cref="byte"/> equivalent of a contiguous part in the provided <paramref name="value"/>,
        /// from the <paramref name="startIndex"/> through the <paramref name="length"/> count provided.
        /// </summary>
        /// <param name="value">The value to decode within.</param>
        /// <param name="startIndex">The starting position to read from.</param>
        /// <param name="length">The total number of characters to read.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        byte ToByte(string value, int startIndex, int length);

        /// <summary>
        /// Returns a <see cref="short"/> equivalent of the provided <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        short ToInt16(string value);

        /// <summary>
        /// Returns a <see cref="short"/> equivalent of a contiguous part in the provided <paramref name="value"/>,
        /// from the <paramref name="startIndex"/> through the <paramref name="length"/> count provided.
        /// </summary>
        /// <param name="value">The value to decode within.</param>
        /// <param name="startIndex">The starting position to read from.</param>
        /// <param name="length">The total number of characters to read.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        short ToInt16(string value, int startIndex, int length);

        /// <summary>
        /// Returns a <see cref="int"/> equivalent of the provided <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        int ToInt32(string value);

        /// <summary>
        /// Returns a <see cref="int"/> equivalent of a contiguous part in the provided <paramref name="value"/>,
        /// from the <paramref name="startIndex"/> through the <paramref name="length"/> count provided.
        /// </summary>
        /// <param name="value">The value to decode within.</param>
        /// <param name="startIndex">The starting position to read from.</param>
        /// <param name="length">The total number of characters to read.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        int ToInt32(string value, int startIndex, int length);

        /// <summary>
        /// Returns a <see cref="long"/> equivalent of the provided <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        long ToInt64(string value);

        /// <summary>
        /// Returns a <see cref="long"/> equivalent of a contiguous part in the provided <paramref name="value"/>,
        /// from the <paramref name="startIndex"/> through the <paramref name="length"/> count provided.
        /// </summary>
        /// <param name="value">The value to decode within.</param>
        /// <param name="startIndex">The starting position to read from.</param>
        /// <param name="length">The total number of characters to read.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        long ToInt64(string value, int startIndex, int length);

        /// <summary>
        /// Returns a <see cref="ushort"/> equivalent of the provided <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        ushort ToUInt16(string value);

        /// <summary>
        /// Returns a <see cref="ushort"/> equivalent of a contiguous part in the provided <paramref name="value"/>,
        /// from the <paramref name="startIndex"/> through the <paramref name="length"/> count provided.
        /// </summary>
        /// <param name="value">The value to decode within.</param>
        /// <param name="startIndex">The starting position to read from.</param>
        /// <param name="length">The total number of characters to read.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        ushort ToUInt16(string value, int startIndex, int length);

        /// <summary>
        /// Returns a <see cref="uint"/> equivalent of the provided <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        uint ToUInt32(string value);

        /// <summary>
        /// Returns a <see cref="uint"/> equivalent of a contiguous part in the provided <paramref name="value"/>,
        /// from the <paramref name="startIndex"/> through the <paramref name="length"/> count provided.
        /// </summary>
        /// <param name="value">The value to decode within.</param>
        /// <param name="startIndex">The starting position to read from.</param>
        /// <param name="length">The total number of characters to read.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        uint ToUInt32(string value, int startIndex, int length);
        /// <summary>
        /// Returns a <see cref="ulong"/> equivalent of the provided <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        ulong ToUInt64(string value);

        /// <summary>
        /// Returns a <see cref="ulong"/> equivalent of a contiguous part in the provided <paramref name="value"/>,
        /// from the <paramref name="startIndex"/> through the <paramref name="length"/> count provided.
        /// </summary>
        /// <param name="value">The value to decode within.</param>
        /// <param name="startIndex">The starting position to read from.</param>
        /// <param name="length">The total number of characters to read.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        ulong ToUInt64(string value, int startIndex, int length);
        #endregion

        #region try to type
        /// <summary>
        /// Attempts to decode value as a byte, returning false if it is not valid.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryByte(string value, out byte result);

        /// <summary>
        /// Attempts to decode length characters from startIndex as a byte.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryByte(string value, int startIndex, int length, out byte result);

        /// <summary>
        /// Attempts to decode value as a short.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryInt16(string value, out short result);

        /// <summary>
        /// Attempts to decode length characters from startIndex as a short.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryInt16(string value, int startIndex, int length, out short result);

        /// <summary>
        /// Attempts to decode value as an int.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryInt32(string value, out int result);

        /// <summary>
        /// Attempts to decode length characters from startIndex as an int.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryInt32(string value, int startIndex, int length, out int result);

        /// <summary>
        /// Attempts to decode value as a long.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryInt64(string value, out long result);

        /// <summary>
        /// Attempts to decode length characters from startIndex as a long.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryInt64(string value, int startIndex, int length, out long result);

        /// <summary>
        /// Attempts to decode value as a ushort.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryUInt16(string value, out ushort result);

        /// <summary>
        /// Attempts to decode length characters from startIndex as a ushort.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryUInt16(string value, int startIndex, int length, out ushort result);

        /// <summary>
        /// Attempts to decode value as a uint.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryUInt32(string value, out uint result);

        /// <summary>
        /// Attempts to decode length characters from startIndex as a uint.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryUInt32(string value, int startIndex, int length, out uint result);

        /// <summary>
        /// Attempts to decode value as a ulong.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryUInt64(string value, out ulong result);

        /// <summary>
        /// Attempts to decode length characters from startIndex as a ulong.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryUInt64(string value, int startIndex, int length, out ulong result);
        #endregion
    }
}
