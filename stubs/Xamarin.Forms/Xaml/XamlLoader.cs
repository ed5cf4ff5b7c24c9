// Stand-in for Xamarin.Forms' XAML loader, written for this project: builds a view from its embedded .xaml at run time by reflection.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Xaml
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message, Exception innerException = null) : base(message, innerException) { }
    }

    public static class Extensions
    {
        static readonly ConcurrentDictionary<Assembly, Dictionary<string, string>> sources = new ConcurrentDictionary<Assembly, Dictionary<string, string>>();

        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            var map = sources.GetOrAdd(callingType.Assembly, Scan);
            if (!map.TryGetValue(callingType.FullName, out var xaml))
                throw new XamlParseException($"No embedded .xaml resource with x:Class=\"{callingType.FullName}\" in assembly {callingType.Assembly.GetName().Name}.");
            new XamlReader(view, callingType.Assembly).Load(xaml);
            return view;
        }

        // x:Class of each embedded .xaml → its text.
        static Dictionary<string, string> Scan(Assembly asm)
        {
            var map = new Dictionary<string, string>();
            foreach (var name in asm.GetManifestResourceNames().Where(n => n.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)))
                using (var r = new StreamReader(asm.GetManifestResourceStream(name)))
                {
                    var text = r.ReadToEnd();
                    try
                    {
                        var root = XDocument.Parse(text).Root;
                        var cls = XamlReader.XAttr(root, "Class");
                        if (cls != null) map[cls] = text;
                    }
                    catch (XmlException e) { throw new XamlParseException($"{name}: {e.Message}", e); }
                }
            return map;
        }
    }

    sealed class XamlReader
    {
        const string FormsNs = "http://xamarin.com/schemas/2014/forms";
        const BindingFlags Statics = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly;
        static readonly XNamespace X2009 = "http://schemas.microsoft.com/winfx/2009/xaml", X2006 = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Dictionary<string, Type> XTypes = new Dictionary<string, Type>
        {
            ["String"] = typeof(string), ["Object"] = typeof(object), ["Boolean"] = typeof(bool), ["Byte"] = typeof(byte), ["Int16"] = typeof(short),
            ["Int32"] = typeof(int), ["Int64"] = typeof(long), ["Single"] = typeof(float), ["Double"] = typeof(double), ["Decimal"] = typeof(decimal),
            ["Char"] = typeof(char), ["TimeSpan"] = typeof(TimeSpan), ["DateTime"] = typeof(DateTime), ["Uri"] = typeof(Uri),
        };
        // Content properties of Forms types whose stand-in carries no [ContentProperty].
        static readonly Dictionary<string, string> KnownContent = new Dictionary<string, string>
        {
            ["VisualStateGroup"] = "States", ["VisualState"] = "Setters", ["Trigger"] = "Setters", ["DataTrigger"] = "Setters",
            ["MultiTrigger"] = "Setters", ["EventTrigger"] = "Actions", ["FormattedString"] = "Spans", ["MultiBinding"] = "Bindings",
        };
        static readonly ConcurrentDictionary<string, Type> typeCache = new ConcurrentDictionary<string, Type>();
        static readonly object Skip = new object();

        sealed class Node { public object Obj; public Node Up; public Node(object o, Node up) { Obj = o; Up = up; } }
        sealed class Names { public INameScope Scope; public Names Up; public Names(INameScope s, Names up) { Scope = s; Up = up; } }
        sealed class Ctx { public XElement El; public Node Node; public Names Names; public Ctx(XElement e, Node n, Names s) { El = e; Node = n; Names = s; } }
        sealed class DynamicRes { public string Key; }
        sealed class ForwardRef : Exception { }

        sealed class Services : IServiceProvider, IProvideValueTarget, IRootObjectProvider
        {
            public object TargetObject { get; set; }
            public object TargetProperty { get; set; }
            public object RootObject { get; set; }
            public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;
        }

        readonly object root;
        readonly Assembly asm;
        List<Action> pending = new List<Action>();
        bool final;

        public XamlReader(object root, Assembly asm) { this.root = root; this.asm = asm; }

        public static string XAttr(XElement e, string name) => (string)e.Attribute(X2009 + name) ?? (string)e.Attribute(X2006 + name);
        static bool IsXamlNamespace(string ns) => ns == X2009.NamespaceName || ns == X2006.NamespaceName;
        static bool IsExt(string s) => s.StartsWith("{") && !s.StartsWith("{}");

        public void Load(string xaml)
        {
            var el = XDocument.Parse(xaml, LoadOptions.SetLineInfo).Root;
            var scope = root is Element e ? e.EnsureNameScope() : new NameScope();
            Pass(() => Fill(root, new Ctx(el, new Node(root, null), new Names(scope, null)), null));
        }

        // Runs one build; x:Reference to names not yet created are retried at its end.
        T Pass<T>(Func<T> build)
        {
            var (p, f) = (pending, final);
            pending = new List<Action>(); final = false;
            try
            {
                var r = build();
                final = true;
                foreach (var a in pending) a();
                return r;
            }
            finally { pending = p; final = f; }
        }

        static Exception Error(IXmlLineInfo at, Exception e)
        {
            while (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            if (e is XamlParseException && e.Message.StartsWith("Position")) return e;
            if (e is ForwardRef) e = new XamlParseException("x:Reference to an element not yet created.");
            return new XamlParseException($"Position {at.LineNumber}:{at.LinePosition}. {e.Message}", e);
        }

        // ---- elements ----

        object Create(XElement el, Node up, Names names, Action<object> attach)
        {
            try
            {
                var ns = el.Name.NamespaceName; var local = el.Name.LocalName;
                var c = new Ctx(el, up, names);
                if (IsXamlNamespace(ns) && (local == "Null" || local == "Static" || local == "Reference" || local == "Type"))
                    return Done(Extension(el.Name, new List<object>(), el.Attributes().Where(a => !a.IsNamespaceDeclaration).ToDictionary(a => a.Name.LocalName, a => (object)a.Value), c, null, null), attach);
                if (IsXamlNamespace(ns) && local == "Array")
                {
                    var type = (Type)Convert(AttrValue(el.Attribute("Type").Value, c, null, null), typeof(Type), null, null, null, c);
                    var items = new List<object>();
                    foreach (var k in el.Elements()) Create(k, up, names, items.Add);
                    var arr = Array.CreateInstance(type, items.Count);
                    for (int i = 0; i < items.Count; i++) arr.SetValue(Convert(items[i], type, null, null, null, c), i);
                    return Done(arr, attach);
                }
                var targs = XAttr(el, "TypeArguments");
                var t = ResolveType(ns, local, targs?.Split(',').Select(s => TypeName(s, el)).ToArray());
                var text = el.HasElements ? "" : el.Value.Trim();
                if (typeof(ElementTemplate).IsAssignableFrom(t) && el.Elements().Any(k => !k.Name.LocalName.Contains(".")))
                {
                    var tpl = Template(t, el, up, names);
                    return Fill(tpl, new Ctx(el, new Node(tpl, up), names), attach);
                }
                if ((text.Length > 0 || t == typeof(string)) && (t.IsValueType || t == typeof(string) || ConverterOf(t) != null || t.GetConstructor(Type.EmptyTypes) == null))
                    return Done(Convert(text, t, null, null, null, c), attach);
                var used = new List<string>();
                object obj;
                var args = el.Elements().FirstOrDefault(k => IsXamlNamespace(k.Name.NamespaceName) && k.Name.LocalName == "Arguments");
                if (args != null)
                {
                    var values = new List<object>();
                    foreach (var k in args.Elements()) Create(k, up, names, values.Add);
                    var ctor = t.GetConstructors().FirstOrDefault(m => m.GetParameters().Length == values.Count && m.GetParameters().Select((p, i) => values[i] == null || p.ParameterType.IsInstanceOfType(values[i])).All(b => b))
                        ?? throw new XamlParseException($"No constructor of {t} takes the x:Arguments given.");
                    obj = ctor.Invoke(values.ToArray());
                }
                else if (t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null) obj = Activator.CreateInstance(t);
                else
                {
                    // A constructor whose parameters are all given as attributes (e.g. Style(Type targetType)).
                    var attrs = el.Attributes().Where(a => a.Name.Namespace == XNamespace.None).ToDictionary(a => a.Name.LocalName.ToLowerInvariant());
                    var ctor = t.GetConstructors().FirstOrDefault(m => m.GetParameters().Length > 0 && m.GetParameters().All(p => attrs.ContainsKey(p.Name.ToLowerInvariant())))
                        ?? throw new XamlParseException($"Type {t} has no default constructor.");
                    obj = ctor.Invoke(ctor.GetParameters().Select(p =>
                    {
                        var a = attrs[p.Name.ToLowerInvariant()];
                        used.Add(a.Name.LocalName);
                        return Convert(AttrValue(a.Value, c, null, null), p.ParameterType, null, p.Name, null, c);
                    }).ToArray());
                }
                return Fill(obj, new Ctx(el, new Node(obj, up), names), attach, used);
            }
            catch (Exception e) { throw Error(el, e); }
        }

        static object Done(object value, Action<object> attach) { attach?.Invoke(value); return value; }

        ElementTemplate Template(Type t, XElement el, Node up, Names names)
        {
            var body = el.Elements().First(k => !k.Name.LocalName.Contains("."));
            ElementTemplate template = null;
            Func<object> load = () => Pass(() =>
            {
                var scope = new NameScope();
                var o = Create(body, new Node(template, up), new Names(scope, names), null);
                if (o is BindableObject b) NameScope.SetNameScope(b, scope);
                return o;
            });
            var ctor = t.GetConstructor(new[] { typeof(Func<object>) });
            template = ctor != null ? (ElementTemplate)ctor.Invoke(new object[] { load }) : (ElementTemplate)Activator.CreateInstance(t, true);
            template.LoadTemplate = load;
            return template;
        }

        object Fill(object obj, Ctx c, Action<object> attach, ICollection<string> used = null)
        {
            var el = c.El;
            var name = XAttr(el, "Name");
            // x:Name on a visual state (group) is its Name (Forms' RuntimeNameProperty), not a scope entry: pages repeat them.
            if (obj is VisualState vs) vs.Name = vs.Name ?? name;
            else if (obj is VisualStateGroup vg) vg.Name = vg.Name ?? name;
            else if (name != null)
            {
                c.Names.Scope.RegisterName(name, obj);
                if (obj is Element e && e.StyleId == null) e.StyleId = name;
            }
            var attrs = el.Attributes().Where(a => !a.IsNamespaceDeclaration && !IsXamlNamespace(a.Name.NamespaceName) && used?.Contains(a.Name.LocalName) != true
                && (a.Name.Namespace == XNamespace.None || a.Name.LocalName.Contains("."))).ToList();
            // Elements join their parent before their properties are set, so implicit styles and resources are found up the tree.
            bool early = attach != null && obj is Element && !(obj is IMarkupExtension);
            var style = attrs.FirstOrDefault(a => a.Name.LocalName == "Style");
            if (early && style != null) { Attr(obj, style, c); attrs.Remove(style); }
            if (early) attach(obj);
            foreach (var a in attrs) Attr(obj, a, c);
            var type = obj.GetType();
            var content = ContentProperty(type);
            foreach (var child in el.Elements())
            {
                var cn = child.Name.LocalName; int dot = cn.IndexOf('.');
                if (IsXamlNamespace(child.Name.NamespaceName) && cn == "Arguments") continue;
                if (dot > 0)
                {
                    var owner = ResolveType(child.Name.NamespaceName, cn.Substring(0, dot));
                    var prop = cn.Substring(dot + 1);
                    if (!child.HasElements)
                    {
                        var text = child.Value.Trim();
                        if (text.Length > 0) Set(obj, owner, prop, AttrValue(text, c, obj, prop), c);
                    }
                    foreach (var k in child.Elements()) Create(k, c.Node, c.Names, v => AddOrSet(obj, owner, prop, v, k, c));
                }
                else if (obj is ElementTemplate) continue;
                else if (content != null) Create(child, c.Node, c.Names, v => AddOrSet(obj, type, content, v, child, c));
                else Create(child, c.Node, c.Names, v => { if (!AddTo(obj, v, child)) throw new XamlParseException($"{type.Name} has no content property to hold a {child.Name.LocalName}."); });
            }
            if (!el.HasElements && content != null && el.Value.Trim().Length > 0) Set(obj, type, content, el.Value.Trim(), c);
            if (obj is Setter setter && setter.Property != null) setter.Value = Convert(setter.Value, setter.Property.ReturnType, null, setter.Property.PropertyName, null, c);
            var result = obj is IMarkupExtension m ? m.ProvideValue(new Services { TargetObject = c.Node.Up?.Obj, RootObject = root }) : OnValue(obj, c);
            if (!early) attach?.Invoke(result);
            return result;
        }

        // OnPlatform<T> / OnIdiom<T> elements stand for the value they pick.
        object OnValue(object o, Ctx c)
        {
            var t = o.GetType();
            if (!t.IsGenericType) return o;
            var def = t.GetGenericTypeDefinition(); var vt = t.GetGenericArguments()[0];
            bool Has(string p) => c.El.Attribute(p) != null || c.El.Elements().Any(e => e.Name.LocalName.EndsWith("." + p));
            if (def == typeof(OnPlatform<>))
            {
                foreach (var on in (IEnumerable<On>)t.GetProperty("Platforms").GetValue(o))
                    if (on.Platform != null && on.Platform.Contains(Device.RuntimePlatform)) return Convert(on.Value, vt, null, null, null, c);
                return t.GetProperty(Has(Device.RuntimePlatform) ? Device.RuntimePlatform : "Default")?.GetValue(o);
            }
            if (def == typeof(OnIdiom<>))
                return t.GetProperty(Has(Device.Idiom.ToString()) ? Device.Idiom.ToString() : "Default").GetValue(o);
            return o;
        }

        string ContentProperty(Type t)
        {
            var a = t.GetCustomAttribute<ContentPropertyAttribute>(true);
            if (a != null) return a.Name;
            for (; t != null; t = t.BaseType) if (KnownContent.TryGetValue(t.Name, out var n)) return n;
            return null;
        }

        // A child element of a property: set it, or add it to the collection the property holds.
        void AddOrSet(object obj, Type owner, string name, object value, XElement el, Ctx c)
        {
            var ptype = MemberType(obj, owner, name, out var current);
            if (value == null || value is BindingBase || value is DynamicRes || ptype == null || ptype.IsInstanceOfType(value) || current == null || !AddTo(current, value, el))
                Set(obj, owner, name, value, c);
            else if (!owner.IsInstanceOfType(obj) && !(obj is BindableObject b && FindBp(owner, name) is BindableProperty bp && b.IsSet(bp)))
                Set(obj, owner, name, current, c); // an attached collection filled in place counts as set (e.g. VisualStateGroups)
        }

        Type MemberType(object obj, Type owner, string name, out object current)
        {
            current = null;
            var bp = FindBp(owner, name);
            if (!owner.IsInstanceOfType(obj))
            {
                var get = owner.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == "Get" + name && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(obj));
                current = get != null ? get.Invoke(null, new[] { obj }) : bp != null && obj is BindableObject b ? b.GetValue(bp) : null;
                return get?.ReturnType ?? bp?.ReturnType;
            }
            var pi = Prop(obj.GetType(), name);
            current = pi?.GetMethod != null ? pi.GetValue(obj) : bp != null && obj is BindableObject bo ? bo.GetValue(bp) : null;
            return pi?.PropertyType ?? bp?.ReturnType;
        }

        static bool AddTo(object coll, object item, XElement el)
        {
            var key = el == null ? null : XAttr(el, "Key");
            if (coll is ResourceDictionary rd)
            {
                if (key != null) rd.Add(key, item);
                else if (item is Style s) rd.Add(s);
                else if (item is ResourceDictionary m) rd.Add(m);
                else throw new XamlParseException("Resources in a ResourceDictionary need an x:Key.");
                return true;
            }
            var ct = coll.GetType();
            var adds = ct.GetMethods().Concat(ct.GetInterfaces().SelectMany(i => i.GetMethods())).Where(m => m.Name == "Add").ToList();
            var add = key != null ? adds.FirstOrDefault(m => m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType.IsInstanceOfType(item)) : null;
            if (add != null) { add.Invoke(coll, new[] { key, item }); return true; }
            add = adds.FirstOrDefault(m => m.GetParameters().Length == 1 && (item == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(item)));
            if (add == null) return false;
            add.Invoke(coll, new[] { item });
            return true;
        }

        // ---- attributes and properties ----

        void Attr(object obj, XAttribute a, Ctx c)
        {
            try
            {
                var local = a.Name.LocalName; int dot = local.LastIndexOf('.');
                var owner = obj.GetType(); var prop = local;
                if (dot > 0)
                {
                    owner = ResolveType(a.Name.Namespace == XNamespace.None ? c.El.GetDefaultNamespace().NamespaceName : a.Name.NamespaceName, local.Substring(0, dot));
                    prop = local.Substring(dot + 1);
                }
                var ev = dot < 0 && !IsExt(a.Value) ? owner.GetEvent(prop) : null;
                if (ev != null) Hook(obj, ev, a.Value.Trim());
                else Set(obj, owner, prop, AttrValue(a.Value, c, obj, prop), c);
            }
            catch (ForwardRef) { pending.Add(() => Attr(obj, a, c)); }
            catch (Exception e) { throw Error(a, e); }
        }

        void Hook(object obj, EventInfo ev, string method)
        {
            MethodInfo m = null;
            for (var t = root.GetType(); t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method);
            if (m == null) throw new XamlParseException($"No method {method} found on type {root.GetType()} for event {ev.Name}.");
            ev.AddEventHandler(obj, Delegate.CreateDelegate(ev.EventHandlerType, root, m));
        }

        object AttrValue(string raw, Ctx c, object target, string prop)
        {
            if (!IsExt(raw)) return raw.StartsWith("{}") ? raw.Substring(2) : raw;
            int i = 1;
            return ParseExtension(raw, ref i, c, target, prop);
        }

        void Set(object obj, Type owner, string name, object value, Ctx c)
        {
            if (value == Skip) return;
            var bp = FindBp(owner, name);
            var bo = obj as BindableObject;
            var pi = owner.IsInstanceOfType(obj) ? Prop(obj.GetType(), name) : null;
            if (value is BindingBase binding && bp != null && bo != null && !typeof(BindingBase).IsAssignableFrom(pi?.PropertyType ?? bp.ReturnType)) { bo.SetBinding(bp, binding); return; }
            if (value is DynamicRes d)
            {
                bool found = TryResource(d.Key, c, out var v);
                if (bp != null && obj is Element e)
                {
                    if (found) Set(obj, owner, name, v, c);
                    e.SetDynamicResourceKey(bp, d.Key);
                    return;
                }
                value = found ? v : throw new XamlParseException($"DynamicResource not found for key {d.Key}.");
            }
            if (!owner.IsInstanceOfType(obj))
            {
                var set = owner.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(m => m.Name == "Set" + name && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType.IsInstanceOfType(obj));
                if (set != null) { set.Invoke(null, new[] { obj, Convert(value, set.GetParameters()[1].ParameterType, set, name, obj, c) }); return; }
                if (bp != null && bo != null) { bo.SetValue(bp, Convert(value, bp.ReturnType, null, name, obj, c)); return; }
                throw new XamlParseException($"No attached property {owner.Name}.{name} found for {obj.GetType().Name}.");
            }
            if (pi != null && pi.SetMethod != null && pi.SetMethod.IsPublic) { pi.SetValue(obj, Convert(value, pi.PropertyType, pi, name, obj, c)); return; }
            if (bp != null && bo != null && !bp.IsReadOnly) { bo.SetValue(bp, Convert(value, bp.ReturnType, pi, name, obj, c)); return; }
            throw new XamlParseException($"No settable property or bindable property {name} found on {obj.GetType().Name}.");
        }

        static PropertyInfo Prop(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0) return p;
            }
            return null;
        }

        static BindableProperty FindBp(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
                if (t.GetField(name + "Property", Statics)?.GetValue(null) is BindableProperty bp) return bp;
            return null;
        }

        // ---- values ----

        static object ConverterOf(MemberInfo m)
        {
            var a = m?.GetCustomAttribute<TypeConverterAttribute>(true);
            if (a != null) return Activator.CreateInstance(Type.GetType(a.ConverterTypeName, true));
            var s = m?.GetCustomAttribute<System.ComponentModel.TypeConverterAttribute>(true);
            return s == null ? null : Activator.CreateInstance(Type.GetType(s.ConverterTypeName, true));
        }

        object Convert(object value, Type type, MemberInfo member, string name, object target, Ctx c)
        {
            if (value != null) value = OnValue(value, c);
            if (value == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            var op = t.GetMethods(BindingFlags.Public | BindingFlags.Static).Concat(value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == t && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (!(value is string s))
            {
                if (op != null) return op.Invoke(null, new[] { value });
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t) && !t.IsEnum) return System.Convert.ChangeType(value, t, Inv);
                return value;
            }
            if (t == typeof(string)) return s;
            s = s.Trim();
            var conv = ConverterOf(member) ?? ConverterOf(t);
            if (conv is TypeConverter xc) return xc.ConvertFromInvariantString(s);
            if (conv is System.ComponentModel.TypeConverter sc) return sc.ConvertFromInvariantString(s);
            if (t.IsEnum) return Enum.Parse(t, s.Replace('|', ','), true);
            if (name == "FontSize" && t == typeof(double) && !double.TryParse(s, NumberStyles.Float, Inv, out _))
                return Device.GetNamedSize((NamedSize)Enum.Parse(typeof(NamedSize), s, true), target?.GetType());
            if (t == typeof(Type)) return TypeName(s, c.El);
            if (t == typeof(BindableProperty)) return PropertyOf(s, c);
            if (t == typeof(TimeSpan)) return TimeSpan.Parse(s, Inv);
            if (t == typeof(DateTime)) return DateTime.Parse(s, Inv);
            if (t == typeof(Uri)) return new Uri(s, UriKind.RelativeOrAbsolute);
            if (t == typeof(bool)) return bool.Parse(s);
            if (typeof(IConvertible).IsAssignableFrom(t)) return System.Convert.ChangeType(s, t, Inv);
            var st = t.GetField(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)?.GetValue(null)
                ?? t.GetProperty(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)?.GetValue(null);
            if (st != null && t.IsInstanceOfType(st)) return st;
            var parts = s.Split(',').Select(p => p.Trim()).ToArray();
            double Length(int i) => parts[i] == "AutoSize" ? AbsoluteLayout.AutoSize : double.Parse(parts[i], Inv);
            if (t == typeof(Rectangle) && parts.Length == 4) return new Rectangle(Length(0), Length(1), Length(2), Length(3));
            if (t == typeof(Point) && parts.Length == 2) return new Point(Length(0), Length(1));
            if (t == typeof(Size) && parts.Length == 2) return new Size(Length(0), Length(1));
            var lengths = parts.Select(p => (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString(p));
            if (t == typeof(RowDefinitionCollection)) { var r = new RowDefinitionCollection(); foreach (var l in lengths) r.Add(new RowDefinition(l)); return r; }
            if (t == typeof(ColumnDefinitionCollection)) { var r = new ColumnDefinitionCollection(); foreach (var l in lengths) r.Add(new ColumnDefinition(l)); return r; }
            if (t == typeof(Font)) return ParseFont(parts);
            if (t.IsAssignableFrom(typeof(List<string>))) return parts.ToList();
            if (t == typeof(string[])) return parts;
            if (op != null) return op.Invoke(null, new object[] { s });
            throw new XamlParseException($"Cannot convert \"{s}\" into {t}.");
        }

        static Font ParseFont(string[] parts)
        {
            var attrs = FontAttributes.None; double size = 0; var named = NamedSize.Default; string family = null;
            foreach (var p in parts)
                if (Enum.TryParse<FontAttributes>(p, true, out var a) && !double.TryParse(p, NumberStyles.Float, Inv, out _)) attrs |= a;
                else if (double.TryParse(p, NumberStyles.Float, Inv, out var d)) size = d;
                else if (Enum.TryParse<NamedSize>(p, true, out var n)) named = n;
                else family = p;
            var f = size > 0 ? Font.SystemFontOfSize(size, attrs) : Font.SystemFontOfSize(named, attrs);
            return family == null ? f : (size > 0 ? Font.OfSize(family, size) : Font.OfSize(family, named)).WithAttributes(attrs);
        }

        // Setter.Property / Trigger.Property: "Name" of the enclosing TargetType, or "Owner.Name".
        BindableProperty PropertyOf(string s, Ctx c)
        {
            int dot = s.LastIndexOf('.');
            Type t = dot > 0 ? TypeName(s.Substring(0, dot), c.El) : null;
            for (var n = c.Node; n != null && t == null; n = n.Up)
                t = n.Obj?.GetType().GetProperty("TargetType")?.GetValue(n.Obj) as Type ?? (n.Obj is VisualElement ? n.Obj.GetType() : null);
            var name = s.Substring(dot + 1);
            return FindBp(t ?? throw new XamlParseException($"No TargetType to resolve property {s}."), name) ?? throw new XamlParseException($"No bindable property {name} on {t.Name}.");
        }

        bool TryResource(string key, Ctx c, out object value)
        {
            for (var n = c.Node; n != null; n = n.Up)
            {
                var rd = n.Obj as ResourceDictionary ?? (n.Obj as VisualElement)?.ResourcesOrNull ?? (n.Obj as Application)?.ResourcesOrNull;
                if (rd != null && rd.TryGetValue(key, out value)) return true;
            }
            if (root is Element e) return e.TryGetResource(key, out value);
            value = null;
            return Application.Current?.ResourcesOrNull?.TryGetValue(key, out value) == true;
        }

        // ---- types ----

        Type TypeName(string s, XElement el)
        {
            s = s.Trim(); int i = s.IndexOf(':');
            var ns = i < 0 ? el.GetDefaultNamespace() : el.GetNamespaceOfPrefix(s.Substring(0, i)) ?? throw new XamlParseException($"Unknown xmlns prefix in {s}.");
            return ResolveType(ns.NamespaceName, s.Substring(i + 1));
        }

        Type ResolveType(string ns, string local, Type[] typeArgs = null)
        {
            if (IsXamlNamespace(ns) && XTypes.TryGetValue(local, out var xt)) return xt;
            var name = typeArgs == null ? local : local + "`" + typeArgs.Length;
            var key = asm.FullName + "|" + ns + "|" + name;
            if (!typeCache.TryGetValue(key, out var t) && (t = FindType(ns, name)) != null) typeCache[key] = t;
            if (t == null) throw new XamlParseException($"Type {local} not found in xmlns {ns}.");
            return typeArgs == null ? t : t.MakeGenericType(typeArgs);
        }

        Type FindType(string ns, string name)
        {
            var asms = new[] { asm }.Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != asm && !a.IsDynamic)).ToList();
            bool clr = ns.StartsWith("clr-namespace:") || ns.StartsWith("using:");
            var prefixes = clr ? new[] { ns.Substring(ns.IndexOf(':') + 1).Split(';')[0] } : IsXamlNamespace(ns) ? new[] { "Xamarin.Forms.Xaml" } : new[] { "Xamarin.Forms", "Xamarin.Forms.Xaml" };
            foreach (var p in prefixes)
                foreach (var a in asms)
                    if (a.GetType(p + "." + name) is Type t) return t;
            if (clr || ns == FormsNs) return null;
            // Another vendor's xmlns URI (Prism, toolkits): any public type of that name.
            return asms.SelectMany(a => { try { return a.GetExportedTypes(); } catch (Exception) { return Type.EmptyTypes; } }).FirstOrDefault(t => t.Name == name);
        }

        // ---- markup extensions ----

        object ParseExtension(string s, ref int i, Ctx c, object target, string prop)
        {
            while (char.IsWhiteSpace(s[i])) i++;
            int start = i;
            while (i < s.Length && !char.IsWhiteSpace(s[i]) && s[i] != ',' && s[i] != '}') i++;
            var name = s.Substring(start, i - start);
            var positional = new List<object>(); var named = new Dictionary<string, object>();
            while (true)
            {
                while (i < s.Length && (char.IsWhiteSpace(s[i]) || s[i] == ',')) i++;
                if (i >= s.Length) throw new XamlParseException($"Unterminated markup extension {s}.");
                if (s[i] == '}') { i++; break; }
                var v = ReadValue(s, ref i, c, target, prop);
                while (char.IsWhiteSpace(s[i])) i++;
                if (s[i] == '=' && v is string k) { i++; named[k.Trim()] = ReadValue(s, ref i, c, target, prop); }
                else positional.Add(v);
            }
            int colon = name.IndexOf(':');
            var xns = colon < 0 ? c.El.GetDefaultNamespace() : c.El.GetNamespaceOfPrefix(name.Substring(0, colon)) ?? throw new XamlParseException($"Unknown xmlns prefix in {name}.");
            return Extension(xns + name.Substring(colon + 1), positional, named, c, target, prop);
        }

        object ReadValue(string s, ref int i, Ctx c, object target, string prop)
        {
            while (char.IsWhiteSpace(s[i])) i++;
            bool escaped = s[i] == '{' && s[i + 1] == '}';
            if (s[i] == '{' && !escaped) { i++; return ParseExtension(s, ref i, c, target, prop); }
            var sb = new System.Text.StringBuilder();
            if (s[i] == '\'' || s[i] == '"')
            {
                var q = s[i++];
                for (; s[i] != q; i++) sb.Append(s[i] == '\\' ? s[++i] : s[i]);
                i++;
                var v = sb.ToString();
                return v.StartsWith("{}") ? v.Substring(2) : v;
            }
            if (escaped) i += 2;
            for (int depth = 0; i < s.Length && (depth > 0 || (s[i] != ',' && s[i] != '}' && s[i] != '=')); i++)
            {
                depth += s[i] == '{' ? 1 : s[i] == '}' ? -1 : 0;
                sb.Append(s[i] == '\\' ? s[++i] : s[i]);
            }
            return sb.ToString().Trim();
        }

        object Extension(XName xn, List<object> positional, Dictionary<string, object> named, Ctx c, object target, string prop)
        {
            var local = xn.LocalName.EndsWith("Extension") ? xn.LocalName.Substring(0, xn.LocalName.Length - 9) : xn.LocalName;
            string Arg(string key) => (named.TryGetValue(key, out var v) ? v : positional.FirstOrDefault()) as string;
            if (IsXamlNamespace(xn.NamespaceName))
                switch (local)
                {
                    case "Null": return null;
                    case "Type": return TypeName(Arg("TypeName"), c.El);
                    case "Static":
                        var member = Arg("Member"); int dot = member.LastIndexOf('.');
                        var t = TypeName(member.Substring(0, dot), c.El); var m = member.Substring(dot + 1);
                        for (; t != null; t = t.BaseType)
                        {
                            var f = t.GetField(m, Statics); if (f != null) return f.GetValue(null);
                            var p = t.GetProperty(m, Statics); if (p != null) return p.GetValue(null);
                        }
                        throw new XamlParseException($"x:Static member {member} not found.");
                    case "Reference":
                        var refName = Arg("Name");
                        for (var n = c.Names; n != null; n = n.Up) if (n.Scope.FindByName(refName) is object o) return o;
                        if (!final) throw new ForwardRef();
                        throw new XamlParseException($"x:Reference: no element named {refName}.");
                }
            if (xn.NamespaceName == FormsNs)
                switch (local)
                {
                    case "StaticResource":
                        return TryResource(Arg("Key"), c, out var r) ? r : throw new XamlParseException($"StaticResource not found for key {Arg("Key")}.");
                    case "DynamicResource": return new DynamicRes { Key = Arg("Key") };
                    case "Binding":
                        var b = new Binding();
                        if (positional.Count > 0) b.Path = (string)positional[0];
                        foreach (var kv in named) Set(b, typeof(Binding), kv.Key, kv.Value, c);
                        return b;
                    case "OnPlatform":
                        return named.TryGetValue(Device.RuntimePlatform, out var pv) || named.TryGetValue("Default", out pv) ? pv : positional.Count > 0 ? positional[0] : Skip;
                    case "OnIdiom":
                        return named.TryGetValue(Device.Idiom.ToString(), out var iv) || named.TryGetValue("Default", out iv) ? iv : positional.Count > 0 ? positional[0] : Skip;
                }
            Type type;
            try { type = ResolveType(xn.NamespaceName, local + "Extension"); } catch (XamlParseException) { type = ResolveType(xn.NamespaceName, xn.LocalName); }
            object ext;
            var content = ContentProperty(type);
            if (positional.Count > 0 && content == null)
            {
                var ctor = type.GetConstructors().First(k => k.GetParameters().Length == positional.Count);
                ext = ctor.Invoke(ctor.GetParameters().Select((p, n) => Convert(positional[n], p.ParameterType, null, p.Name, null, c)).ToArray());
            }
            else
            {
                ext = Activator.CreateInstance(type);
                if (positional.Count > 0) Set(ext, type, content, positional[0], c);
            }
            foreach (var kv in named) Set(ext, type, kv.Key, kv.Value, c);
            if (!(ext is IMarkupExtension me)) return ext;
            object tp = target == null ? null : (object)FindBp(target.GetType(), prop) ?? Prop(target.GetType(), prop);
            return me.ProvideValue(new Services { TargetObject = target, TargetProperty = tp, RootObject = root });
        }
    }
}
