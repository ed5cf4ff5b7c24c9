/*
 * Describes how a class, struct, interface or enum is handled as a serialization root: its name
 * and namespace, type and items field names, default types and two flags. String and Type settings
 * reject null in their setters. PrivateSetterAccess keeps a nullable backing field, so code inside
 * the assembly can tell an unset value from an explicit false.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {

    /// <summary>
    /// Inherited = false means a derived type does not pick up its base type's root settings, and
    /// AllowMultiple = false permits only one per type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
    public sealed class DataRootAttribute : Attribute {

        // data
        string _name;
        string _namespace;
        bool _ignoreEnumerator;
        string _typeField;
        string _itemsField;
        Type _defaultType;
        Type _defaultCollection;
        /// <summary>
        /// Internal tri-state: null until PrivateSetterAccess is assigned.
        /// </summary>
        internal bool? _privateSetter;

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataRootAttribute() { }

        /// <summary>
        /// Stores name directly and skips the Name setter's null check, so DataRoot(null) leaves
        /// Name null, the same as the parameterless constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataRootAttribute(string name) { _name = name; }

        // properties
        public string Name { get { return _name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _name = value;
            }
        }

        public string Namespace { get { return _namespace; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _namespace = value;
            }
        }

        public bool IgnoreEnumerator { get { return _ignoreEnumerator; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ignoreEnumerator = value; }
        }

        public string TypeField { get { return _typeField; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _typeField = value;
            }
        }

        public string ItemsField { get { return _itemsField; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _itemsField = value;
            }
        }

        public Type DefaultType { get { return _defaultType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _defaultType = value;
            }
        }

        public Type DefaultCollection { get { return _defaultCollection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _defaultCollection = value;
            }
        }

        /// <summary>
        /// Reads true only after an explicit true; both null (never set) and false read as false.
        /// </summary>
        public bool PrivateSetterAccess { get { return _privateSetter == true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _privateSetter = value; }
        }
    }
}
