// Stand-in: documentation lookup by XML documentation ids (T:, M:, P:, F:, E:) in an assembly's doc file, per assembly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Foundation.Serialization;

namespace Foundation.Documentation
{
    [DataObject("sections")]
    public interface IDocumentSectionCollection : IList<IDocumentSection> { }

    public partial class DocumentAttributeCollection
    {
        public object Get(string name) => this.TryGetValue(name, out var value) ? value : null;
    }

    public partial class AssemblyDocumentation
    {
        public IDocumentSectionCollection GetDocumentation(MemberInfo member) => this.Find(Id(member));
        public IDocumentSectionCollection GetEnumDocumentation(Type type, string name) => this.Find("F:" + TypeName(type) + "." + name);

        IDocumentSectionCollection Find(string id)
        {
            _gate.WaitOne();
            try
            {
                if (_mappings == null) this.Load();
                return _mappings.TryGetValue(id, out var sections) ? sections : null;
            }
            finally { _gate.Set(); }
        }

        static string TypeName(Type type) => (type.FullName ?? type.Name).Replace('+', '.');

        static string Id(MemberInfo member)
        {
            if (member is Type type) return "T:" + TypeName(type);
            var name = TypeName(member.DeclaringType) + "." + (member is ConstructorInfo ? "#ctor" : member.Name);
            if (!(member is MethodBase method)) return (member is PropertyInfo ? "P:" : member is EventInfo ? "E:" : "F:") + name;
            var parameters = method.GetParameters();
            return "M:" + name + (method.IsGenericMethod ? "``" + method.GetGenericArguments().Length : "") + (parameters.Length == 0 ? "" : "(" + string.Join(",", parameters.Select(p => ParameterTypeName(p.ParameterType))) + ")");
        }

        static string ParameterTypeName(Type type)
        {
            if (type.IsByRef) return ParameterTypeName(type.GetElementType()) + "@";
            if (type.IsArray) return ParameterTypeName(type.GetElementType()) + (type.GetArrayRank() == 1 ? "[]" : "[" + string.Join(",", Enumerable.Repeat("0:", type.GetArrayRank())) + "]");
            if (type.IsGenericParameter) return (type.DeclaringMethod != null ? "``" : "`") + type.GenericParameterPosition;
            if (!type.IsGenericType) return TypeName(type);
            var arguments = type.GetGenericArguments();
            var definition = type.GetGenericTypeDefinition();
            var parts = (definition.FullName ?? definition.Name).Split('+');
            var index = 0;
            for (var i = 0; i < parts.Length; i++)
            {
                var tick = parts[i].IndexOf('`');
                if (tick < 0) continue;
                var count = int.Parse(parts[i].Substring(tick + 1));
                parts[i] = parts[i].Substring(0, tick) + "{" + string.Join(",", arguments.Skip(index).Take(count).Select(ParameterTypeName)) + "}";
                index += count;
            }
            return string.Join(".", parts);
        }

        // A section per element: its name as type, its text with collapsed white space, its attributes and child elements.
        static DocumentSection Section(XElement element)
        {
            var attributes = new DocumentAttributeCollection();
            foreach (var attribute in element.Attributes()) attributes.Set(attribute.Name.LocalName, attribute.Value);
            return new DocumentSection
            {
                Type = element.Name.LocalName,
                Text = string.Join(" ", element.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)),
                Attributes = attributes,
                Sections = new DocumentSectionCollection(element.Elements().Select(Section))
            };
        }
    }

    public partial class DocumentationProvider
    {
        public IDocumentSectionCollection GetDocumentation(MemberInfo member) => this.For(member.Module.Assembly).GetDocumentation(member);
        public IDocumentSectionCollection GetEnumDocumentation(Type type, string name) => this.For(type.Assembly).GetEnumDocumentation(type, name);

        IDocumentationProvider For(Assembly assembly)
        {
            lock (_syncRoot)
                return _assemblies.TryGetValue(assembly, out var found) ? found : _assemblies[assembly] = new AssemblyDocumentation(assembly, _directory);
        }
    }
}
