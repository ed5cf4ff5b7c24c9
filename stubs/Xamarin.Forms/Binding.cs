// Stand-in for Xamarin.Forms written for this project: bindings between bindable properties and source objects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Xamarin.Forms
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
    }

    public sealed class Binding : BindingBase
    {
        public const string SelfPath = ".";
        public Binding() { }
        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null, object source = null)
        {
            Path = path; Mode = mode; Converter = converter; ConverterParameter = converterParameter; StringFormat = stringFormat; Source = source;
        }
        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }
        public string UpdateSourceEventName { get; set; }

        public static Binding Create<TSource>(Expression<Func<TSource, object>> propertyGetter, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, object converterParameter = null, string stringFormat = null)
        {
            var parts = new List<string>();
            Expression e = propertyGetter.Body;
            if (e is UnaryExpression u) e = u.Operand;
            while (e is MemberExpression m) { parts.Insert(0, m.Member.Name); e = m.Expression; }
            return new Binding(string.Join(".", parts), mode, converter, converterParameter, stringFormat);
        }
    }

    // One binding between a target property and the objects along its source path.
    sealed class BindingExpression
    {
        readonly BindableObject target;
        readonly BindableProperty property;
        readonly List<INotifyPropertyChanged> watched = new List<INotifyPropertyChanged>();
        object context;
        bool applied, updating;

        public BindingExpression(BindableObject target, BindableProperty property, BindingBase binding)
        {
            this.target = target; this.property = property; Binding = binding;
            Mode = binding.Mode == BindingMode.Default ? property.DefaultBindingMode : binding.Mode;
        }

        public BindingBase Binding { get; }
        public BindingMode Mode { get; }
        Binding B => Binding as Binding;

        string[] Parts()
        {
            var path = (B?.Path ?? "").Trim();
            if (path == "" || path == Xamarin.Forms.Binding.SelfPath) return new string[0];
            var list = new List<string>();
            foreach (var p in path.Split('.'))
            {
                var part = p.Trim();
                int i = part.IndexOf('[');
                if (i > 0) { list.Add(part.Substring(0, i)); part = part.Substring(i); }
                list.Add(part);
            }
            return list.ToArray();
        }

        public void Apply(object newContext)
        {
            if (applied && Mode == BindingMode.OneTime && ReferenceEquals(newContext, context)) return;
            Unapply();
            context = newContext;
            applied = true;
            var source = B?.Source ?? context;
            if (Mode == BindingMode.OneWayToSource) { Watch(source); UpdateSource(); return; }
            Refresh();
        }

        public void Unapply()
        {
            foreach (var n in watched) n.PropertyChanged -= OnSourceChanged;
            watched.Clear();
            applied = false;
        }

        void Watch(object source)
        {
            var parts = Parts();
            var obj = source;
            for (int i = 0; i < parts.Length && obj != null; i++)
            {
                if (obj is INotifyPropertyChanged n && Mode != BindingMode.OneTime) { n.PropertyChanged += OnSourceChanged; watched.Add(n); }
                obj = GetPart(obj, parts[i], out _);
            }
        }

        void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!applied || updating) return;
            var parts = Parts();
            int index = watched.IndexOf(sender as INotifyPropertyChanged);
            if (index >= 0 && !string.IsNullOrEmpty(e.PropertyName) && index < parts.Length)
            {
                var part = parts[index];
                var name = part.StartsWith("[") ? "Item" : part;
                if (e.PropertyName != name && e.PropertyName != "Item[]" && e.PropertyName != name + "[]") return;
            }
            if (Mode == BindingMode.OneWayToSource) return;
            Device.RunOnMainThreadOrPost(Refresh);
        }

        void Refresh()
        {
            if (!applied) return;
            foreach (var n in watched) n.PropertyChanged -= OnSourceChanged;
            watched.Clear();
            var source = B?.Source ?? context;
            Watch(source);
            object value = source;
            bool found = true;
            foreach (var part in Parts())
            {
                if (value == null) { found = false; break; }
                value = GetPart(value, part, out var ok);
                if (!ok) { found = false; break; }
            }
            if (!found) value = Binding.FallbackValue ?? property.DefaultValue;
            else
            {
                if (B?.Converter != null) value = B.Converter.Convert(value, property.ReturnType, B.ConverterParameter, CultureInfo.CurrentUICulture);
                if (value == null && Binding.TargetNullValue != null) value = Binding.TargetNullValue;
                if (Binding.StringFormat != null && value != BindableProperty.UnsetValue)
                    value = string.Format(CultureInfo.CurrentUICulture, Binding.StringFormat, value);
            }
            updating = true;
            try { target.SetValueCore(property, value, true); }
            finally { updating = false; }
        }

        public void UpdateSource()
        {
            if (!applied || updating || (Mode != BindingMode.TwoWay && Mode != BindingMode.OneWayToSource)) return;
            var parts = Parts();
            if (parts.Length == 0) return;
            object obj = B?.Source ?? context;
            for (int i = 0; i < parts.Length - 1 && obj != null; i++) obj = GetPart(obj, parts[i], out _);
            if (obj == null) return;
            var value = target.GetValue(property);
            var last = parts[parts.Length - 1];
            var member = FindMember(obj, last, out var index);
            if (member == null || !member.CanWrite) return;
            if (B?.Converter != null) value = B.Converter.ConvertBack(value, member.PropertyType, B.ConverterParameter, CultureInfo.CurrentUICulture);
            if (!TryConvertTo(member.PropertyType, ref value)) return;
            updating = true;
            try { member.SetValue(obj, value, index); }
            finally { updating = false; }
        }

        static bool TryConvertTo(Type type, ref object value)
        {
            if (value == null) return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            if (type.IsInstanceOfType(value)) return true;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (value is string s && s.Length == 0 && t != typeof(string)) { if (t.IsValueType && t != type) { value = null; return true; } return false; }
                if (t.IsEnum) { value = value is string es ? Enum.Parse(t, es) : Enum.ToObject(t, value); return true; }
                value = Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception) { return false; }
        }

        static PropertyInfo FindMember(object obj, string part, out object[] index)
        {
            index = null;
            if (part.StartsWith("["))
            {
                var key = part.Trim('[', ']');
                foreach (var p in obj.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 1))
                {
                    var pt = p.GetIndexParameters()[0].ParameterType;
                    object k = key;
                    if (TryConvertTo(pt, ref k)) { index = new[] { k }; return p; }
                }
                return null;
            }
            return obj.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy)
                ?? obj.GetType().GetInterfaces().Select(i => i.GetProperty(part)).FirstOrDefault(p => p != null);
        }

        static object GetPart(object obj, string part, out bool ok)
        {
            ok = false;
            try
            {
                var member = FindMember(obj, part, out var index);
                if (member != null && member.CanRead) { ok = true; return member.GetValue(obj, index); }
                var field = obj.GetType().GetField(part);
                if (field != null) { ok = true; return field.GetValue(obj); }
            }
            catch (TargetInvocationException) { }
            return null;
        }
    }
}
