using System;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Enterprise;

namespace Enterprise.Serialization {
    public class JsonTypeDeserializer {

        // data
        SerializationMap Map;

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonTypeDeserializer(Type asType) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonTypeDeserializer(SerializationMap instructions) {
            Map = instructions;
        }

        // properties
        public SerializationMap Instructions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set {
                Contract.NotNull(nameof(value), value);
                Map = value;
            }
        }
    }
}
