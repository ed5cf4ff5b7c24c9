// Stand-in for Xamarin.Forms written for this project: the element tree, name scopes, resources lookup.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        object FindByName(string name);
        void RegisterName(string name, object scopedElement);
        void UnregisterName(string name);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), null);
        readonly Dictionary<string, object> names = new Dictionary<string, object>();
        public object FindByName(string name) => names.TryGetValue(name, out var o) ? o : null;
        public void RegisterName(string name, object scopedElement)
        {
            if (names.ContainsKey(name)) throw new ArgumentException($"An element with the name \"{name}\" already exists in this NameScope");
            names[name] = scopedElement;
        }
        public void UnregisterName(string name) => names.Remove(name);
        public static INameScope GetNameScope(BindableObject bindable) => (INameScope)bindable.GetValue(NameScopeProperty);
        public static void SetNameScope(BindableObject bindable, INameScope value) => bindable.SetValue(NameScopeProperty, value);
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers; public bool Conditional;
        public PreserveAttribute() { }
        public PreserveAttribute(bool allMembers, bool conditional) { AllMembers = allMembers; Conditional = conditional; }
    }
}

namespace Xamarin.Forms
{
    using Xamarin.Forms.Internals;

    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(Element element) { Element = element; }
        public Element Element { get; }
    }

    public abstract class Element : BindableObject
    {
        public static readonly BindableProperty AutomationIdProperty = BindableProperty.Create(nameof(AutomationId), typeof(string), typeof(Element), null);
        public static readonly BindableProperty ClassIdProperty = BindableProperty.Create(nameof(ClassId), typeof(string), typeof(Element), null);

        readonly List<Element> logicalChildren = new List<Element>();
        Element parent;

        public event EventHandler<ElementEventArgs> ChildAdded;
        public event EventHandler<ElementEventArgs> ChildRemoved;
        public event EventHandler<ElementEventArgs> DescendantAdded;
        public event EventHandler<ElementEventArgs> DescendantRemoved;

        public Guid Id { get; } = Guid.NewGuid();
        public string AutomationId { get => (string)GetValue(AutomationIdProperty); set => SetValue(AutomationIdProperty, value); }
        public string ClassId { get => (string)GetValue(ClassIdProperty); set => SetValue(ClassIdProperty, value); }
        public string StyleId { get; set; }
        public IList<Effect> Effects { get; }

        protected Element()
        {
            var effects = new System.Collections.ObjectModel.ObservableCollection<Effect>();
            effects.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null) foreach (Effect f in e.OldItems) f.Detach();
                if (e.NewItems != null) foreach (Effect f in e.NewItems) f.Attach(this);
            };
            Effects = effects;
        }

        /// <summary>The children in the visual tree, in order (what the host walks).</summary>
        public IReadOnlyList<Element> LogicalChildren => logicalChildren;

        public Element Parent
        {
            get => parent;
            set
            {
                if (parent == value) return;
                OnPropertyChanging();
                parent = value;
                if (value != null) SetInheritedBindingContext(this, value.BindingContext);
                else if (value == null && InheritedContext) SetInheritedBindingContext(this, null);
                OnParentSet();
                OnPropertyChanged();
            }
        }

        public VisualElement ParentView
        {
            get { var p = Parent; while (p != null && !(p is VisualElement)) p = p.Parent; return (VisualElement)p; }
        }

        internal override object ParentBindingContext => Parent?.BindingContext;

        protected virtual void OnParentSet() => ApplyDynamicResources();

        internal void AddLogicalChild(Element child, int index = -1)
        {
            if (child == null) return;
            if (index < 0 || index > logicalChildren.Count) logicalChildren.Add(child); else logicalChildren.Insert(index, child);
            child.Parent = this;
            OnChildAdded(child);
        }

        internal void RemoveLogicalChild(Element child)
        {
            int index = logicalChildren.IndexOf(child);
            if (index < 0) return;
            logicalChildren.RemoveAt(index);
            if (child.Parent == this) child.Parent = null;
            OnChildRemoved(child, index);
        }

        internal void ClearLogicalChildren()
        {
            foreach (var c in logicalChildren.ToList()) RemoveLogicalChild(c);
        }

        protected virtual void OnChildAdded(Element child)
        {
            ChildAdded?.Invoke(this, new ElementEventArgs(child));
            for (var e = this; e != null; e = e.Parent) e.DescendantAdded?.Invoke(this, new ElementEventArgs(child));
        }

        protected virtual void OnChildRemoved(Element child, int oldLogicalIndex)
        {
            ChildRemoved?.Invoke(this, new ElementEventArgs(child));
            for (var e = this; e != null; e = e.Parent) e.DescendantRemoved?.Invoke(this, new ElementEventArgs(child));
        }

        protected override void OnBindingContextChanged()
        {
            foreach (var c in logicalChildren.ToList()) SetInheritedBindingContext(c, BindingContext);
            base.OnBindingContextChanged();
        }

        public IEnumerable<Element> Descendants()
        {
            foreach (var c in logicalChildren.ToList())
            {
                yield return c;
                foreach (var d in c.Descendants()) yield return d;
            }
        }

        public object FindByName(string name)
        {
            for (Element e = this; e != null; e = e.Parent)
            {
                var scope = NameScope.GetNameScope(e);
                if (scope != null) return scope.FindByName(name);
            }
            return null;
        }

        internal INameScope EnsureNameScope()
        {
            var scope = NameScope.GetNameScope(this);
            if (scope == null) NameScope.SetNameScope(this, scope = new NameScope());
            return scope;
        }

        internal bool TryGetResource(string key, out object value)
        {
            for (Element e = this; e != null; e = e.Parent)
            {
                var res = e is VisualElement v ? v.ResourcesOrNull : e is Application a ? a.ResourcesOrNull : null;
                if (res != null && res.TryGetValue(key, out value)) return true;
            }
            var app = Application.Current;
            if (app?.ResourcesOrNull != null && app.ResourcesOrNull.TryGetValue(key, out value)) return true;
            value = null;
            return false;
        }

        public void SetDynamicResource(BindableProperty property, string key)
        {
            SetDynamicResourceKey(property, key);
            if (TryGetResource(key, out var v)) SetValueCore(property, v, true);
        }

        internal void ApplyDynamicResources()
        {
            foreach (var kv in DynamicResources().ToList())
                if (TryGetResource(kv.Value, out var v)) SetValueCore(kv.Key, v, true);
        }
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name) => element.FindByName(name) is T t ? t : default(T);
    }

    public static class ElementExtensions
    {
        /// <summary>Visible descendants first-to-last (what a user sees), for the host.</summary>
        public static IEnumerable<Element> VisibleDescendants(this Element element)
        {
            foreach (var c in element.LogicalChildren.ToList())
            {
                if (c is VisualElement v && !v.IsVisible) continue;
                yield return c;
                foreach (var d in c.VisibleDescendants()) yield return d;
            }
        }
    }
}
