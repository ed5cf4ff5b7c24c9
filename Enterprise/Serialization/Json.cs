// Stand-in: the missing pieces of the JSON serializer (JsonTypeSerializer.BuildDictionary, Json.Render, JsonStringEncoder, JsonString).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Enterprise.Reflection;

namespace Enterprise.Serialization
{
	public static class Json
	{
		public static string Render(object value)
		{
			var output = new StringBuilder();
			Render(value, output);
			return output.ToString();
		}

		static void Render(object value, StringBuilder output)
		{
			switch (value)
			{
				case null: output.Append("null"); break;
				case string text: output.Append('"').Append(JsonObject.Encoding.Encode(text)).Append('"'); break;
				case bool flag: output.Append(flag ? "true" : "false"); break;
				case char c: Render(c.ToString(), output); break;
				case Enum e: Render(e.ToString(), output); break;
				case DateTime date: Render(date.ToString("o", CultureInfo.InvariantCulture), output); break;
				case DateTimeOffset date: Render(date.ToString("o", CultureInfo.InvariantCulture), output); break;
				case TimeSpan span: Render(span.ToString("c", CultureInfo.InvariantCulture), output); break;
				case Guid id: Render(id.ToString(), output); break;
				case byte[] bytes: Render(Convert.ToBase64String(bytes), output); break;
				case float f when float.IsNaN(f) || float.IsInfinity(f): output.Append("null"); break;
				case double d when double.IsNaN(d) || double.IsInfinity(d): output.Append("null"); break;
				case IFormattable number when value.GetType().IsPrimitive || value is decimal: output.Append(number.ToString(value is float || value is double ? "R" : null, CultureInfo.InvariantCulture)); break;
				case IDictionary<string, object> complex:
					output.Append('{');
					var first = true;
					foreach (var pair in complex.Where(p => p.Value != null))
					{
						if (!first) output.Append(',');
						first = false;
						Render(pair.Key, output);
						output.Append(':');
						Render(pair.Value, output);
					}
					output.Append('}');
					break;
				case IEnumerable list:
					output.Append('[');
					var next = false;
					foreach (var item in list)
					{
						if (next) output.Append(',');
						next = true;
						Render(item, output);
					}
					output.Append(']');
					break;
				default: Render(value.ToString(), output); break;
			}
		}

		internal static bool IsValue(object value) => value == null || value is string || value is byte[] || PrimitiveHelper.IsPrimitive(value.GetType());

		// [PrimaryKey(DataValue.ParsableString)] on an IParsableString: one value on the wire, its parsable text.
		internal static bool IsParsable(Type type) => typeof(IParsableString).IsAssignableFrom(type) && type.GetCustomAttribute<PrimaryKeyAttribute>(true)?.Value == DataValue.ParsableString;
	}

	public partial class JsonTypeSerializer
	{
		protected virtual Dictionary<string, object> BuildDictionary(object graph, int depth, JsonSerializationOptions options, DataBaseMap map)
		{
			if (graph == null) return null;
			var values = new Dictionary<string, object>();
			foreach (var member in SerializationMaps.GetMembers(graph.GetType()))
			{
				if (!member.Accessor.CanRead) continue;
				SetProperty(values, member.TypeName, BuildValue(member.Accessor.GetValue(graph), depth + 1, options, member), options?.EmitNulls);
			}
			return values;
		}

		private object BuildValue(object value, int depth, JsonSerializationOptions options, DataBaseMap map)
		{
			if (Json.IsValue(value)) return value;
			if (Json.IsParsable(value.GetType())) return ((IParsableString)value).ToParsableString(null);
			if (value is IDictionary dictionary && !SerializationMaps.GetMembers(value.GetType()).Any())
			{
				var result = new Dictionary<string, object>();
				foreach (DictionaryEntry entry in dictionary) result[Convert.ToString(entry.Key, CultureInfo.InvariantCulture)] = BuildValue(entry.Value, depth + 1, options, map);
				return result;
			}
			if (value is IEnumerable list && !SerializationMaps.GetMembers(value.GetType()).Any())
			{
				var items = new List<object>();
				foreach (var item in list) items.Add(BuildValue(item, depth + 1, options, map));
				return items;
			}
			return BuildDictionary(value, depth, options, map);
		}

		protected virtual Dictionary<string, object> BuildDictionary(object graph, int depth, JsonSerializationOptions options, DataBaseMap map, IDataOutputMap output, string name, Type asType, out Type responsible)
		{
			responsible = graph?.GetType() ?? asType;
			if (graph is IEnumerable list && !Json.IsValue(graph) && !SerializationMaps.GetMembers(graph.GetType()).Any())
			{
				var built = BuildValue(graph, depth, options, map);
				return built as Dictionary<string, object> ?? new Dictionary<string, object> { { "_values", ((IEnumerable<object>)built).Select(Json.Render).Cast<object>().ToList() } };
			}
			return BuildDictionary(graph, depth, options, map);
		}
	}

	public partial class JsonStringEncoder
	{
		public string Encode(string value)
		{
			var builder = new StringBuilder(value.Length + 8);
			foreach (var c in value)
			{
				switch (c)
				{
					case '"': builder.Append("\\\""); break;
					case '\\': builder.Append("\\\\"); break;
					case '\b': builder.Append("\\b"); break;
					case '\f': builder.Append("\\f"); break;
					case '\n': builder.Append("\\n"); break;
					case '\r': builder.Append("\\r"); break;
					case '\t': builder.Append("\\t"); break;
					default:
						if (c < ' ' || c == '\u2028' || c == '\u2029') AppendCharAsUnicodeJavaScript(builder, c);
						else builder.Append(c);
						break;
				}
			}
			return builder.ToString();
		}

		public string Decode(string value)
		{
			var builder = new StringBuilder(value.Length);
			for (var i = 0; i < value.Length; i++)
			{
				var c = value[i];
				if (c != '\\') { builder.Append(c); continue; }
				if (++i >= value.Length) throw new JsonParserException("Unterminated escape sequence.") { Position = i };
				switch (value[i])
				{
					case '"': builder.Append('"'); break;
					case '\\': builder.Append('\\'); break;
					case '/': builder.Append('/'); break;
					case 'b': builder.Append('\b'); break;
					case 'f': builder.Append('\f'); break;
					case 'n': builder.Append('\n'); break;
					case 'r': builder.Append('\r'); break;
					case 't': builder.Append('\t'); break;
					case 'u':
						if (i + 4 >= value.Length || !int.TryParse(value.Substring(i + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var code))
							throw new JsonParserException("Invalid unicode escape sequence.") { Position = i };
						builder.Append((char)code);
						i += 4;
						break;
					default: throw new JsonParserException("Invalid escape sequence.") { Position = i, Character = value[i] };
				}
			}
			return builder.ToString();
		}
	}
}
