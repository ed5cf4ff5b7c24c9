using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class DataRootAttribute : Attribute {

        // data
        string _name;
        string _namespace;
        bool _ignoreEnumerator;
        string _typeField;
        string _itemsField;
        Type _defaultType;
        Type _defaultCollection;
        internal bool? _privateSetter;

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataRootAttribute() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataRootAttribute(string name) { }

        // properties
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _name = value;
            }
        }

        public string Namespace {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _namespace = value;
            }
        }

        public bool IgnoreEnumerator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ignoreEnumerator = value; }
        }

        public string TypeField {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _typeField = value;
            }
        }

        public string ItemsField {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _itemsField = value;
            }
        }

        public Type DefaultType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _defaultType = value;
            }
        }

        public Type DefaultCollection {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _defaultCollection = value;
            }
        }

        public bool PrivateSetterAccess {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _privateSetter = value; }
        }
    }
}
