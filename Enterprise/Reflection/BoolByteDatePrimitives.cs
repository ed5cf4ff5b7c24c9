/*
 * Five PrimitiveCast subclasses each report one fixed CLR type (bool, byte[], byte, DateTimeOffset
 * or DateTime) through TypeBase and TypeDetail, and each answers true for IsParsable. No class
 * takes input, so what a class reports depends only on which class is used.
 */
using System;
using System.Reflection;

namespace Enterprise.Reflection
{
    public class BoolPrimitive : PrimitiveCast
    {
        private Type _baseType;
        private TypeInfo _typeInfo;
        public override Type TypeBase { get { return typeof(bool); } }
        /// <summary>
        /// Built from the same typeof(bool) as TypeBase, so both properties describe one type;
        /// GetTypeInfo runs again on every read.
        /// </summary>
        public override TypeInfo TypeDetail { get { return typeof(bool).GetTypeInfo(); } }
        public override bool IsParsable { get { return true; } }
    }
    
    public class ByteArrayPrimitive : PrimitiveCast
    {
        private Type _baseType;
        private TypeInfo _typeInfo;
        /// <summary>
        /// The array type itself is reported, not its element type byte, which keeps this class
        /// distinct from BytePrimitive.
        /// </summary>
        public override Type TypeBase { get { return typeof(byte[]); } }
        public override TypeInfo TypeDetail { get { return typeof(byte[]).GetTypeInfo(); } }
        public override bool IsParsable { get { return true; } }
    }
    
    public class BytePrimitive : PrimitiveCast
    {
        private Type _baseType;
        private TypeInfo _typeInfo;
        public override Type TypeBase { get { return typeof(byte); } }
        public override TypeInfo TypeDetail { get { return typeof(byte).GetTypeInfo(); } }
        public override bool IsParsable { get { return true; } }
    }
    
    public class DateTimeOffsetPrimitive : PrimitiveCast
    {
        private Type _baseType;
        private TypeInfo _typeInfo;
        public override Type TypeBase { get { return typeof(DateTimeOffset); } }
        public override TypeInfo TypeDetail { get { return typeof(DateTimeOffset).GetTypeInfo(); } }
        public override bool IsParsable { get { return true; } }
    }
    
    /// <summary>
    /// Reports DateTime only; DateTimeOffset values are described by DateTimeOffsetPrimitive.
    /// </summary>
    public class DateTimePrimitive : PrimitiveCast
    {
        private static Type _offsetType;
        private Type _baseType;
        private TypeInfo _typeInfo;
        
        public override Type TypeBase { get { return typeof(DateTime); } }
        public override TypeInfo TypeDetail { get { return typeof(DateTime).GetTypeInfo(); } }
        public override bool IsParsable { get { return true; } }
    }
}
