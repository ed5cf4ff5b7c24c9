/*
 * Holds parser settings and a keyword matcher. The static constructor makes the shared numeric
 * culture invariant, and the write-only NumericCulture replaces it for every instance at once.
 * MaxJsonLength and RecursionLimit are stored per instance exactly as given.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public partial class JsonParser {

        // data
        static CultureInfo Culture;
        int _maxLength;
        int _maxRecursion;
        private static readonly char[] _false = "false".ToCharArray();
        private static readonly char[] _true = "true".ToCharArray();
        private static readonly char[] _null = "null".ToCharArray();

        // properties
        public static CultureInfo NumericCulture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Culture = value; }
        }

        public int MaxJsonLength { get { return _maxLength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maxLength = value; }
        }

        public int RecursionLimit { get { return _maxRecursion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maxRecursion = value ; }
        }

        // methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseKeyword(JsonString manager, char[] word) {
            // Each read of Current advances the cursor one character, so a full match consumes
            // word.Length characters. object.Equals compares the boxed char? with the boxed char,
            // and input that ends early yields null, which never matches. For example, with "nul"
            // left and _null, the fourth read returns null and the method throws.
            for (int _1 = 0; _1 < word.Length; _1++)

                // not matched
                if (!object.Equals(manager.Current, word[_1]))
                    throw new JsonParserException("Unrecognized keyword or identifier.", null);
        }

        // constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonParser() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JsonParser() { Culture = CultureInfo.InvariantCulture; }
    }
}
