// Stand-in: PaddedInteger's comparison (by length, then digits, as Enterprise's copy) and conversions through its decimal value; the string-to-UTF-8 helper.
using System;
using System.Globalization;

namespace Foundation.Extensions.Networking { }

namespace Foundation.Extensions.Arrays
{
    public static class ArrayExtensions
    {
        public static byte[] ToUtf8Bytes(this string value) => System.Text.Encoding.UTF8.GetBytes(value);
    }
}

namespace Foundation
{
    public sealed partial class PaddedInteger
    {
        public int CompareTo(PaddedInteger other)
            => other == null ? 1 : (this.Value ?? "").Length != (other.Value ?? "").Length ? (this.Value ?? "").Length.CompareTo((other.Value ?? "").Length) : string.CompareOrdinal(this.Value, other.Value);
        public string ToString(string format, IFormatProvider formatProvider) => this.Value;

        decimal Number => _value == null ? 0m : decimal.Parse(this.Value, CultureInfo.InvariantCulture);
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => this.Number != 0;
        char IConvertible.ToChar(IFormatProvider provider) => throw new InvalidCastException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new InvalidCastException();
        byte IConvertible.ToByte(IFormatProvider provider) => Convert.ToByte(this.Number);
        sbyte IConvertible.ToSByte(IFormatProvider provider) => Convert.ToSByte(this.Number);
        short IConvertible.ToInt16(IFormatProvider provider) => Convert.ToInt16(this.Number);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => Convert.ToUInt16(this.Number);
        int IConvertible.ToInt32(IFormatProvider provider) => Convert.ToInt32(this.Number);
        uint IConvertible.ToUInt32(IFormatProvider provider) => Convert.ToUInt32(this.Number);
        long IConvertible.ToInt64(IFormatProvider provider) => Convert.ToInt64(this.Number);
        ulong IConvertible.ToUInt64(IFormatProvider provider) => Convert.ToUInt64(this.Number);
        float IConvertible.ToSingle(IFormatProvider provider) => Convert.ToSingle(this.Number);
        double IConvertible.ToDouble(IFormatProvider provider) => Convert.ToDouble(this.Number);
        decimal IConvertible.ToDecimal(IFormatProvider provider) => this.Number;
        string IConvertible.ToString(IFormatProvider provider) => this.Value;
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
            => conversionType == typeof(string) ? this.Value : conversionType == _baseType ? _value : Convert.ChangeType(this.Number, conversionType, provider);
    }
}
