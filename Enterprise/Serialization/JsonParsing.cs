// Stand-in: the missing parse and read pieces of JsonParser, JsonString and JsonTypeDeserializer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Enterprise.Reflection;

namespace Enterprise.Serialization
{
	internal partial class JsonString
	{
		internal char? Peek => _position < _message.Length ? _message[_position] : (char?)null;

		internal string Slice(int start) => _message.Substring(start, _position - start);

		internal void Skip() => _position++;
	}

	public partial class JsonParser
	{
		public object Parse(string json)
		{
			Contract.NotNull(nameof(json), json);
			if (_maxLength > 0 && json.Length > _maxLength) throw new JsonParserException("The JSON text exceeds the maximum length.") { Position = _maxLength };
			var input = new JsonString(json);
			var result = ParseValue(input, 0);
			ParseWhitespace(input);
			if (input.Peek != null) throw Unexpected(input);
			return result;
		}

		static JsonParserException Unexpected(JsonString input)
			=> input.Peek == null ? new JsonParserException("Unexpected end of JSON text.") { Position = input.Position }
				: new JsonParserException("Unexpected character '" + input.Peek + "'.") { Position = input.Position, Character = input.Peek };

		static void ParseWhitespace(JsonString input)
		{
			while (input.Peek != null && char.IsWhiteSpace(input.Peek.Value)) input.Skip();
		}

		static void Expect(JsonString input, char c)
		{
			ParseWhitespace(input);
			if (input.Peek != c) throw Unexpected(input);
			input.Skip();
		}

		object ParseValue(JsonString input, int depth)
		{
			if (_maxRecursion > 0 && depth > _maxRecursion) throw new JsonParserException("The JSON text is nested too deeply.") { Position = input.Position };
			ParseWhitespace(input);
			switch (input.Peek)
			{
				case '{': return ParseObject(input, depth);
				case '[': return ParseArray(input, depth);
				case '"': return ParseString(input);
				case 't': ParseKeyword(input, _true); return true;
				case 'f': ParseKeyword(input, _false); return false;
				case 'n': ParseKeyword(input, _null); return null;
				case char c when c == '-' || char.IsDigit(c): return ParseNumber(input);
				default: throw Unexpected(input);
			}
		}

		Dictionary<string, object> ParseObject(JsonString input, int depth)
		{
			var result = new Dictionary<string, object>();
			input.Skip();
			ParseWhitespace(input);
			if (input.Peek == '}') { input.Skip(); return result; }
			while (true)
			{
				ParseWhitespace(input);
				if (input.Peek != '"') throw Unexpected(input);
				var key = ParseString(input);
				Expect(input, ':');
				result[key] = ParseValue(input, depth + 1);
				ParseWhitespace(input);
				if (input.Peek == '}') { input.Skip(); return result; }
				Expect(input, ',');
			}
		}

		JsonContentCollection ParseArray(JsonString input, int depth)
		{
			var result = new JsonContentCollection();
			input.Skip();
			ParseWhitespace(input);
			if (input.Peek == ']') { input.Skip(); return result; }
			while (true)
			{
				result.Add(ParseValue(input, depth + 1));
				ParseWhitespace(input);
				if (input.Peek == ']') { input.Skip(); return result; }
				Expect(input, ',');
			}
		}

		static string ParseString(JsonString input)
		{
			input.Skip();
			var start = input.Position;
			while (input.Peek != '"')
			{
				if (input.Peek == null || input.Peek < ' ') throw Unexpected(input);
				if (input.Peek == '\\') input.Skip();
				input.Skip();
			}
			var raw = input.Slice(start);
			input.Skip();
			try { return JsonObject.Encoding.Decode(raw); }
			catch (JsonParserException e) { throw new JsonParserException(e.Message, e) { Position = start + e.Position, Character = e.Character }; }
		}

		static object ParseNumber(JsonString input)
		{
			var start = input.Position;
			while (input.Peek is char c && (char.IsDigit(c) || c == '-' || c == '+' || c == '.' || c == 'e' || c == 'E')) input.Skip();
			var text = input.Slice(start);
			var culture = Culture ?? CultureInfo.InvariantCulture;
			if (text.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && long.TryParse(text, NumberStyles.AllowLeadingSign, culture, out var whole)) return whole;
			if (decimal.TryParse(text, NumberStyles.Float, culture, out var exact)) return exact;
			if (double.TryParse(text, NumberStyles.Float, culture, out var real)) return real;
			throw new JsonParserException("Invalid number '" + text + "'.") { Position = start };
		}
	}

	public partial class JsonTypeDeserializer
	{
		public object Deserialize(string json, JsonDeserializationOptions options = null)
			=> Read(new JsonParser().Parse(json), Map.Type, options ?? new JsonDeserializationOptions());

		public object Deserialize(TextReader reader, JsonDeserializationOptions options = null) => Deserialize(reader.ReadToEnd(), options);

		public static T Deserialize<T>(string json, JsonDeserializationOptions options = null) => (T)new JsonTypeDeserializer(typeof(T)).Deserialize(json, options);

		object Read(object node, Type type, JsonDeserializationOptions options)
		{
			var target = Nullable.GetUnderlyingType(type) ?? type;
			if (node == null) return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
			if (target == typeof(object)) return node;
			if (node is Dictionary<string, object> complex) return ReadComplex(complex, target, options);
			if (node is JsonContentCollection list) return ReadList(list, target, options);
			if (target.IsInstanceOfType(node)) return node;
			if (node is string parsable && Json.IsParsable(target))   // the text goes into the type's [DataText] member, which it parses from
			{
				var instance = Activator.CreateInstance(target, true);
				SerializationMaps.GetMembers(target).OfType<DataTextMap>().Single().Accessor.SetValue(instance, parsable, true);
				return instance;
			}
			try
			{
				if (node is string text)
					return TypeofCache.GetCasting(target) is var cast && cast is PrimitiveCast ? cast.Parse(text, null, CultureInfo.InvariantCulture) : cast.Parse(text);
				return PrimitiveHelper.Cast(node, target);
			}
			catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidCastException || e is NotSupportedException)
			{
				throw new JsonParserException("Cannot read '" + node + "' as " + target.Name + ".", e);
			}
		}

		object ReadComplex(Dictionary<string, object> complex, Type type, JsonDeserializationOptions options)
		{
			var concrete = SerializationMaps.Concrete(type);
			var instance = Activator.CreateInstance(concrete, true);
			var members = SerializationMaps.GetMembers(concrete);
			if (members.Count == 0 && instance is IDictionary dictionary)
			{
				var valueType = concrete.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>))?.GetGenericArguments()[1] ?? typeof(object);
				foreach (var pair in complex) dictionary[pair.Key] = Read(pair.Value, valueType, options);
				return instance;
			}
			foreach (var pair in complex)
			{
				var member = members.FirstOrDefault(m => m.TypeName == pair.Key);
				if (member == null)
				{
					if (options.ThrowOnUnknown && (options.SkipKeys == null || !options.SkipKeys.Contains(pair.Key)))
						throw new JsonParserException("Unknown member '" + pair.Key + "' for " + concrete.Name + ".");
					continue;
				}
				if (member.Accessor.CanWrite) member.Accessor.SetValue(instance, Read(pair.Value, member.Accessor.ArgumentType, options), true);
			}
			return instance;
		}

		object ReadList(JsonContentCollection list, Type type, JsonDeserializationOptions options)
		{
			var itemType = SerializationMaps.ItemType(type);
			var items = list.Select(item => Read(item, itemType, options)).ToList();
			if (type.IsArray)
			{
				var array = Array.CreateInstance(itemType, items.Count);
				for (var i = 0; i < items.Count; i++) array.SetValue(items[i], i);
				return array;
			}
			var concrete = SerializationMaps.Concrete(type);
			var instance = Activator.CreateInstance(concrete, true);
			var collection = TypeofCache.GetCollection(concrete);
			foreach (var item in items) collection.Add(instance, item);
			return instance;
		}
	}
}
