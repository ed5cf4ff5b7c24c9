/*
 * Holds per-type serialization settings as plain values: a name and namespace, the names of
 * members used for type, items, value, array and dictionary data, fallback types, an access mode,
 * depth and size limits, a primitive type, null and default-value emission choices and a string
 * comparison. Each property only reads or writes its backing field, with no checks, so any value a
 * caller assigns, including null or a negative number, is stored unchanged. It may be placed once
 * on a class, interface or struct, and because Inherited is false, reflection on a derived type
 * does not return the instance placed on its base.
 */
using System;

namespace Foundation.Serialization
{
    /// <summary>
    /// Indicates that the marked object and all derives use the
    /// <see href="DataObjectAttribute"/> notations object serialization.
    /// </summary>
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct,
        AllowMultiple = false, Inherited = false)]
    public sealed partial class DataObjectAttribute : Attribute
    {
        #region Fields
        /// <summary>
        /// Set only by the one-argument constructor or the Name property; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private String name;
        private String namespaceName;
        private String typeField;

        private String itemsField;
        private String valueMember;
        private String arrayMember;
        private String dictionaryMember;

        private Type defaultType;
        private Type defaultCollection;
        private Type defaultDictionary;

        /// <summary>
        /// When never assigned, this and the other enum fields hold their enum's zero value.
        /// </summary>
        private DataAccessMode access;

        /// <summary>
        /// Both limits read 0 when never assigned.
        /// </summary>
        private Int32 maximumDepth;
        private Int64 maximumSize;
        private DataPrimitiveType primitiveType;

        private EmitValue emitNull;
        private EmitValue emitDefaultValue;

        /// <summary>
        /// When never assigned, this is StringComparison.CurrentCulture, the zero value of that
        /// enum.
        /// </summary>
        private StringComparison comparison;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="DataObjectAttribute"/> object.
        /// </summary>
        public DataObjectAttribute() : base () { }

        /// <summary>
        /// Initializes an instance of the <see cref="DataObjectAttribute"/> object.
        /// </summary>
        /// <param name="name">The name of the data object.</param>
        public DataObjectAttribute (String name) : base () { this.name = name; }
        #endregion Constructors

        #region Properties

        public String Name { get { return this.name; } set { this.name = value; } }

        public String Namespace { get { return this.namespaceName; } set { this.namespaceName = value; } }

        public String TypeField { get { return this.typeField; } set { this.typeField = value; } }

        public String ItemsField { get { return this.itemsField; } set { this.itemsField = value; } }

        public String ValueMember { get { return this.valueMember; } set { this.valueMember = value; } }

        public String ArrayMember { get { return this.arrayMember; } set { this.arrayMember = value; } }

        public String DictionaryMember { get { return this.dictionaryMember; } set { this.dictionaryMember = value; } }

        /// <summary>
        /// The three fallback types stay null unless assigned.
        /// </summary>
        public Type DefaultType { get { return this.defaultType; } set { this.defaultType = value; } }

        public Type DefaultCollection { get { return this.defaultCollection; } set { this.defaultCollection = value; } }

        public Type DefaultDictionary { get { return this.defaultDictionary; } set { this.defaultDictionary = value; } }

        public DataAccessMode Access { get { return this.access; } set { this.access = value; } }

        public Int32 MaximumDepth { get { return this.maximumDepth; } set { this.maximumDepth = value; } }

        public Int64 MaximumSize { get { return this.maximumSize; } set { this.maximumSize = value; } }
        public DataPrimitiveType PrimitiveType { get { return this.primitiveType; } set { this.primitiveType = value; } }
        public EmitValue EmitNull { get { return this.emitNull; } set { this.emitNull = value; } }
        public EmitValue EmitDefaultValue { get { return this.emitDefaultValue; } set { this.emitDefaultValue = value; } }
        public StringComparison Comparison { get { return this.comparison; } set { this.comparison = value; } }
        #endregion Properties
    }
}
