// Stand-in: the attributes and the name aggregate the Core enums use (Enterprise.Aggregation, Enterprise.Runtime.Serialization).
using System;
using System.Collections.Generic;

namespace Enterprise.Aggregation
{
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class AggregateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class MaskAttribute : Attribute { }

    public class Aggregate<T> where T : struct
    {
        private readonly Dictionary<string, T> _matches = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

        public static Aggregate<T> Create() => new Aggregate<T>();

        public Aggregate<T> Match(string name, T value)
        {
            _matches[name] = value;
            return this;
        }
    }
}

namespace Enterprise.Runtime.Serialization
{
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class EnumerationAttribute : Attribute
    {
        public string Default { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumerationValueAttribute : Attribute
    {
        public EnumerationValueAttribute(string value) { this.Value = value; }
        public string Value { get; }
    }
}
