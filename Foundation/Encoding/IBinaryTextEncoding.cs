namespace Foundation.Encoding
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Joins byte array and integer encoding with access to the characters this encoding writes.
    /// </summary>
    public interface IBinaryTextEncoding : IByteArrayEncoding, IIntegerEncoding
    {
        /// <summary>
        /// Returns the character set size for the unit of the binary encoding value.
        /// </summary>
        int CharacterSetSize { [MethodImpl( MethodImplOptions.NoInlining )] get; }
        [MethodImpl( MethodImplOptions.NoInlining )]
        char[] GetCharacterSet();
        [MethodImpl( MethodImplOptions.NoInlining )]
        char GetCharacter(int position);
    }
}
