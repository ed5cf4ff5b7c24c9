/*
 * Wraps a string as a forward-only cursor: reading Current returns the character at the position
 * and then advances past it, or null once the end is reached. Position therefore counts the
 * characters consumed and stops at the string length.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    internal partial class JsonString {

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal JsonString(string message) { _message = message; }

        // data
        string _message;
        int _position;

        // accessor(s)
        internal int Position {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _position; }
        }

        internal char? Current {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _position < _message.Length ? _message[_position++] : (char?)null; }
        }
    }
}
