/*
 * Exception for JSON parser errors that can carry a Position and a Character. No constructor takes
 * either value, so both stay null unless they are assigned after construction.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public class JsonParserException : Exception {

        // data
        int? _position;
        char? _character;

        // constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonParserException() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonParserException(string message) : base(message) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonParserException(string message, Exception innerException) : base(message, innerException) { }

        // properties
        public int? Position { get { return _position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _position = value; }
        }

        /// <summary>
        /// Nullable so a handler can tell "not recorded" apart from any real character, including
        /// '\0'.
        /// </summary>
        public char? Character { get { return _character; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _character = value; }
        }
    }
}
