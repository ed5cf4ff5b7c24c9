// Stand-in: the missing members of Enterprise.Enum<T> (assignment from numbers, formatting, parsable string).
using System;
using System.Globalization;

namespace Enterprise
{
	public partial class Enum<T>
	{
		void Assign(object value)
		{
			var number = value is T typed ? typed : (T)System.Enum.ToObject(typeof(T), value is bool flag ? (flag ? 1 : 0) : Convert.ToInt64(value, CultureInfo.InvariantCulture));
			this._value = number;
			this.Id = Convert.ToInt32(number, CultureInfo.InvariantCulture);
			this.Name = number.ToString();
		}

		T Resolve()
		{
			if (this.Name != null && System.Enum.TryParse(this.Name, true, out T named)) return named;
			if (this.Name != null) this._failedName = this.Name;
			return this.Id != null ? (T)System.Enum.ToObject(typeof(T), this.Id.Value) : default(T);
		}

		public string ToString(string format, IFormatProvider formatProvider) => System.Enum.Format(typeof(T), this.Value, string.IsNullOrEmpty(format) ? "G" : format);

		public string ToParsableString(string format) => this.ToString(format, CultureInfo.InvariantCulture);

		public override string ToString() => this.ToString(null, null);

		public static implicit operator T(Enum<T> value) => value == null ? default(T) : value.Value;

		public static implicit operator Enum<T>(T value) => new Enum<T>(value);
	}
}
