using System;
using System.Collections.Generic;
using System.Text;
using Enterprise;
using Enterprise.Reflection;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Xunit;

namespace Tests.Enterprise
{
	public enum Tier { Basic, Gold }

	[DataRoot("criteria")]
	public class Criteria
	{
		[DataProperty("max", DataSetType.Read, DataSetType.Inherit)] public int? Max { get; set; }
		[DataAttribute("from", DataSetType.Content)] public DateTime From { get; set; }
		[DataProperty("amount")] public decimal Amount { get; set; }
		[DataProperty("rate", Set = DataSetType.Content | DataSetType.Inherit)] public double Rate { get; set; }
		[DataProperty("tier", DataSetType.Request, DataGetType.Text)] public Tier Tier { get; set; }
		[DataList("tags", DataSetType.Content, DataSetType.Inherit)] public List<string> Tags { get; set; }
		[DataProperty("note")] public string Note { get; set; }
		[DataProperty("level")] public Enum<Tier> Level { get; set; }
		[DataProperty("ref")] public OpenIdentifier Ref { get; set; }
		public string Unmapped { get; set; }
	}

	public class Tagged
	{
		[DynamicDataList("labels", DataSetType.Header)] public List<string> Tags { get; set; }
		[DynamicDataEnumeration(DataSetType.Header)] public Tier Tier { get; set; }
	}

	public class SerializationTests
	{
		static string Write(object graph)
		{
			var output = new StringBuilder();
			new JsonTypeSerializer(graph.GetType()).Serialize(graph, output);
			return output.ToString();
		}

		[Fact]
		public void AckWithExceptionsRoundTripsWithWireNames()
		{
			var fault = new ExceptionDetail("Payment failed", new InvalidOperationException("outer", new TimeoutException("inner")), true);
			var ack = new Ack<ExceptionDetail>(400, fault, "Rejected \"payee\"\n");
			ack.Exceptions = new RequestErrorCollection { new RequestError { Code = "E1", Field = "payee", Severity = RequestErrorSeverity.Error, Message = "Unknown" } };

			var json = Write(ack);
			Assert.Contains("\"status_code\":400", json);
			Assert.Contains("\"message\":\"Rejected \\\"payee\\\"\\n\"", json);
			Assert.Contains("\"exceptions\":[{", json);
			Assert.Contains("\"severity\":\"Error\"", json);

			Assert.Contains("\"innerException\":{", json);
			var back = (Ack<ExceptionDetail>)new JsonTypeDeserializer(typeof(Ack<ExceptionDetail>)).Deserialize(json);
			Assert.Equal(400m, back.StatusCode);
			Assert.Equal(ack.Message, back.Message);
			Assert.False(back.Success);
			Assert.Equal(("Payment failed", typeof(InvalidOperationException).FullName, "outer"), (back.Data.Message, back.Data.TypeName, back.Data.ExceptionMessage));
			Assert.Equal("inner", back.Data.InnerException.ExceptionMessage);
			var error = Assert.Single(back.Exceptions);
			Assert.Equal(("E1", "payee", RequestErrorSeverity.Error, "Unknown"), (error.Code, error.Field, error.Severity, error.Message));
		}

		[Fact]
		public void ContractRoundTripsEnumsDatesNumbersListsAndNulls()
		{
			var from = new DateTime(2024, 2, 29, 13, 45, 10, DateTimeKind.Utc);
			var criteria = new Criteria { Max = 25, From = from, Amount = 1234.50m, Rate = 0.1, Tier = Tier.Gold, Tags = new List<string> { "a", "b\u00e9" }, Level = new Enum<Tier>(Tier.Gold), Unmapped = "x" };

			var json = Write(criteria);
			Assert.Contains("\"max\":25", json);
			Assert.Contains("\"tier\":\"Gold\"", json);
			Assert.DoesNotContain("Unmapped", json);
			Assert.DoesNotContain("note", json);

			var back = JsonTypeDeserializer.Deserialize<Criteria>(json);
			Assert.Equal((25, from, DateTimeKind.Utc, 1234.50m, 0.1, Tier.Gold), (back.Max.Value, back.From, back.From.Kind, back.Amount, back.Rate, back.Tier));
			Assert.Equal(new[] { "a", "b\u00e9" }, back.Tags);
			Assert.Null(back.Note);
			Assert.Equal(Tier.Gold, back.Level.Value);
			Assert.Null(back.Unmapped);
		}

		[Fact]
		public void DynamicAttributesKeepTheirNameAndSets()
		{
			Assert.Contains("\"labels\":[\"a\"]", Write(new Tagged { Tags = new List<string> { "a" } }));
			Assert.All(SerializationMaps.GetMembers(typeof(Tagged)).GetRange(0, 2), map => Assert.Equal(DataSetType.Header, map.DataSet));
		}

		[Fact]
		public void PlainDictionaryIsWrittenAsAnObject()
		{
			Assert.Equal("{\"a\":1}", Write(new Dictionary<string, object> { ["a"] = 1 }));
		}

		[Fact]
		public void ParsableStringTypesAreTheirTextOnTheWire()
		{
			var json = Write(new Criteria { Level = new Enum<Tier>(Tier.Gold), Ref = new OpenIdentifier { StringValue = "ACC-7" } });
			Assert.Contains("\"level\":\"Gold\",\"ref\":\"ACC-7\"", json);

			var back = JsonTypeDeserializer.Deserialize<Criteria>("{\"level\":\"Gold\",\"ref\":\"ACC-7\"}");
			Assert.Equal((Tier.Gold, "Gold", "ACC-7"), (back.Level.Value, back.Level.ToParsableString(null), back.Ref.ToParsableString(null)));
		}

		[Fact]
		public void ParserReadsEscapesNestingAndNumbers()
		{
			var tree = (Dictionary<string, object>)new JsonParser().Parse(" {\"a\" : [1, -2.5e1, true, null, \"\\u0041\\/\\t\"], \"b\": {}} ");
			var list = (IList<object>)tree["a"];
			Assert.Equal(new object[] { 1L, -25m, true, null, "A/\t" }, list);
			Assert.Empty((Dictionary<string, object>)tree["b"]);
		}

		[Theory]
		[InlineData("{\"a\":1", 6)]
		[InlineData("{\"a\" 1}", 5)]
		[InlineData("[1,]", 3)]
		[InlineData("{\"a\":tru}", null)]
		[InlineData("\"bad \\x escape\"", 6)]
		[InlineData("{} x", 3)]
		public void MalformedJsonThrowsParserException(string json, int? position)
		{
			var error = Assert.Throws<JsonParserException>(() => new JsonParser().Parse(json));
			Assert.Equal(position, error.Position);
		}

		[Fact]
		public void WrongValueTypeThrowsParserException()
		{
			Assert.Throws<JsonParserException>(() => JsonTypeDeserializer.Deserialize<Criteria>("{\"max\":\"many\"}"));
		}

		[Fact]
		public void PrimitiveCastParsesWithFormatsAndCultures()
		{
			Assert.Equal(12.5m, TypeofCache.GetCasting(typeof(decimal)).Parse("12,5", new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = "," }));
			Assert.Equal(new DateTime(2020, 1, 2), TypeofCache.GetCasting(typeof(DateTime)).Parse("02/01/2020", "dd/MM/yyyy"));
			Assert.Equal(Tier.Gold, TypeofCache.GetCasting(typeof(Tier)).Parse("gold"));
			Assert.False(TypeofCache.GetCasting(typeof(int)).TryParse("x1", out var none));
			Assert.Null(none);
			Assert.Equal(7, new Int32Primitive().PerformOperation(3, BinaryOperationType.Add, 4));
			Assert.Equal(true, new Int32Primitive().PerformOperation(3, BinaryOperationType.LessThan, 4));
		}

		[Fact]
		public void EnumOfTCarriesIdNameAndValue()
		{
			var level = new Enum<Tier>(1);
			Assert.Equal((1, "Gold", Tier.Gold), (level.Id.Value, level.Name, level.Value));
			Assert.Equal("Gold", level.ToParsableString(null));
		}
	}
}
