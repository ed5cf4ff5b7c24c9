/*
 * Marks a method, at most once, as a data parser and carries an optional format string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class DataParserAttribute : Attribute {

        // data
        string _format;

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataParserAttribute() { }

        // properties
        public string Format { get { return _format; }
            // Rejects null through Contract.NotNull; an attribute that never assigns Format keeps
            // it null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _format = value;
            }
        }
    }
}
