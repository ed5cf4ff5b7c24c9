using System;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization.Json
{
    /// <summary>
    /// Provides standard parser exception.
    /// </summary>
    public class JsonParserException : Exception
    {
        /// <summary>
        /// Stays null unless code in this assembly or a derived class assigns Position, since no
        /// constructor sets it and the setter is protected internal. A null position means no
        /// offset was recorded, which is distinct from an error at offset 0.
        /// </summary>
        int? _position;
        /// <summary>
        /// Set independently of the position, so either can be null while the other holds a value;
        /// null means no offending character was recorded.
        /// </summary>
        char? _character;

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonParserException">.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonParserException()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonParserException">.
        /// </summary>
        ///
        /// <param name="message">The message text content.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonParserException(string message) : base(message)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonParserException">.
        /// </summary>
        ///
        /// <param name="message">Message text content.</param>
        /// <param name="innerException">Inner exception.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonParserException(string message, Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// Returns or sets the data position where this exception was raised.
        /// </summary>
        ///
        /// <value>
        /// Data position in the data.
        /// </value>
        public int? Position { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._position; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { this._position = value; } }
        /// <summary>
        /// Returns or sets the character in the data where the exception was raised.
        /// </summary>
        ///
        /// <value>
        /// Chacter in the data.
        /// </value>
        public char? Character { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._character; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { this._character = value; } }
    }
}
