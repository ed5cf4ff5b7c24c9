/*
 * Base attribute that gives a member a name, a built-in DataSetType and an optional custom set,
 * and copies the sets onto a map. AppendDataSets runs InheritHelper on the map first, then passes
 * the built-in set and after it the custom set to the map's own AppendDataSets.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public abstract partial class DataSetAttribute : Attribute, IDataPropertyAttribute {

        // data
        internal bool? _privateSetter;
        string _name;
        DataSetType _set;
        string _customSet;

        // properties
        public bool PrivateSetterAccess { get { return _privateSetter == true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _privateSetter = value; }
        }

        public string Name { get { return _name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {

                // validate
                Contract.NotNull(nameof(value), value);

                // set
                _name = value;
            }
        }

        public DataSetType DataSet { get { return _set; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _set = value; }
        }

        /// <summary>
        /// No null check here, so _customSet may still be null when AppendDataSets passes it to the
        /// map.
        /// </summary>
        public string CustomSet { get { return _customSet; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _customSet = value; }
        }

        // methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendDataSets(DataBaseMap map) {

            // assert
            Contract.NotNull(nameof(map), map);

            // set(s)
            InheritHelper(map);

            // value(s)
            map.AppendDataSets(_set);
            map.AppendDataSets(_customSet);
        }

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DataSetAttribute() { }
    }
}
