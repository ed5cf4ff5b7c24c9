using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    internal class JsonString {

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal JsonString(string message) {}

        // data
        string _message;
        int _position;

        // accessor(s)
        internal int Position {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        internal char? Current {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
