namespace Foundation.Encoding
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a encoding/decoding mechanism for byte array values.
    /// </summary>
    public interface IByteArrayEncoding
    {
        /// <summary>
        /// Returns the encoded form of the provided value.
        /// </summary>
        /// <param name="value">The value to encode.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        string Encode(byte[] value);

        /// <summary>
        /// Attempts to decode the provided character input as a byte.
        /// </summary>
        /// <param name="input">The input value to attempt to decode.</param>
        /// <param name="value">The resulting value for the input char.</param>
        /// <returns>False if the input char value is not valid within the current encoding.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryDecode(char input, out byte value);

        /// <summary>
        /// Returns the provided value as an array of octets.
        /// </summary>
        /// <param name="value">The encoded value.</param>
        /// <returns>If the value cannot be decoded, an exception is thrown.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        byte[] GetBytes(string value);

        /// <summary>
        /// Returns the provided value as an array of octets.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="result">When this method returns with a non-null value, the resulting array of octets represented in the value.</param>
        /// <returns>False if the string being parsed contains invalid data.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        bool TryGetBytes(string value, out byte[] result);
    }
}
