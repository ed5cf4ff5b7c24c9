/*
 * Static entry point for JSON serialization. The StringBuilder overload wraps the builder in a
 * StringWriter, which appends to it and leaves its content intact when disposed, and defers to the
 * TextWriter overload. That overload fills in default options and hands the graph to a
 * JsonTypeSerializer built for the object's runtime type. The static constructor creates a
 * process-wide string encoder, which Encoding can replace.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public class JsonObject {

        // data
        static IJsonStringEncoder _encoding;

        // properties
        public static IJsonStringEncoder Encoding { get { return _encoding; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Rejects null; the field is static, so a new encoder replaces the old one for
                // every caller.
                Contract.NotNull(nameof(Encoding), value);
                _encoding = value;
            }
        }

        // methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(object graph, StringBuilder output, JsonSerializationOptions options = null) {

            // assert
            Contract.NotNull(nameof(output), output);

            // call
            using (var writer = new StringWriter(output))
                Serialize(graph, writer, options);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(object graph, TextWriter writer, JsonSerializationOptions options = null) {

            // assert
            Contract.NotNull(nameof(graph), graph);
            Contract.NotNull(nameof(writer), writer);

            // create
            options = options ?? new JsonSerializationOptions();
            // GetType gives the runtime type, so the serializer is built for the object's actual
            // type, not its declared type; the writer is not disposed here and remains the
            // caller's to close.
            new JsonTypeSerializer(graph.GetType()).Serialize(graph, writer, options);
        }

        // constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonObject() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JsonObject() { _encoding = new JsonStringEncoder(); }
    }
}
