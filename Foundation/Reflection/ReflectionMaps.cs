// Stand-in: the reflection helpers the serialization maps and dependency types call (type/property handlers over System.Reflection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Foundation.Reflection
{
    public static partial class Reflector
    {
        static readonly Dictionary<Type, DynamicType> _types = new Dictionary<Type, DynamicType>();

        public static DynamicType GetDynamicType(this Type type)
        {
            lock (_types)
                return _types.TryGetValue(type, out var found) ? found : _types[type] = new DynamicType(type);
        }

        // Adds a key/value to a dictionary object, converting the value to the given type.
        public static Action<object, object, object, Type> GetAddHandler(this Type type) =>
            (dictionary, key, value, valueType) => ((IDictionary)dictionary)[key] = valueType == null || value == null || valueType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, valueType, System.Globalization.CultureInfo.InvariantCulture);

        public static Action<object, object, object, Type> GetAddKeyValueHandler(this Type type) => type.GetAddHandler();
    }

    public static class ReflectionExtensions
    {
        const BindingFlags _all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static IEnumerable<PropertyInfo> GetPropertiesCallPath(TypeInfo type) => type.GetProperties(_all);

        public static IEnumerable<MethodInfo> GetMethodsCallPath(TypeInfo type) => type.GetMethods(_all);
    }

    public partial class DynamicType
    {
        public Type ObjectType => this.TypeInfo;

        // Returns a parameterless constructor of the type (or of List<T>/Dictionary<K,V> for collection interfaces), NULL if none.
        public NewObjectDelegate CreateObjectHandler()
        {
            var type = this.ImplementationType();
            if (type == null) return null;
            if (type.IsValueType) return () => Activator.CreateInstance(type);
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor == null ? null : () => ctor.Invoke(null);
        }

        public object CreateInstance(out Type implementationType)
        {
            implementationType = this.ImplementationType();
            return this.CreateObjectHandler()?.Invoke();
        }

        public void AddItem(object collection, object item) => ((IList)collection).Add(item);

        Type ImplementationType()
        {
            var type = this.TypeInfo;
            if (type.IsArray) return typeof(List<>).MakeGenericType(type.GetElementType());
            if (type.IsInterface && type.IsGenericType)
            {
                var args = type.GetGenericArguments();
                return args.Length == 2 ? typeof(Dictionary<,>).MakeGenericType(args) : typeof(List<>).MakeGenericType(args[0]);
            }
            return type.IsAbstract || type.IsInterface || type.ContainsGenericParameters ? null : type;
        }
    }

    public partial class DynamicProperty
    {
        public Type PropertyType => (this.MemberInfo as PropertyInfo)?.PropertyType ?? (this.MemberInfo as FieldInfo)?.FieldType;

        public Type Type => this.PropertyType;

        public GetPropertyFieldDelegate GetHandler()
        {
            if (this.MemberInfo is PropertyInfo p) return p.GetGetMethod(true) == null ? null : p.GetValue;
            var f = (FieldInfo)this.MemberInfo;
            return f.GetValue;
        }

        public SetPropertyFieldDelegate SetHandler()
        {
            if (this.MemberInfo is PropertyInfo p) return p.GetSetMethod(true) == null ? null : p.SetValue;
            var f = (FieldInfo)this.MemberInfo;
            return f.SetValue;
        }
    }
}
