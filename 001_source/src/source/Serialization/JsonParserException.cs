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
        public int? Position {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _position = value; }
        }

        public char? Character {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _character = value; }
        }
    }
}
