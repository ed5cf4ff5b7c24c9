/*
 * Marks a property or field, at most once per member, as a data attribute. The constructors
 * forward name and set to DataSetAttribute, and the other settings are plain named properties.
 */
using System;

namespace Enterprise.Serialization
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class DataAttributeAttribute : DataSetAttribute
	{
		public DataAttributeAttribute() : base() { }
		/// <summary>
		/// Leaving out set gives DataSetType.Content, so [DataAttribute("code")] is the same as
		/// [DataAttribute("code", DataSetType.Content)].
		/// </summary>
		public DataAttributeAttribute(string name, DataSetType set = DataSetType.Content) : base(name, set) { }

		string _format;

		public string Format { get => this._format; set => this._format = value; }

		int _order;

		public int Order { get => this._order; set => this._order = value; }

		bool _isRequired;

		public bool IsRequired { get => this._isRequired; set => this._isRequired = value; }

		DataValue _value;

		public DataValue Value { get => this._value; set => this._value = value; }

		string _targetName;

		public string TargetName { get => this._targetName; set => this._targetName = value; }
	}
}
