// Stand-in: the members of the configuration sections, manager and writers that the first commit calls but does not write.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Linq.Expressions.Converters
{
    public static class ObjectConverter
    {
        // Returns the invariant text of a primitive value, NULL for anything else.
        public static string ConvertToString(object value) =>
            value is string text ? text : value is IConvertible convertible ? convertible.ToString(CultureInfo.InvariantCulture) : value is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture) : null;

        // Converts a configured value to the requested type.
        public static object ConvertTo(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            type = Nullable.GetUnderlyingType(type) ?? type;
            var text = value as string ?? ConvertToString(value);
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (type == typeof(Guid)) return Guid.Parse(text);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(Uri)) return new Uri(text, UriKind.RelativeOrAbsolute);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

namespace Foundation.Configuration
{
    using Foundation.Linq.Expressions.Converters;

    public abstract partial class ConfigurationSection
    {
        public virtual partial void SetLocal(string path, IConfigurationSection value, PathExists exists)
        {
            var found = TryLocalSection(path, out _);
            if (exists == PathExists.Required && !found) throw new KeyNotFoundException(path);
            if (exists == PathExists.Missing && found) throw new InvalidOperationException($"The configuration path '{path}' exists already.");
            StoreLocal(path, value);
            OnModified();
        }

        protected virtual void StoreLocal(string key, IConfigurationSection value) => throw new InvalidOperationException();

        protected void OnModified() => LastModified = DateTime.UtcNow;

        protected static bool IsIndexPath(string path, out int index) => int.TryParse(path, NumberStyles.None, CultureInfo.InvariantCulture, out index);

        internal static ConfigurationSection Create(ConfigurationSectionType type) =>
            type == ConfigurationSectionType.Dictionary ? new ConfigurationDictionary() : type == ConfigurationSectionType.List ? new ConfigurationCollection() : new ConfigurationValue();

        static string LocalPart(string path, int startIndex, out int separator)
        {
            separator = path.IndexOf('/', startIndex);
            return separator < 0 ? path.Substring(startIndex) : path.Substring(startIndex, separator - startIndex);
        }

        public bool TryGetSection(string path, int startIndex, out IConfigurationSection section)
        {
            section = this;
            if (string.IsNullOrEmpty(path) || startIndex >= path.Length) return true;
            if (!TryLocalSection(LocalPart(path, startIndex, out var separator), out var nested) || nested == null) { section = null; return false; }
            if (separator < 0) { section = nested; return true; }
            return nested.TryGetSection(path, separator + 1, out section);
        }

        public bool TryGetSection(string path, out IConfigurationSection section) => TryGetSection(path, 0, out section);

        public IConfigurationSection GetSection(string path, int startIndex = 0) => TryGetSection(path, startIndex, out var section) ? section : null;

        public bool TryGetValue(string path, int startIndex, out object value)
        {
            var found = TryGetSection(path, startIndex, out var section);
            value = found ? section.GetLocalValue() : null;
            return found;
        }

        public bool TryGetValue(string path, out object value) => TryGetValue(path, 0, out value);

        public object GetValue(string path = null, int startIndex = 0, object defaultValue = null) => TryGetValue(path, startIndex, out var value) ? value : defaultValue;

        public bool TryGet<TValue>(string path, int startIndex, out TValue value)
        {
            value = default;
            if (!TryGetValue(path, startIndex, out var raw)) return false;
            value = (TValue)ObjectConverter.ConvertTo(raw, typeof(TValue));
            return true;
        }

        public bool TryGet<TValue>(string path, out TValue value) => TryGet(path, 0, out value);

        public TValue Get<TValue>(string path = null, int startIndex = 0, TValue defaultValue = default) => TryGet(path, startIndex, out TValue value) ? value : defaultValue;

        public IConfigurationWriter GetConfigurationWriter() => this;

        public IConfigurationSection GetConfiguration() => this;

        public bool TryLocalWriter(string path, out IConfigurationWriter writer)
        {
            writer = TryLocalSection(path, out var section) ? section as IConfigurationWriter : null;
            return writer != null;
        }

        public IConfigurationWriter GetWriter(string path, int startIndex = 0, ConfigurationSectionType? createIfMissing = null)
        {
            if (string.IsNullOrEmpty(path) || startIndex >= path.Length) return this;
            var local = LocalPart(path, startIndex, out var separator);
            if (!TryLocalWriter(local, out var writer))
            {
                if (createIfMissing == null) return null;
                var created = Create(separator < 0 ? createIfMissing.Value : ConfigurationSectionType.Dictionary);
                SetLocal(local, created);
                writer = created;
            }
            return separator < 0 ? writer : writer.GetWriter(path, separator + 1, createIfMissing);
        }

        public bool Remove(string path, int startIndex = 0)
        {
            var separator = path.LastIndexOf('/');
            if (separator < startIndex) return RemoveLocal(path.Substring(startIndex));
            var parent = GetWriter(path.Substring(0, separator), startIndex);
            return parent != null && parent.RemoveLocal(path.Substring(separator + 1));
        }
    }

    public partial class ConfigurationDictionary
    {
        public override object GetLocalValue() => this;

        public override bool TryLocalSection(string path, out IConfigurationSection section) => _sections.TryGetValue(path, out section);

        protected override void StoreLocal(string key, IConfigurationSection value) => _sections[key] = value;

        public override bool RemoveLocal(string path) => _sections.Remove(path);

        public override IConfigurationSection Copy()
        {
            var copy = new ConfigurationDictionary();
            foreach (var pair in _sections) copy._sections.Add(pair.Key, pair.Value.Copy());
            return copy;
        }

        public IEnumerator<KeyValuePair<string, IConfigurationSection>> GetEnumerator() => _sections.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ConfigurationCollection
    {
        public override object GetLocalValue() => this;

        public override bool TryLocalSection(string path, out IConfigurationSection section)
        {
            section = IsIndexPath(path, out var index) && index < _sections.Count ? _sections[index] : null;
            return section != null;
        }

        protected override void StoreLocal(string key, IConfigurationSection value)
        {
            if (!IsIndexPath(key, out var index)) throw new ArgumentException("A list is addressed by index.", nameof(key));
            if (index < _sections.Count) _sections[index] = value; else _sections.Add(value);
        }

        public override bool RemoveLocal(string path)
        {
            if (!IsIndexPath(path, out var index) || index >= _sections.Count) return false;
            _sections.RemoveAt(index);
            return true;
        }

        public override IConfigurationSection Copy()
        {
            var copy = new ConfigurationCollection();
            copy._sections.AddRange(_sections.Select(s => s.Copy()));
            return copy;
        }

        public IEnumerator<IConfigurationSection> GetEnumerator() => _sections.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ConfigurationValue
    {
        public override object GetLocalValue() => _content;

        public override bool TryLocalSection(string path, out IConfigurationSection section)
        {
            section = null;
            return false;
        }

        public override bool RemoveLocal(string path) => false;

        public override IConfigurationSection Copy() => new ConfigurationValue(_content);
    }

    public static class ConfigurationSectionExtensions
    {
        public static bool IsEmpty(this IConfigurationSection section) =>
            section == null || (section.SectionType == ConfigurationSectionType.Value ? section.GetLocalValue() == null : section is IEnumerable items && !items.GetEnumerator().MoveNext());

        public static void Set(this IConfigurationSection section, string path, IConfigurationSection value, PathExists exists = PathExists.Optional) => section.GetConfigurationWriter().Set(path, value, exists);

        public static void Insert(this IConfigurationSection section, IConfigurationSection value, int? index = null) => section.GetConfigurationWriter().Insert(value, index);

        public static void Insert(this IConfigurationSection section, string path, IConfigurationSection value, int? index = null) => section.GetConfigurationWriter().Insert(path, value, index);

        // Turns a plain value (maps, lists, primitives) into a section tree.
        public static IConfigurationSection ToSection(object value)
        {
            switch (value)
            {
                case IConfigurationSection section: return section;
                case IDictionary<string, object> map:
                    var dictionary = new ConfigurationDictionary();
                    foreach (var pair in map) dictionary.SetLocal(pair.Key, ToSection(pair.Value));
                    return dictionary;
                case IEnumerable items when !(value is string):
                    var list = new ConfigurationCollection();
                    foreach (var item in items) list.Insert(ToSection(item));
                    return list;
                default: return new ConfigurationValue(value);
            }
        }
    }

    // The streaming calls the providers make on a writer: keys and values written in turn, nested objects and lists opened and closed.
    public static class ConfigurationWriterExtensions
    {
        sealed class Cursor
        {
            public readonly Stack<IConfigurationWriter> Open = new Stack<IConfigurationWriter>();
            public string Key;
        }

        static readonly ConditionalWeakTable<IConfigurationWriter, Cursor> _cursors = new ConditionalWeakTable<IConfigurationWriter, Cursor>();

        static Cursor CursorOf(IConfigurationWriter writer) => _cursors.GetValue(writer, w => { var c = new Cursor(); c.Open.Push(w); return c; });

        static string TakeKey(Cursor cursor)
        {
            var key = cursor.Key;
            cursor.Key = null;
            return key;
        }

        public static void WriteKey(this IConfigurationWriter writer, string key) => CursorOf(writer).Key = key;

        public static void WriteField(this IConfigurationWriter writer, string key) => writer.WriteKey(key);

        public static void SetType(this IConfigurationWriter writer, string type) { }

        // Writes a value at the pending key (or appends it to an open list); a map written over a map merges into it, so later sources override single keys.
        public static void WriteValue(this IConfigurationWriter writer, object value)
        {
            var cursor = CursorOf(writer);
            var target = cursor.Open.Peek();
            var key = TakeKey(cursor);
            if (key == null) { target.Insert(ConfigurationSectionExtensions.ToSection(value)); return; }
            if (value is IDictionary<string, object> map && !(value is IConfigurationSection))
            {
                var existing = target.TryLocalWriter(key, out var found) && found.GetConfiguration().SectionType == ConfigurationSectionType.Dictionary ? found : null;
                if (existing == null) { target.SetLocal(key, new ConfigurationDictionary()); target.TryLocalWriter(key, out existing); }
                foreach (var pair in map) existing.WriteKeyAndValue(pair.Key, pair.Value);
                return;
            }
            target.SetLocal(key, ConfigurationSectionExtensions.ToSection(value));
        }

        public static void WriteKeyAndValue(this IConfigurationWriter writer, string key, object value)
        {
            writer.WriteKey(key);
            writer.WriteValue(value);
        }

        public static void WriteObject(this IConfigurationWriter writer, object value) => writer.WriteValue(value);

        public static void WriteObject(this IConfigurationWriter writer, string key, object value) => writer.WriteKeyAndValue(key, value);

        static void Open(IConfigurationWriter writer, ConfigurationSection section)
        {
            var cursor = CursorOf(writer);
            var target = cursor.Open.Peek();
            var key = TakeKey(cursor);
            if (key == null) target.Insert(section); else target.SetLocal(key, section);
            cursor.Open.Push(section);
        }

        public static void WriteObjectStart(this IConfigurationWriter writer, string name) => Open(writer, new ConfigurationDictionary());

        public static void WriteCollectionStart(this IConfigurationWriter writer, string name) => Open(writer, new ConfigurationCollection());

        public static void WriteObjectEnd(this IConfigurationWriter writer) => CursorOf(writer).Open.Pop();

        public static void WriteCollectionEnd(this IConfigurationWriter writer) => CursorOf(writer).Open.Pop();
    }
}

namespace Foundation.Configuration
{
    internal partial class UnknownConfigurationSource
    {
        public ILockRemovalToken Lock() => new LockRemovalManager().CreateToken();
    }
}

namespace Foundation.Logging { }
namespace Foundation.Tasks { }
namespace Foundation.Log.Recipes { }

namespace Foundation.Log
{
    public static class StaticLog
    {
        public static string TraceError(string message)
        {
            System.Diagnostics.Trace.TraceError(message);
            return message;
        }

        public static void RecordException(Exception exception) => System.Diagnostics.Trace.TraceError(exception.ToString());
    }
}

namespace Foundation.IO.FileSystem
{
    public class FileChange
    {
        public string Location { get; set; }
    }

    // Watches a folder and reports each changed file.
    public class FileMonitor
    {
        readonly System.IO.FileSystemWatcher _watcher;

        public FileMonitor(Action<FileChange> changed, string path)
        {
            _watcher = new System.IO.FileSystemWatcher(path) { EnableRaisingEvents = true };
            _watcher.Changed += (s, e) => changed(new FileChange { Location = e.FullPath });
        }
    }
}

namespace Foundation.Serialization
{
    public static class DataObjectResolver
    {
        // The loaded type whose [DataObject] carries the given name.
        public static Type MapNameWithType(string name) =>
            AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => t.GetCustomAttributes(typeof(DataObjectAttribute), false).OfType<DataObjectAttribute>().Any(a => a.Name == name));
    }
}

namespace Foundation.Configuration
{
    using System.IO;
    using System.Text.RegularExpressions;

    public enum KeyPrefixProcessStatus { Ignored, Completed }

    public static class ConfigurationExpressions
    {
        // A reference to another configuration path: {#piece#}/{#piece#}...
        public static readonly Regex ConfigurationReferenceMatch = new Regex(@"^\{#[^#]+#\}(/\{#[^#]+#\})*$", RegexOptions.Compiled);
    }

    public static class RawDataStructure
    {
        public static IConfigurationWriter Create(InMemoryConfiguration root) => new ConfigurationDictionary();
    }

    // Collects what the providers write, in order, into one section tree.
    public class ConfigurationMutator : ConfigurationDictionary
    {
        public IConfigurationSection Section => this;

        public IConfigurationEnvironment Environment { get; set; }
    }

    public static class ConfigurationProviderExtensions
    {
        public static void Build(this IConfigurationProvider provider, ConfigurationMutator mutator) => provider.WriteTo(mutator, mutator.Environment);

        public static void Invalidate(this IConfigurationProvider provider) => (provider as InMemoryConfiguration)?.Invalidate();

        public static void AddRef(this IConfigurationManager manager) { }

        public static bool TryGetValue(this IKeyPrefixHandlers handlers, string prefix, out ProcessKeyPrefix action) => handlers.TryGet(prefix, out action);
    }

    public partial class ConfigurationProviderCollection
    {
        // A key prefix is the "$name:" that starts a key; keys without one are written as they are.
        public static string ExtractKeyPrefix(string key)
        {
            var end = key == null || !key.StartsWith("$") ? -1 : key.IndexOf(':');
            return end < 0 ? null : key.Substring(0, end + 1);
        }

        public static bool IsKeyPrefixRestricted(string key) => ExtractKeyPrefix(key) == null;
    }

    public partial class KeyPrefixHandlers
    {
        public bool ContainsPrefix(string prefix) => _prefixes.ContainsKey(prefix);

        public ProcessKeyPrefix Get(string prefix) => _prefixes[prefix];

        public bool TryGet(string prefix, out ProcessKeyPrefix action) => _prefixes.TryGetValue(prefix, out action);

        public bool Remove(string prefix) { lock (_syncRoot) return _prefixes.Remove(prefix); }

        public ILockRemovalToken Lock()
        {
            IsLocked = true;
            return _lockManager.CreateToken();
        }
    }

    public partial class InMemoryConfiguration
    {
        public ILockRemovalToken Lock() => _lockManager.CreateToken();
    }

    public abstract partial class PhysicalFileConfiguration
    {
        DateTime _stamp;

        protected bool DidDocumentChange(string location)
        {
            var stamp = File.GetLastWriteTimeUtc(location);
            var changed = stamp != _stamp;
            _stamp = stamp;
            return changed;
        }
    }

    public partial class ConfigurationEnvironment
    {
        public ILockRemovalToken Lock() => new LockRemovalManager().CreateToken();

        public bool ContainsKey(string key) => _settings.ContainsKey(key) || (_parent?.ContainsKey(key) ?? false);

        public bool TryGetValue(string key, out object value)
        {
            lock (_syncRoot)
                if (_settings.TryGetValue(key, out value)) return true;
            value = null;
            return _parent != null && _parent.TryGetValue(key, out value);
        }

        public object Get(string key) => TryGetValue(key, out var value) ? value : null;

        public bool Remove(string key) { lock (_syncRoot) return _settings.Remove(key); }

        // Replaces {#name#} with the environment's value of name, then the process's %VARIABLES%.
        public string ExpandEnvironmentVariables(string name) =>
            name == null ? null : System.Environment.ExpandEnvironmentVariables(Regex.Replace(name, @"\{#([^#]+)#\}", m => TryGetValue(m.Groups[1].Value, out var found) ? Convert.ToString(found, System.Globalization.CultureInfo.InvariantCulture) : m.Value));

        public string ExpandFilePath(string path, string basePath = null) => Path.GetFullPath(Path.Combine(basePath ?? _baseFilePath ?? Directory.GetCurrentDirectory(), ExpandEnvironmentVariables(path)));

        public string ExpandWebPath(string url) => _baseHttpUrl == null ? ExpandEnvironmentVariables(url) : new Uri(_baseHttpUrl, ExpandEnvironmentVariables(url)).ToString();

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _settings.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ConfigurationManager
    {
        public IConfigurationSection GetConfigurationRoot()
        {
            if (_configuration == null) PopulateConfiguration();
            return _configuration;
        }

        public ILockRemovalToken Lock() => new LockRemovalManager().CreateToken();

        public object GetLocalValue() => GetConfigurationRoot().GetLocalValue();
        public bool TryLocalSection(string path, out IConfigurationSection section) => GetConfigurationRoot().TryLocalSection(path, out section);
        public IConfigurationSection GetSection(string path, int startIndex = 0) => GetConfigurationRoot().GetSection(path, startIndex);
        public bool TryGetSection(string path, out IConfigurationSection section) => GetConfigurationRoot().TryGetSection(path, out section);
        public bool TryGetSection(string path, int startIndex, out IConfigurationSection section) => GetConfigurationRoot().TryGetSection(path, startIndex, out section);
        public object GetValue(string path = null, int startIndex = 0, object defaultValue = null) => GetConfigurationRoot().GetValue(path, startIndex, defaultValue);
        public bool TryGetValue(string path, out object value) => GetConfigurationRoot().TryGetValue(path, out value);
        public bool TryGetValue(string path, int startIndex, out object value) => GetConfigurationRoot().TryGetValue(path, startIndex, out value);
        public TValue Get<TValue>(string path = null, int startIndex = 0, TValue defaultValue = default) => GetConfigurationRoot().Get(path, startIndex, defaultValue);
        public bool TryGet<TValue>(string path, out TValue value) => GetConfigurationRoot().TryGet(path, out value);
        public bool TryGet<TValue>(string path, int startIndex, out TValue value) => GetConfigurationRoot().TryGet(path, startIndex, out value);
        public IConfigurationWriter GetConfigurationWriter() => GetConfigurationRoot().GetConfigurationWriter();
        public IConfigurationSection Copy() => GetConfigurationRoot().Copy();

        public bool Contains(IConfigurationProvider item) => _providers.Contains(item);
        public void CopyTo(IConfigurationProvider[] array, int arrayIndex) => _providers.CopyTo(array, arrayIndex);
        public bool Remove(IConfigurationProvider item) => _providers.Remove(item);
        public IEnumerator<IConfigurationProvider> GetEnumerator() => _providers.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    // An imported section reads through to the section it imported (empty until then).
    public partial class ImportConfigurationSection
    {
        static readonly IConfigurationSection _empty = new ConfigurationDictionary();

        IConfigurationSection Section => _section ?? _empty;

        public ILockRemovalToken Lock() => new LockRemovalManager().CreateToken();
        public object GetLocalValue() => Section.GetLocalValue();
        public bool TryLocalSection(string path, out IConfigurationSection section) => Section.TryLocalSection(path, out section);
        public IConfigurationSection GetSection(string path, int startIndex = 0) => Section.GetSection(path, startIndex);
        public bool TryGetSection(string path, out IConfigurationSection section) => Section.TryGetSection(path, out section);
        public bool TryGetSection(string path, int startIndex, out IConfigurationSection section) => Section.TryGetSection(path, startIndex, out section);
        public object GetValue(string path = null, int startIndex = 0, object defaultValue = null) => Section.GetValue(path, startIndex, defaultValue);
        public bool TryGetValue(string path, out object value) => Section.TryGetValue(path, out value);
        public bool TryGetValue(string path, int startIndex, out object value) => Section.TryGetValue(path, startIndex, out value);
        public TValue Get<TValue>(string path = null, int startIndex = 0, TValue defaultValue = default) => Section.Get(path, startIndex, defaultValue);
        public bool TryGet<TValue>(string path, out TValue value) => Section.TryGet(path, out value);
        public bool TryGet<TValue>(string path, int startIndex, out TValue value) => Section.TryGet(path, startIndex, out value);
        public IConfigurationWriter GetConfigurationWriter() => Section.GetConfigurationWriter();
        public IConfigurationSection Copy() => Section.Copy();
    }
}
