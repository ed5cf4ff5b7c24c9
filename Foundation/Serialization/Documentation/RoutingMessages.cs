// Message documentation contracts (written from MessageDefinition, PropertyDefinition, EnumDefinition, MessageDefinitionReference and their collections) and the description of a message from its serialization map.
using Foundation.Documentation;
using Foundation.Packaging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Foundation.Serialization.Documentation
{
    public enum CollectionFormat { List, Dictionary }

    public interface IMessageDefinitionReference
    {
        string Namespace { get; }
        string Name { get; }
        bool? Nullable { get; }
        bool? IsEnum { get; }
        CollectionFormat? CollectionFormat { get; }
        IMessageDefinitionReference CollectionDefinition { get; }
    }

    public interface IMessageDefinition
    {
        string Namespace { get; }
        string Name { get; }
        string Version { get; }
        string Title { get; }
        string Description { get; }
        IDocumentSectionCollection Documentation { get; }
        IPropertyDefinitionCollection Properties { get; }
        IEnumDefinitionCollection EnumValues { get; }
        CollectionFormat? CollectionFormat { get; }
        IMessageDefinitionReference CollectionDefinition { get; }
    }

    public interface IPropertyDefinition
    {
        string Name { get; }
        IMessageDefinitionReference Definition { get; }
        bool Patchable { get; }
        string Title { get; }
        string Description { get; }
        object ExampleValue { get; }
        IDocumentSectionCollection Documentation { get; }
    }

    public interface IEnumDefinition
    {
        string Name { get; }
        object Value { get; }
        string Title { get; }
        string Description { get; }
        IDocumentSectionCollection Documentation { get; }
    }

    public interface IMessageDefinitionReferenceCollection : IList<IMessageDefinitionReference> { }
    public interface IMessageDefinitionCollection : IList<IMessageDefinition> { }
    public interface IPropertyDefinitionCollection : IList<IPropertyDefinition> { }
    public interface IEnumDefinitionCollection : IList<IEnumDefinition> { }

    public interface IMessageDocumentationService
    {
        IPackageLoadContext Packages { get; }
        ISerializationTypeResolver Serialization { get; }
        IDocumentationProvider Documentation { get; }
    }

    public partial class MessageDocumentationService
    {
        private ISerializationTypeResolver Maps => Serialization ?? SerializationTypeResolver.Default;

        private static (Type item, CollectionFormat? format) ItemOf(Type type)
        {
            if (type == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(type)) return (null, null);
            if (type.IsArray) return (type.GetElementType(), CollectionFormat.List);
            var dictionary = type.GetInterfaces().Append(type).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>));
            if (dictionary != null) return (dictionary.GetGenericArguments()[1], CollectionFormat.Dictionary);
            var list = type.GetInterfaces().Append(type).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return (list?.GetGenericArguments()[0] ?? typeof(object), CollectionFormat.List);
        }

        // a reference names a message by the namespace and name its serialization map gives it
        public IMessageDefinitionReference Reference(Type type)
        {
            var inner = System.Nullable.GetUnderlyingType(type) ?? type;
            var (item, format) = ItemOf(inner);
            var map = item == null ? Maps.Map(inner) : null;
            return new MessageDefinitionReference
            {
                Namespace = map?.Namespace ?? inner.Namespace,
                Name = map?.Name ?? inner.Name,
                Nullable = inner != type || !type.IsValueType,
                IsEnum = inner.IsEnum,
                CollectionFormat = format,
                CollectionDefinition = item == null ? null : Reference(item),
            };
        }

        public IMessageDefinition Describe(Type type)
        {
            var reference = Reference(type);
            var (item, _) = ItemOf(type);
            var definition = new MessageDefinition { Namespace = reference.Namespace, Name = reference.Name, CollectionFormat = reference.CollectionFormat, CollectionDefinition = reference.CollectionDefinition };
            if (type.IsEnum)
                definition.EnumValues = new EnumDefinitionCollection(Enum.GetNames(type).Select(n => (IEnumDefinition)new EnumDefinition { Name = n, Value = Convert.ChangeType(Enum.Parse(type, n), Enum.GetUnderlyingType(type)) }));
            else if (item == null && Maps.Map(type)?.Properties is IPropertyMapCollection properties)
                definition.Properties = new PropertyDefinitionCollection(properties.Select(p => (IPropertyDefinition)new PropertyDefinition { Name = p.Name, Definition = Reference(p.PropertyAccess?.PropertyType ?? p.Map.Type) }));
            return definition;
        }
    }
}
