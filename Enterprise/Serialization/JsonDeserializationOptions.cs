/*
 * Holds settings for JSON deserialization: two flags, AllowDerivedTypes and ThrowOnUnknown, both
 * starting false, and a set of key names to skip.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public class JsonDeserializationOptions {

        // data
        bool _allowDerivedTypes;
        bool _throwOnUnknown;
        /// <summary>
        /// Stays null until SkipKeys is assigned.
        /// </summary>
        HashSet<string> _skipKeys;

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonDeserializationOptions() { }

        // properties
        public bool AllowDerivedTypes { get { return _allowDerivedTypes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowDerivedTypes = value; }
        }

        public bool ThrowOnUnknown { get { return _throwOnUnknown; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _throwOnUnknown = value; }
        }

        /// <summary>
        /// Rejects null, so once assigned the set can be replaced but not cleared back to null; the
        /// given set is stored itself, not copied.
        /// </summary>
        public HashSet<string> SkipKeys { get { return _skipKeys; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _skipKeys = value;
            }
        }
    }
}
