// Stand-in for Xamarin.Forms written for this project: the XAML attributes and markup-extension contracts.
using System;

namespace Xamarin.Forms.Xaml
{
    [Flags] public enum XamlCompilationOptions { Skip = 1, Compile = 2 }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions) { XamlCompilationOptions = xamlCompilationOptions; }
        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class XamlFilePathAttribute : Attribute
    {
        public XamlFilePathAttribute(string filePath = "") { FilePath = filePath; }
        public string FilePath { get; }
    }

    public interface IMarkupExtension { object ProvideValue(IServiceProvider serviceProvider); }
    public interface IMarkupExtension<out T> : IMarkupExtension { new T ProvideValue(IServiceProvider serviceProvider); }
    public interface IProvideValueTarget { object TargetObject { get; } object TargetProperty { get; } }
    public interface IRootObjectProvider { object RootObject { get; } }
}

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public abstract class TypeConverter
    {
        public virtual bool CanConvertFrom(Type sourceType) => sourceType == typeof(string);
        public virtual object ConvertFromInvariantString(string value) => throw new NotImplementedException();
        public virtual string ConvertToInvariantString(object value) => value?.ToString();
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class TypeConverterAttribute : Attribute
    {
        public TypeConverterAttribute(Type type) { ConverterTypeName = type.AssemblyQualifiedName; }
        public TypeConverterAttribute(string typeName) { ConverterTypeName = typeName; }
        public string ConverterTypeName { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, Inherited = false)]
    public sealed class TypeConverterTargetAttribute : Attribute { }
}
