/*
 * Builds a deserializer around a SerializationMap, which is either looked up for a type through
 * SerializationMaps.GetMap or supplied directly.
 */
using System;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Enterprise;

namespace Enterprise.Serialization {
    public partial class JsonTypeDeserializer {

        // data
        SerializationMap Map;

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonTypeDeserializer(Type asType) { Instructions = SerializationMaps.GetMap(asType); }

        /// <summary>
        /// Stores the given map straight into the field; the Type constructor instead goes through
        /// the Instructions setter and its Contract.NotNull check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonTypeDeserializer(SerializationMap instructions) {
            Map = instructions;
        }

        // properties
        public SerializationMap Instructions {
            get { return Map; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set {
                Contract.NotNull(nameof(value), value);
                Map = value;
            }
        }
    }
}
