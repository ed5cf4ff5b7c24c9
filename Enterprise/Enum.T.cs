using Enterprise.Serialization;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;

namespace Enterprise
{
    /// <summary>
    /// Enum
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [DataContract(Namespace = "urn:enterprise")]
    [PrimaryKey(DataValue.ParsableString)]
    public partial class Enum<T> : IFormattable, IParsableString where T : struct
    {
        #region Fields

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        [DataMember(Order = 0)]
        [DataAttribute("id", DataSetType.All)]
        public int? Id { get; private set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember(Order = 1)]
        [DataText("name", DataSetType.All)]
        public string Name { get; private set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public T Value
        { get { return this._value ?? this.Resolve(); }
            set
            {
                this._value = value;
            }
        }
        #endregion

        #region Constructors





        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}"/> class.
        /// </summary>
        public Enum()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(T value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public Enum(bool value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(char value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(sbyte value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(byte value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(ushort value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(short value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(uint value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(int value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(ulong value)
        {
            this.Assign(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Enum{T}" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Enum(long value)
        {
            this.Assign(value);
        }
        #endregion

        #region Fields

        private T? _value;
        private string _failedName;
        #endregion
    }
}
