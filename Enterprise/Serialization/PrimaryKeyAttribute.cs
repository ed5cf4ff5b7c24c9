using System;

namespace Enterprise.Serialization
{
	/// <summary>
	/// Class PrimaryKeyAttribute.
	/// Implements the <see cref="System.Attribute" />
	/// Implements the <see cref="Enterprise.Serialization.IDataKeyReference" />
	/// </summary>
	///  <seealso cref="System.Attribute" />
	/// <seealso cref="Enterprise.Serialization.IDataKeyReference" />
	[AttributeUsage( AttributeTargets.Struct | AttributeTargets.Class, AllowMultiple = false )]
	public class PrimaryKeyAttribute : Attribute, IDataKeyReference
	{
		private DataValue _value;
		private string _targetName;
		private string _format;

		/// <summary>
		/// Initializes a new instance of the <see cref="PrimaryKeyAttribute"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public PrimaryKeyAttribute( DataValue value )
		{
			Value = value;
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <value>The value.</value>
		public DataValue Value { get { return _value; } set { _value = value; } }
		/// <summary>
		/// Sets the name of the target.
		/// </summary>
		/// <value>The name of the target.</value>
		public string TargetName { get { return _targetName; } set { _targetName = value; } }
		/// <summary>
		/// Sets the format.
		/// </summary>
		/// <value>The format.</value>
		public string Format { get { return _format; } set { _format = value; } }
	}
}
