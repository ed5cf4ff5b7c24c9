// Stand-in: interface members the Enterprise identifier and property-bag types declare but do not implement.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Enterprise
{
	public partial struct ShardIdentifier
	{
		public string ToParsableString(string format) => this.Value ?? this.FullIdentifier.ToString(format, CultureInfo.InvariantCulture);
		public int CompareTo(ShardIdentifier other) => this.FullIdentifier.CompareTo(other.FullIdentifier);
	}

	public sealed partial class OpenIdentifier
	{
		public string ToParsableString(string format) => this.StringValue ?? Convert.ToString(this.Value, CultureInfo.InvariantCulture);
		public int CompareTo(OpenIdentifier other) => string.CompareOrdinal(this.ToParsableString(null), other?.ToParsableString(null));
	}

	public sealed partial class PaddedInteger
	{
		public int CompareTo(PaddedInteger other)
			=> other == null ? 1 : (this.Value ?? "").Length != (other.Value ?? "").Length ? (this.Value ?? "").Length.CompareTo((other.Value ?? "").Length) : string.CompareOrdinal(this.Value, other.Value);
		public string ToString(string format, IFormatProvider formatProvider) => this.Value;
	}
}

namespace Enterprise.Collections
{
	public interface IPropertyBag : IPropertyBag<object> { }

	public partial class PropertyBag<TObject>
	{
		public TValue Get<TValue>(string key) where TValue : TObject => (TValue)this[key];
		public TValue GetOrDefault<TValue>(string key, TValue defaultValue = default) where TValue : TObject => this.TryGet(key, out TValue value) ? value : defaultValue;
		public bool TryGet<TValue>(string key, out TValue value) where TValue : TObject
		{
			var found = this.TryGetValue(key, out var item) && item is TValue;
			value = found ? (TValue)(object)item : default;
			return found;
		}
	}
}
