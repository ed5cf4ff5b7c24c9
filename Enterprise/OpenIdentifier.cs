using System;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise
{
    /// <summary>
    /// OpenIdentifier
    /// </summary>
    [DataContract(Name = "OpenIdentifier", Namespace = "urn:enterprise")]
    [DataRoot]
    [PrimaryKey(DataValue.ParsableString)]
    public sealed partial class OpenIdentifier : IParsableString, IComparable<OpenIdentifier>
    {
        #region Properties

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        [DataAttribute("type", DataSetType.Content)]
        public Enum<IdentifierType> Code
        {
            get
            {
                return this._code;
            }

            private set
            {
                this._code = value;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value
        { get { return this._value; }
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// Gets or sets the literal string value.
        /// </summary>
        /// <value>
        /// The literal string value.
        /// </value>
        [DataAttribute("literal", DataSetType.Content)]
        public string LiteralStringValue { get; private set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember(Name = "Value")]
        [DataText("value", DataSetType.Content)]
        public string StringValue { get; set; }
        #endregion

        #region Constructors





        /// <summary>
        /// Initializes a new instance of the <see cref="OpenIdentifier"/> class.
        /// </summary>
        public OpenIdentifier()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenIdentifier"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public OpenIdentifier(object value)
        {
        }

        /// <summary>
        /// Initializes the <see cref="OpenIdentifier"/> class.
        /// </summary>
        static OpenIdentifier()
        {
        }
        #endregion

        #region Fields

        // backing
        private static Type[] _allowed;
        private Enum<IdentifierType> _code;
        private object _value;
        private string _parseFrom;
        #endregion

        #region Methods

        // in-backed deserializer
        private void DeserializeInternal(byte[] bytes)
        {
        }

        // in-backed parser
        private void ParseInternal(string value)
        {
        }
        #endregion
    }
}
