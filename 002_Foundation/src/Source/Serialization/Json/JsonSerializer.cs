namespace Foundation.Serialization.Json
{
    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    
    public static class JsonSerializer
    {
        public static readonly String TypeField;
        
        public static readonly String ItemsField;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(Object graph, StringBuilder output, JsonSerializationOptions options = null)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(Object graph, Stream output, JsonSerializationOptions options = null)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(Object graph, TextWriter writer, JsonSerializationOptions options = null)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SerializeFragment(Object graph, TextWriter writer, Int32 depth, JsonSerializationOptions options)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SerializeMap(TextWriter output, ITypeMap map, Object graph, Int32 depth, JsonSerializationOptions options)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendTypeName(TextWriter output, ITypeMap map, JsonSerializationOptions options)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SerializeEnumerable(TextWriter output, Object array, Int32 depth, ITypeMap map, JsonSerializationOptions options)
        {
            
        }
    }
}
