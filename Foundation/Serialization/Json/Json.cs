// Stand-in: the JSON input contract and sources, the parser's value half, the deserializer's entry points and the serializer's writers that the first commit leaves out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Foundation.Serialization.Json
{
    public interface IJsonStringEncoder
    {
        void Encode(TextWriter writer, string value);
    }

    // A JSON text read one character at a time; Match and EOF skip whitespace first.
    public interface IJsonInput
    {
        char? Peek { get; }
        char? Read();
        bool EOF { get; }
        bool Match(string text);
        long Size { get; }
    }

    public partial class JsonString
    {
        public char? Peek => _position < _message.Length ? _message[_position] : (char?)null;

        public char? Read() => _position < _message.Length ? _message[_position++] : (char?)null;

        public bool EOF { get { SkipWhitespace(); return _position >= _message.Length; } }

        public long Size => _position;

        public bool Match(string text)
        {
            SkipWhitespace();
            return string.CompareOrdinal(_message, _position, text, 0, text.Length) == 0;
        }

        void SkipWhitespace() { while (_position < _message.Length && char.IsWhiteSpace(_message[_position])) _position++; }
    }

    public partial class JsonStream
    {
        public char? Peek => _position < _total ? _buffer[_position] : (char?)null;

        public char? Read() => _position < _total ? _buffer[_position++] : (char?)null;

        public bool EOF { get { SkipWhitespace(); return _position >= _total; } }

        public long Size => _position;

        public bool Match(string text)
        {
            SkipWhitespace();
            if (_position + text.Length > _total) return false;
            for (var i = 0; i < text.Length; i++) if (_buffer[_position + i] != text[i]) return false;
            return true;
        }

        void SkipWhitespace() { while (_position < _total && char.IsWhiteSpace(_buffer[_position])) _position++; }
    }

    public partial class JsonDeserializationOptions
    {
        JsonParseOptions _parseOptions;

        public JsonParseOptions ParseOptions { get => _parseOptions ??= new JsonParseOptions { MaximumDepth = 64, Comparison = StringComparer.Ordinal }; set => _parseOptions = value; }
    }

    public static partial class JsonParser
    {
        static JsonParser() => _culture = CultureInfo.InvariantCulture;

        public static void ParseWhitespace(IJsonInput input) => input.Match(string.Empty);

        static JsonParserException Unexpected(IJsonInput input) =>
            input.Peek == null ? new JsonParserException("Unexpected end of the JSON text.") : new JsonParserException("Unexpected \"" + input.Peek + "\"") { Character = input.Peek, Position = (int)input.Size };

        public static void Expect(IJsonInput input, string text)
        {
            input.Match(text);
            foreach (var c in text)
            {
                if (input.Peek != c) throw Unexpected(input);
                input.Read();
            }
        }

        // Parses one value: objects become dictionaries, arrays lists, numbers long/decimal/double.
        public static object ParseObject(IJsonInput input, int depth, JsonDeserializationOptions options)
        {
            var parse = options?.ParseOptions;
            if (parse != null && parse.MaximumDepth < depth)
                throw new SerializationException("The maximum depth of data objects has been reached: " + parse.MaximumDepth);
            if (input.EOF) throw Unexpected(input);
            switch (input.Peek)
            {
                case '{':
                    input.Read();
                    var pairs = new Dictionary<string, object>(parse?.Comparison ?? StringComparer.Ordinal);
                    if (!input.Match("}"))
                        do { var pair = ParseKeyValue(input, depth, options); pairs[pair.Key] = pair.Value; } while (NextItem(input));
                    Expect(input, "}");
                    return pairs;
                case '[':
                    input.Read();
                    var items = new List<object>();
                    if (!input.Match("]"))
                        do items.Add(ParseObject(input, depth + 1, options)); while (NextItem(input));
                    Expect(input, "]");
                    return items;
                case '"': return ParseString(input);
                case 't': ParseTrue(input); return true;
                case 'f': ParseFalse(input); return false;
                case 'n': ParseNull(input); return null;
                default: return ParseNumber(input);
            }
        }

        // Parses a JSON object into an existing instance through its type map.
        public static void ParseObject(IJsonInput input, object destination, int depth, JsonDeserializationOptions options)
        {
            if (!(ParseObject(input, depth, options) is IDictionary<string, object> pairs)) throw new JsonParserException("A JSON object was expected.");
            JsonDeserializer.Populate(destination, pairs, depth, options);
        }

        public static KeyValuePair<string, object> ParseKeyValue(IJsonInput input, JsonParseOptions parseOptions) =>
            ParseKeyValue(input, 0, new JsonDeserializationOptions { ParseOptions = parseOptions ?? new JsonDeserializationOptions().ParseOptions });

        static KeyValuePair<string, object> ParseKeyValue(IJsonInput input, int depth, JsonDeserializationOptions options)
        {
            input.Match("\"");
            if (input.Peek != '"') throw Unexpected(input);
            var key = ParseString(input);
            Expect(input, ":");
            return new KeyValuePair<string, object>(key, ParseObject(input, depth + 1, options));
        }

        static bool NextItem(IJsonInput input)
        {
            if (!input.Match(",")) return false;
            input.Read();
            return true;
        }

        public static string ParseString(IJsonInput input)
        {
            Expect(input, "\"");
            var text = new StringBuilder();
            while (true)
            {
                var c = input.Read() ?? throw new JsonParserException("Unterminated string.");
                if (c == '"') return text.ToString();
                if (c != '\\') { text.Append(c); continue; }
                var e = input.Read() ?? throw new JsonParserException("Unterminated string.");
                switch (e)
                {
                    case 'b': text.Append('\b'); break;
                    case 'f': text.Append('\f'); break;
                    case 'n': text.Append('\n'); break;
                    case 'r': text.Append('\r'); break;
                    case 't': text.Append('\t'); break;
                    case 'u':
                        var hex = new string(new[] { input.Read() ?? ' ', input.Read() ?? ' ', input.Read() ?? ' ', input.Read() ?? ' ' });
                        if (!int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var code)) throw new JsonParserException("Bad unicode escape \"" + hex + "\".");
                        text.Append((char)code);
                        break;
                    default: text.Append(e); break;
                }
            }
        }

        static object ParseNumber(IJsonInput input)
        {
            var text = new StringBuilder();
            while (input.Peek is char c && (char.IsDigit(c) || c == '-' || c == '+' || c == '.' || c == 'e' || c == 'E')) text.Append(input.Read());
            var number = text.ToString();
            if (number.Length == 0 || !char.IsDigit(number[number.Length - 1])) throw Unexpected(input);
            if (number.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && long.TryParse(number, NumberStyles.AllowLeadingSign, NumericCulture, out var whole)) return whole;
            if (number.IndexOfAny(new[] { 'e', 'E' }) < 0 && decimal.TryParse(number, NumberStyles.Number, NumericCulture, out var exact)) return exact;
            return double.Parse(number, NumberStyles.Float, NumericCulture);
        }
    }

    public static partial class JsonDeserializer
    {
        public static T Deserialize<T>(string json, JsonDeserializationOptions options = null) => (T)Deserialize(typeof(T), new JsonString(json), options);

        public static T Deserialize<T>(Stream json, JsonDeserializationOptions options = null) => (T)Deserialize(typeof(T), new JsonStream(json), options);

        public static object Deserialize(Type type, IJsonInput input, JsonDeserializationOptions options = null)
        {
            options ??= new JsonDeserializationOptions();
            var value = JsonParser.ParseObject(input, 0, options);
            if (!input.EOF) throw new JsonParserException("Unexpected \"" + input.Peek + "\" after the JSON value.") { Character = input.Peek };
            return FromValue((options.TypeResolver ?? DefaultSerializationConstructors.Resolver).Map(type), value, 0, options);
        }

        internal static void Populate(object destination, IDictionary<string, object> pairs, int depth, JsonDeserializationOptions options)
        {
            var map = (options?.TypeResolver ?? DefaultSerializationConstructors.Resolver).Map(destination.GetType());
            foreach (var pair in pairs) PopulateMapEntry(map, pair, destination, depth, options, (k, v) => { }, null);
        }

        static IEnumerator<KeyValuePair<string, object>> pairValues(IJsonInput input, JsonDeserializationOptions options) =>
            ((IDictionary<string, object>)JsonParser.ParseObject(input, 0, options)).GetEnumerator();

        // Converts a JSON object key to the key type of the dictionary it is stored in.
        static object DictionaryKey(Type dictionaryType, string key)
        {
            var contract = dictionaryType.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>));
            var keyType = contract?.GetGenericArguments()[0];
            if (keyType == null || keyType == typeof(string) || keyType == typeof(object)) return key;
            if (keyType.IsEnum) return Enum.Parse(keyType, key);
            return Convert.ChangeType(key, keyType, CultureInfo.InvariantCulture);
        }

        // Turns a parsed value into an instance of the map's type: objects through their property maps, arrays into lists or arrays.
        internal static object FromValue(ITypeMap map, object value, int depth, JsonDeserializationOptions options)
        {
            if (value == null || map == null || map.Type == typeof(object)) return value;
            if (value is IDictionary<string, object> pairs)
            {
                if (map.IsDictionary)
                {
                    var dictionary = (IDictionary)(map.DefaultConstructor?.Invoke() ?? new Dictionary<string, object>());
                    foreach (var pair in pairs) dictionary[DictionaryKey(dictionary.GetType(), pair.Key)] = FromValue(map.CollectionValue, pair.Value, depth + 1, options);
                    return dictionary;
                }
                var instance = map.DefaultConstructor?.Invoke() ?? throw new SerializationException("The data map of " + map.Type + " has no default constructor.");
                Populate(instance, pairs, depth, options);
                return instance;
            }
            if (value is List<object> items && map.IsCollection)
            {
                var itemType = TypeMap.ItemType(map.Type);
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                foreach (var item in items) list.Add(FromValue(map.CollectionValue, item, depth + 1, options));
                if (map.Type.IsArray)
                {
                    var array = Array.CreateInstance(itemType, list.Count);
                    list.CopyTo(array, 0);
                    return array;
                }
                if (map.Type.IsAssignableFrom(list.GetType())) return list;
                var collection = map.DefaultConstructor();
                foreach (var item in list) map.TypeManagement.AddItem(collection, item);
                return collection;
            }
            return map.InvokeIn(value);
        }
    }

    public static partial class JsonSerializer
    {
        public static string Serialize(object graph, JsonSerializationOptions options = null)
        {
            var output = new StringBuilder();
            Serialize(graph, output, options);
            return output.ToString();
        }

        // Writes the mapped properties as an object; NULL values are left out unless the property asks to emit them.
        static void WriteProperties(TextWriter output, ITypeMap map, object graph, int depth, JsonSerializationOptions options)
        {
            output.Write('{');
            var first = true;
            foreach (var property in map.Properties)
            {
                var get = property.PropertyAccess?.GetHandler();
                if (get == null) continue;
                var value = get(graph);
                if (value == null && property.EmitNull != EmitValue.Always) continue;
                if (!first) output.Write(',');
                first = false;
                JsonPrimitiveSerializer.SerializeString(output, property.Name);
                output.Write(':');
                SerializeFragment(value, output, depth + 1, options);
            }
            output.Write('}');
        }

        static void WriteItems(TextWriter output, object items, int depth, JsonSerializationOptions options)
        {
            if (items is IDictionary dictionary)
            {
                output.Write('{');
                var first = true;
                foreach (DictionaryEntry entry in dictionary)
                {
                    if (!first) output.Write(',');
                    first = false;
                    JsonPrimitiveSerializer.SerializeString(output, Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                    output.Write(':');
                    SerializeFragment(entry.Value, output, depth + 1, options);
                }
                output.Write('}');
                return;
            }
            output.Write('[');
            var next = false;
            foreach (var item in (IEnumerable)items)
            {
                if (next) output.Write(',');
                next = true;
                SerializeFragment(item, output, depth + 1, options);
            }
            output.Write(']');
        }
    }

    internal static partial class JsonPrimitiveSerializer
    {
        // Writes a primitive value with the serializer's own writers; false when the value is not a primitive.
        internal static bool TryWrite(TextWriter output, object value)
        {
            var buffer = new char[64];
            switch (value)
            {
                case string text: SerializeString(output, text); return true;
                case bool flag: output.Write(flag ? "true" : "false"); return true;
                case char c: SerializeString(output, c.ToString()); return true;
                case Enum e: SerializeString(output, e.ToString()); return true;
                case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _: case long _:
                    WriteSigned(output, Convert.ToInt64(value, CultureInfo.InvariantCulture), buffer); return true;
                case ulong u: output.Write(u.ToString(CultureInfo.InvariantCulture)); return true;
                case float f: output.Write(f.ToString("R", CultureInfo.InvariantCulture)); return true;
                case double d: output.Write(d.ToString("R", CultureInfo.InvariantCulture)); return true;
                case decimal m: WriteDecimal(output, m, buffer); return true;
                case DateTime date: output.Write('"'); FormatDateTime(output, date, null, buffer); output.Write('"'); return true;
                case DateTimeOffset offset: output.Write('"'); FormatDateTime(output, offset, null, buffer); output.Write('"'); return true;
                case TimeSpan span: output.Write('"'); FormatTimeSpan(output, span, buffer); output.Write('"'); return true;
                case Guid _: case Uri _: SerializeString(output, value.ToString()); return true;
                case byte[] bytes: SerializeString(output, Convert.ToBase64String(bytes)); return true;
            }
            return false;
        }

        static void WriteSigned(TextWriter output, long value, char[] buffer)
        {
            if (value < 0) { output.Write('-'); if (value == long.MinValue) { output.Write("9223372036854775808"); return; } value = -value; }
            WriteDigits(output, value, buffer);
        }
    }
}

namespace Foundation.Configuration
{
    public partial class JsonFileConfiguration
    {
        protected override object ParseContent(Stream file) => Foundation.Serialization.Json.JsonParser.ParseObject(new Foundation.Serialization.Json.JsonStream(file), 0, null);
    }
}
