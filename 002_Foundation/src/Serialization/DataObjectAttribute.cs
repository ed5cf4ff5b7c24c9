using System;

namespace Foundation.Serialization
{
    /// <summary>
    /// Indicates that the marked object and all derives use the
    /// <see href="DataObjectAttribute"/> notations object serialization.
    /// </summary>
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct,
        AllowMultiple = false, Inherited = false)]
    public sealed class DataObjectAttribute : Attribute
    {
        #region Fields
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

        private DataAccessMode access;

        private Int32 maximumDepth;
        private Int64 maximumSize;
        private DataPrimitiveType primitiveType;

        private EmitValue emitNull;
        private EmitValue emitDefaultValue;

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

        public String Name { set { this.name = value; } }

        public String Namespace { set { this.namespaceName = value; } }

        public String TypeField { set { this.typeField = value; } }

        public String ItemsField { set { this.itemsField = value; } }

        public String ValueMember { set { this.valueMember = value; } }

        public String ArrayMember { set { this.arrayMember = value; } }

        public String DictionaryMember { set { this.dictionaryMember = value; } }

        public Type DefaultType { set { this.defaultType = value; } }

        public Type DefaultCollection { set { this.defaultCollection = value; } }

        public Type DefaultDictionary { set { this.defaultDictionary = value; } }

        public DataAccessMode Access { set { this.access = value; } }

        public Int32 MaximumDepth { set { this.maximumDepth = value; } }

        public Int64 MaximumSize { set { this.maximumSize = value; } }
        public DataPrimitiveType PrimitiveType { set { this.primitiveType = value; } }
        public EmitValue EmitNull { set { this.emitNull = value; } }
        public EmitValue EmitDefaultValue { set { this.emitDefaultValue = value; } }
        public StringComparison Comparison { set { this.comparison = value; } }
        #endregion Properties
    }
}
