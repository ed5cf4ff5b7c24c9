using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Serialization;

namespace Enterprise
{
    /// <summary>
    /// PaddedInteger
    /// </summary>
    [DataContract(Name = "PaddedInteger", Namespace = "urn:enterprise")]
    [DataRoot]
    [PrimaryKey(DataValue.FriendlyKey)]
    public sealed partial class PaddedInteger : IComparable<PaddedInteger>, IFormattable
    {
        #region Properties

        private const byte ZeroChar = 48;
        private static readonly PaddedInteger _empty;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [FriendlyKey]
        [DataMember]
        [DataText("value", DataSetType.Content)]
        public string Value { get; private set; }

        /// <summary>
        /// Gets or sets the precision.
        /// </summary>
        /// <value>
        /// The precision.
        /// </value>
        public byte Precision { get; }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public byte Length { get; }
        #endregion

        #region Constructors





        /// <summary>
        /// Initializes a new instance of the <see cref="PaddedInteger"/> class.
        /// </summary>
        public PaddedInteger()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddedInteger"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public PaddedInteger(string value)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddedInteger"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public PaddedInteger(long value)
        {
        } 

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddedInteger"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public PaddedInteger(ulong value)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddedInteger"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public PaddedInteger(byte[] value)
        {

        }

        /// <summary>
        /// Initializes the <see cref="PaddedInteger"/> class.
        /// </summary>
        static PaddedInteger()
        {
        }
        #endregion

        #region Fields

        private byte _precision;
        private byte[] _value;
        private byte _length;
        #endregion

        #region Methods
        private void ParseInternal(string value)
        {
        }
        #endregion

        #region Fields

        private static Type _baseType;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the empty.
        /// </summary>
        /// <value>
        /// The empty.
        /// </value>
        public static PaddedInteger Empty { get; }
        #endregion
    }
}
