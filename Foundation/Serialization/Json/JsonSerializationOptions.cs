/*
 * Groups the settings for JSON serialization: a type resolver, an assignable type and type map, a
 * primitive type, a format string, null and default emission choices, an optional maximum size and
 * a character buffer. Every option is a write-only property, so callers can set values but cannot
 * read them back through this type.
 */
namespace Foundation.Serialization.Json
{
    using System;
    using System.Runtime.CompilerServices;
    
    public class JsonSerializationOptions
    {
        private ISerializationTypeResolver _typeResolver;
        private Type _assignFrom;
        private ITypeMap _assignMap;
        private DataPrimitiveType _primitiveType;
        private String _format;
        private Boolean _mustEmit;
        private EmitValue _emitNull;
        private EmitValue _emitDefault;
        /// <summary>
        /// Nullable, so having no value at all stays distinct from any numeric value, including
        /// zero.
        /// </summary>
        private Nullable<Int64> _maximumSize;
        /// <summary>
        /// The internal ReturnBuffer method shares the buffer naming, but no shown code reads or
        /// assigns this array.
        /// </summary>
        private Char[] _buffer;
        
        public ISerializationTypeResolver TypeResolver { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public Type AssignableFrom { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public ITypeMap AssignableMap { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public DataPrimitiveType PrimitiveType { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public String Format { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public Boolean MustEmit { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public EmitValue EmitNull { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public EmitValue EmitDefaultValue { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        public Nullable<Int64> MaximumSize { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReturnBuffer()
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonSerializationOptions()
        {
            
        }
    }
}
