using System.Collections.Generic;
using Foundation.Serialization;
using Foundation.Serialization.Json;
using Xunit;

namespace FoundationTests
{
    public class JsonTests
    {
        [DataObject("address")]
        public class Address
        {
            [DataProperty("city")] public string City { get; set; }
            [DataProperty("zip")] public int Zip { get; set; }
        }

        [DataObject("customer")]
        public class Customer
        {
            [DataProperty("name")] public string Name { get; set; }
            [DataProperty("active")] public bool Active { get; set; }
            [DataProperty("balance")] public decimal Balance { get; set; }
            [DataProperty("home")] public Address Home { get; set; }
            [DataProperty("tags")] public List<string> Tags { get; set; }
        }

        [Fact]
        public void ObjectGraphRoundTrips()
        {
            var customer = new Customer { Name = "Ana \"A\"", Active = true, Balance = -12.5m, Home = new Address { City = "Quito", Zip = 170150 }, Tags = new List<string> { "vip", "new" } };

            var json = JsonSerializer.Serialize(customer);
            Assert.Contains("\"name\":\"Ana \\\"A\\\"\"", json);

            var back = JsonDeserializer.Deserialize<Customer>(json);
            Assert.Equal(customer.Name, back.Name);
            Assert.True(back.Active);
            Assert.Equal(-12.5m, back.Balance);
            Assert.Equal("Quito", back.Home.City);
            Assert.Equal(170150, back.Home.Zip);
            Assert.Equal(new[] { "vip", "new" }, back.Tags);
        }

        [Fact]
        public void ControlCharacterIsEscapedAndReadBack()
        {
            var json = JsonSerializer.Serialize(new Customer { Name = "a\u0001b" });
            Assert.Contains("\"name\":\"a\\u0001b\"", json);

            Assert.Equal("a\u0001b", JsonDeserializer.Deserialize<Customer>(json).Name);
        }

        [Fact]
        public void LineCommentEndsAtTheNewline()
        {
            var input = new JsonString("// note\n{\"name\":\"x\"}");
            JsonParser.ParseComment(input);

            Assert.Equal('{', input.Peek);
        }

        [Theory]
        [InlineData("{\"name\":\"x\"")]
        [InlineData("{\"name\" \"x\"}")]
        [InlineData("{\"name\":tru}")]
        [InlineData("{\"name\":\"x\"} 1")]
        public void MalformedJsonIsRefused(string json)
        {
            Assert.Throws<JsonParserException>(() => JsonDeserializer.Deserialize<Customer>(json));
        }
    }
}
