// Stand-in: the identifier members the binary serializer and the interfaces of OpenIdentifier/DistributedIdentifier need.
using System;
using System.Numerics;
using Foundation.Serialization;

namespace Foundation.Collections { }

namespace Foundation.Serialization
{
    public interface IParsableString { string ToParsableString(string format); }

    public static class ModelExtensions
    {
        public static bool IsModel(this Type type) => type.IsDefined(typeof(DataObjectAttribute), true);
    }
}

namespace Foundation
{
    public sealed partial class DistributedIdentifier
    {
        public uint Entity => this._node;
        public ushort Object => this._offset;
        public ulong Serial => this._sequence;

        public int CompareTo(DistributedIdentifier other) => other == null ? 1 : (this._node, this._sequence, this._offset).CompareTo((other._node, other._sequence, other._offset));

        public bool Equals(DistributedIdentifier other) => this.CompareTo(other) == 0;

        public override bool Equals(object obj) => this.Equals(obj as DistributedIdentifier);

        public override int GetHashCode() => HashCode.Combine(this._node, this._sequence, this._offset);

        // The 96-bit value written with the identifier's 29-character alphabet.
        public string ToString(string format, IFormatProvider formatProvider)
        {
            this.ToInt96(out var low, out var mid, out var high);
            var value = ((BigInteger)(uint)high << 64) | ((BigInteger)(uint)mid << 32) | (uint)low;
            var text = "";
            do { text = _characters[(int)(value % _characters.Length)] + text; value /= _characters.Length; } while (value > 0);
            return text;
        }

        public override string ToString() => this.ToString(null, null);
    }

    public sealed partial class OpenIdentifier
    {
        public uint Scope => (uint)(this._type ?? IdentifierType.Unknown);
        public long Object => this._value is IConvertible c ? c.ToInt64(System.Globalization.CultureInfo.InvariantCulture) : 0;

        public string ToParsableString(string format) => this._parseFrom ?? Convert.ToString(this._value, System.Globalization.CultureInfo.InvariantCulture);

        public int CompareTo(OpenIdentifier other) => other == null ? 1 : String.CompareOrdinal(this.ToParsableString(null), other.ToParsableString(null));

        public bool Equals(OpenIdentifier other) => other != null && object.Equals(this._value, other._value);

        public override bool Equals(object obj) => this.Equals(obj as OpenIdentifier);

        public override int GetHashCode() => this._value?.GetHashCode() ?? 0;
    }
}
