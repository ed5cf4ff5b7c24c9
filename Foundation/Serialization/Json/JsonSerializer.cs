/*
 * Writes an object graph as JSON text. The StringBuilder and Stream overloads wrap their target in
 * a TextWriter and call the TextWriter overload. That overload starts SerializeFragment at depth 0
 * and supplies default options when none are given.
 */
namespace Foundation.Serialization.Json
{
    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    
    public static partial class JsonSerializer
    {
        public static readonly String TypeField;
        
        public static readonly String ItemsField;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(Object graph, StringBuilder output, JsonSerializationOptions options = null)
        {
            // The invariant culture makes values the writer formats independent of the machine's
            // locale. Disposing the StringWriter leaves the builder's text in place.
            using (var writer = new StringWriter(output, System.Globalization.CultureInfo.InvariantCulture)) Serialize(graph, writer, options);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(Object graph, Stream output, JsonSerializationOptions options = null)
        {
            // Writes UTF-8 without a byte order mark through a 1024-char buffer, with leaveOpen
            // true so the caller's stream stays open. The writer is never disposed, so Flush is
            // what pushes the buffered text into the stream.
            var writer = new StreamWriter(output, new UTF8Encoding(false), 1024, true); Serialize(graph, writer, options); writer.Flush();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(Object graph, TextWriter writer, JsonSerializationOptions options = null)
        {
            SerializeFragment(graph, writer, 0, options ?? new JsonSerializationOptions());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SerializeFragment(Object graph, TextWriter writer, Int32 depth, JsonSerializationOptions options)
        {
            // Order matters: null and primitives are handled before the type map is looked up, and
            // the IEnumerable test comes before the property map, so an enumerable object is
            // written as items even if it has other properties.
            if (graph == null) writer.Write("null"); else if (!JsonPrimitiveSerializer.TryWrite(writer, graph)) { var map = DefaultSerializationConstructors.Resolver.Map(graph.GetType()); if (graph is System.Collections.IEnumerable) SerializeEnumerable(writer, graph, depth, map, options); else SerializeMap(writer, map, graph, depth, options); }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SerializeMap(TextWriter output, ITypeMap map, Object graph, Int32 depth, JsonSerializationOptions options)
        {
            WriteProperties(output, map, graph, depth, options);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendTypeName(TextWriter output, ITypeMap map, JsonSerializationOptions options)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SerializeEnumerable(TextWriter output, Object array, Int32 depth, ITypeMap map, JsonSerializationOptions options)
        {
            WriteItems(output, array, depth, options);
        }
    }
}
