/*
 * Assembly-level marker, applied at most once and not inherited, whose IsDataAssembly flag can be
 * set as a named argument.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class IsDataAssemblyAttribute : Attribute {
        bool _isDataAssembly;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IsDataAssemblyAttribute() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IsDataAssemblyAttribute(bool containsData) {}

        // properties
        public bool IsDataAssembly { get { return _isDataAssembly; }
            // The backing field starts false, so the flag reads false unless it is assigned as a
            // named argument.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isDataAssembly = value; }
        }
    }
}
