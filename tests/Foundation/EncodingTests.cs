using System;
using Foundation.Encoding;
using Xunit;

namespace FoundationTests
{
    public class EncodingTests
    {
        public static TheoryData<string, string> Encoders => new TheoryData<string, string>
        {
            { "b32", "MZXW6YTBOI" }, { "b32hex", "CPNMUOJ1E8" }, { "b32safe", "" }, { "b64", "Zm9vYmFy" }, { "b64url", "Zm9vYmFy" },
        };

        static IByteArrayEncoding Get(string name) => name switch
        {
            "b32" => Base32.Standard, "b32hex" => Base32.Hex, "b32safe" => Base32.Safe, "b64" => Base64.Standard, _ => Base64.Url,
        };

        [Theory, MemberData(nameof(Encoders))]
        public void RoundTripsEveryLength(string name, string foobar)
        {
            var encoding = Get(name);
            var random = new Random(7);
            for (var length = 0; length < 12; length++)
            {
                var bytes = new byte[length];
                random.NextBytes(bytes);
                Assert.DoesNotContain('\0', encoding.Encode(bytes));
                Assert.Equal(bytes, encoding.GetBytes(encoding.Encode(bytes)));
            }
            if (foobar != "") Assert.Equal(foobar, encoding.Encode(System.Text.Encoding.ASCII.GetBytes("foobar")));
        }

        [Fact]
        public void Base64StandardPadsAndUrlDoesNot()
        {
            var bytes = new byte[] { 0xfb, 0xff };
            Assert.Equal("+/8=", Base64.Standard.Encode(bytes));
            Assert.Equal("-_8", Base64.Url.Encode(bytes));
        }

        [Theory]
        [InlineData("b32", "A")]      // a length no byte count gives
        [InlineData("b32", "MZ!W")]   // a character outside the set
        [InlineData("b32", "MZ")]     // unused trailing bits set
        [InlineData("b64", "Zm9v*")]
        [InlineData("b64url", "+/8")] // standard characters in the URL set
        public void RefusesBadInput(string name, string text)
        {
            Assert.False(Get(name).TryGetBytes(text, out _));
            Assert.Throws<FormatException>(() => Get(name).GetBytes(text));
        }
    }
}
