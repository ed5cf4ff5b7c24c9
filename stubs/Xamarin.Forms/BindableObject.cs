// Stand-in for Xamarin.Forms written for this project: bindable objects and properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource, OneTime }

    public sealed class BindableProperty
    {
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
        public delegate object CoerceValueDelegate(BindableObject bindable, object value);
        public delegate object CreateDefaultValueDelegate(BindableObject bindable);
        public delegate void BindingPropertyChangedDelegate<in TPropertyType>(BindableObject bindable, TPropertyType oldValue, TPropertyType newValue);
        public delegate void BindingPropertyChangingDelegate<in TPropertyType>(BindableObject bindable, TPropertyType oldValue, TPropertyType newValue);
        public delegate bool ValidateValueDelegate<in TPropertyType>(BindableObject bindable, TPropertyType value);
        public delegate TPropertyType CoerceValueDelegate<TPropertyType>(BindableObject bindable, TPropertyType value);
        public delegate TPropertyType CreateDefaultValueDelegate<in TDeclarer, out TPropertyType>(TDeclarer bindable);

        public static readonly object UnsetValue = new object();

        BindableProperty(string propertyName, Type returnType, Type declaringType, object defaultValue, BindingMode defaultBindingMode,
            ValidateValueDelegate validateValue, BindingPropertyChangedDelegate propertyChanged, BindingPropertyChangingDelegate propertyChanging,
            CoerceValueDelegate coerceValue, CreateDefaultValueDelegate defaultValueCreator, bool isReadOnly, bool attached)
        {
            PropertyName = propertyName ?? throw new ArgumentNullException(nameof(propertyName));
            ReturnType = returnType ?? throw new ArgumentNullException(nameof(returnType));
            DeclaringType = declaringType;
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
                defaultValue = Activator.CreateInstance(returnType);
            DefaultValue = defaultValue;
            DefaultBindingMode = defaultBindingMode == BindingMode.Default ? BindingMode.OneWay : defaultBindingMode;
            ValidateValue = validateValue; PropertyChanged = propertyChanged; PropertyChanging = propertyChanging;
            CoerceValue = coerceValue; DefaultValueCreator = defaultValueCreator; IsReadOnly = isReadOnly; IsAttached = attached;
        }

        public string PropertyName { get; }
        public Type ReturnType { get; }
        public Type DeclaringType { get; }
        public object DefaultValue { get; }
        public BindingMode DefaultBindingMode { get; }
        public bool IsReadOnly { get; }
        internal bool IsAttached { get; }
        internal ValidateValueDelegate ValidateValue { get; }
        internal BindingPropertyChangedDelegate PropertyChanged { get; }
        internal BindingPropertyChangingDelegate PropertyChanging { get; }
        internal CoerceValueDelegate CoerceValue { get; }
        internal CreateDefaultValueDelegate DefaultValueCreator { get; }

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null, BindingPropertyChangedDelegate propertyChanged = null,
            BindingPropertyChangingDelegate propertyChanging = null, CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
            => new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator, false, false);

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null, BindingPropertyChangedDelegate propertyChanged = null,
            BindingPropertyChangingDelegate propertyChanging = null, CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
            => new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator, false, true);

        public static BindablePropertyKey CreateReadOnly(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWayToSource, ValidateValueDelegate validateValue = null, BindingPropertyChangedDelegate propertyChanged = null,
            BindingPropertyChangingDelegate propertyChanging = null, CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
            => new BindablePropertyKey(new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator, true, false));

        public static BindablePropertyKey CreateAttachedReadOnly(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWayToSource, ValidateValueDelegate validateValue = null, BindingPropertyChangedDelegate propertyChanged = null,
            BindingPropertyChangingDelegate propertyChanging = null, CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
            => new BindablePropertyKey(new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator, true, true));

        [Obsolete]
        public static BindableProperty Create<TDeclarer, TPropertyType>(Expression<Func<TDeclarer, TPropertyType>> getter, TPropertyType defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate<TPropertyType> validateValue = null,
            BindingPropertyChangedDelegate<TPropertyType> propertyChanged = null, BindingPropertyChangingDelegate<TPropertyType> propertyChanging = null,
            CoerceValueDelegate<TPropertyType> coerceValue = null, CreateDefaultValueDelegate<TDeclarer, TPropertyType> defaultValueCreator = null) where TDeclarer : BindableObject
        {
            var name = ((MemberExpression)getter.Body).Member.Name;
            return new BindableProperty(name, typeof(TPropertyType), typeof(TDeclarer), defaultValue, defaultBindingMode,
                validateValue == null ? null : (b, v) => validateValue(b, (TPropertyType)v),
                propertyChanged == null ? null : (b, o, n) => propertyChanged(b, (TPropertyType)o, (TPropertyType)n),
                propertyChanging == null ? null : (b, o, n) => propertyChanging(b, (TPropertyType)o, (TPropertyType)n),
                coerceValue == null ? null : (b, v) => coerceValue(b, (TPropertyType)v),
                defaultValueCreator == null ? null : b => defaultValueCreator((TDeclarer)b), false, false);
        }

        internal bool TryConvert(ref object value)
        {
            if (value == null) return !ReturnType.IsValueType || Nullable.GetUnderlyingType(ReturnType) != null;
            if (ReturnType.IsInstanceOfType(value)) return true;
            var target = Nullable.GetUnderlyingType(ReturnType) ?? ReturnType;
            var v = value;
            try
            {
                var implicitOp = target.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .Concat(value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
                    .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == target && m.GetParameters()[0].ParameterType.IsInstanceOfType(v));
                if (implicitOp != null) { value = implicitOp.Invoke(null, new[] { value }); return true; }
                if (target.IsEnum) { value = value is string s ? Enum.Parse(target, s) : Enum.ToObject(target, value); return true; }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target)) { value = Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture); return true; }
                if (target == typeof(string)) { value = value.ToString(); return true; }
            }
            catch (Exception) { }
            return false;
        }

        public override string ToString() => PropertyName;
    }

    public sealed class BindablePropertyKey
    {
        internal BindablePropertyKey(BindableProperty property) { BindableProperty = property; }
        public BindableProperty BindableProperty { get; }
    }

    public abstract partial class BindableObject : INotifyPropertyChanged
    {
        sealed class Slot { public object Value; public bool IsSet, FromStyle; public BindingExpression Binding; public string DynamicKey; }

        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create(nameof(BindingContext), typeof(object), typeof(BindableObject), null,
            propertyChanged: (b, o, n) => b.BindingContextChangedCore());

        readonly Dictionary<BindableProperty, Slot> slots = new Dictionary<BindableProperty, Slot>();
        internal bool InheritedContext;

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get => GetValue(BindingContextProperty);
            set => SetValue(BindingContextProperty, value);
        }

        Slot GetSlot(BindableProperty p, bool create)
        {
            if (!slots.TryGetValue(p, out var s) && create)
            {
                slots[p] = s = new Slot();
                if (p.DefaultValueCreator != null) s.Value = p.DefaultValueCreator(this); else s.Value = p.DefaultValue;
            }
            return s;
        }

        public object GetValue(BindableProperty property)
        {
            if (property == null) throw new ArgumentNullException(nameof(property));
            if (slots.TryGetValue(property, out var s)) return s.Value;
            return property.DefaultValueCreator != null ? GetSlot(property, true).Value : property.DefaultValue;
        }

        public bool IsSet(BindableProperty property) => slots.TryGetValue(property, out var s) && s.IsSet;

        public void SetValue(BindableProperty property, object value)
        {
            if (property == null) throw new ArgumentNullException(nameof(property));
            if (property.IsReadOnly) throw new InvalidOperationException($"The BindableProperty \"{property.PropertyName}\" is readonly.");
            SetValueFromUser(property, value);
        }

        public void SetValue(BindablePropertyKey propertyKey, object value) => SetValueFromUser(propertyKey.BindableProperty, value);

        void SetValueFromUser(BindableProperty property, object value)
        {
            var s = GetSlot(property, false);
            if (s != null && s.Binding != null && (s.Binding.Mode == BindingMode.OneWay || s.Binding.Mode == BindingMode.OneTime)) RemoveBinding(property);
            if (s != null) s.DynamicKey = null;
            if (property == BindingContextProperty) InheritedContext = false;
            SetValueCore(property, value, false);
        }

        internal void SetValueCore(BindableProperty property, object value, bool fromBinding)
        {
            if (value == BindableProperty.UnsetValue) { ClearValue(property); return; }
            if (!property.TryConvert(ref value))
            {
                if (fromBinding) return;
                throw new ArgumentException($"Value of type {value?.GetType()} can not be converted to {property.ReturnType} for {property.PropertyName}.");
            }
            if (property.CoerceValue != null) value = property.CoerceValue(this, value);
            if (property.ValidateValue != null && !property.ValidateValue(this, value))
                throw new ArgumentException($"Value is an invalid value for {property.PropertyName}", nameof(value));
            var s = GetSlot(property, true);
            s.IsSet = true;
            s.FromStyle = false;
            if (!Change(property, s, value)) return;
            if (!fromBinding && s.Binding != null) s.Binding.UpdateSource();
        }

        bool Change(BindableProperty property, Slot s, object value)
        {
            var old = s.Value;
            if (Equals(old, value)) return false;
            property.PropertyChanging?.Invoke(this, old, value);
            OnPropertyChanging(property.PropertyName);
            s.Value = value;
            property.PropertyChanged?.Invoke(this, old, value);
            OnPropertyChanged(property.PropertyName);
            return true;
        }

        // Style values give way to values set on the object itself.
        internal void SetStyleValue(BindableProperty property, object value)
        {
            var s = GetSlot(property, false);
            if (s != null && s.IsSet && !s.FromStyle) return;
            SetValueCore(property, value, false);
            GetSlot(property, true).FromStyle = true;
        }

        internal void ClearStyleValue(BindableProperty property)
        {
            if (slots.TryGetValue(property, out var s) && s.FromStyle) { s.FromStyle = false; ClearValueCore(property); }
        }

        public void ClearValue(BindableProperty property)
        {
            if (property.IsReadOnly) throw new InvalidOperationException($"The BindableProperty \"{property.PropertyName}\" is readonly.");
            ClearValueCore(property);
        }

        public void ClearValue(BindablePropertyKey propertyKey) => ClearValueCore(propertyKey.BindableProperty);

        void ClearValueCore(BindableProperty property)
        {
            if (!slots.TryGetValue(property, out var s) || !s.IsSet) return;
            s.IsSet = false;
            Change(property, s, property.DefaultValueCreator != null ? property.DefaultValueCreator(this) : property.DefaultValue);
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (targetProperty == null) throw new ArgumentNullException(nameof(targetProperty));
            if (binding == null) throw new ArgumentNullException(nameof(binding));
            RemoveBinding(targetProperty);
            var s = GetSlot(targetProperty, true);
            s.Binding = new BindingExpression(this, targetProperty, binding);
            s.Binding.Apply(targetProperty == BindingContextProperty ? ParentBindingContext : BindingContext);
        }

        public void RemoveBinding(BindableProperty property)
        {
            if (slots.TryGetValue(property, out var s) && s.Binding != null) { s.Binding.Unapply(); s.Binding = null; }
        }

        internal BindingBase GetBinding(BindableProperty property) => slots.TryGetValue(property, out var s) ? s.Binding?.Binding : null;

        internal void SetDynamicResourceKey(BindableProperty property, string key) => GetSlot(property, true).DynamicKey = key;

        internal IEnumerable<KeyValuePair<BindableProperty, string>> DynamicResources()
        {
            foreach (var kv in slots) if (kv.Value.DynamicKey != null) yield return new KeyValuePair<BindableProperty, string>(kv.Key, kv.Value.DynamicKey);
        }

        public void ApplyBindings()
        {
            foreach (var kv in new List<KeyValuePair<BindableProperty, Slot>>(slots))
                kv.Value.Binding?.Apply(kv.Key == BindingContextProperty ? ParentBindingContext : BindingContext);
        }

        public void UnapplyBindings()
        {
            foreach (var s in slots.Values) s.Binding?.Unapply();
        }

        void BindingContextChangedCore()
        {
            foreach (var kv in new List<KeyValuePair<BindableProperty, Slot>>(slots))
                if (kv.Key != BindingContextProperty && kv.Value.Binding != null) kv.Value.Binding.Apply(BindingContext);
            OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged() => BindingContextChanged?.Invoke(this, EventArgs.Empty);

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null) => PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));

        internal virtual object ParentBindingContext => null;

        public static void SetInheritedBindingContext(BindableObject bindable, object value)
        {
            if (bindable.slots.TryGetValue(BindingContextProperty, out var s) && s.Binding != null) { s.Binding.Apply(value); return; }
            if (bindable.IsSet(BindingContextProperty) && !bindable.InheritedContext) return;
            bindable.SetValueCore(BindingContextProperty, value, true);
            bindable.InheritedContext = true;
        }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, string stringFormat = null)
            => self.SetBinding(targetProperty, new Binding(path, mode, converter, stringFormat: stringFormat));

        public static void SetBinding<TSource>(this BindableObject self, BindableProperty targetProperty, Expression<Func<TSource, object>> sourceProperty,
            BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null)
            => self.SetBinding(targetProperty, Binding.Create(sourceProperty, mode, converter, stringFormat: stringFormat));
    }
}
