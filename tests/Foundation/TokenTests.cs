using System.Collections.Generic;
using System.Security.Cryptography;
using Foundation.Security.Tokens;
using Xunit;

namespace FoundationTests
{
    public class TokenTests
    {
        static readonly byte[] Key = System.Text.Encoding.ASCII.GetBytes("a-shared-secret-of-32-bytes-long");

        [Fact]
        public void IssuedTokenIsVerifiedAndReadBack()
        {
            var token = new JsonWebToken(new Dictionary<string, object> { ["kid"] = "k1" }, new Dictionary<string, object> { ["sub"] = "ana", ["admin"] = true });
            var text = token.Encode(Key);

            Assert.Equal(3, text.Split('.').Length);
            var read = JsonWebToken.Decode(text, Key);
            Assert.Equal("ana", read.Payload["sub"]);
            Assert.Equal(true, read.Payload["admin"]);
            Assert.Equal("HS256", read.Headers["alg"]);
            Assert.Equal("k1", read.Headers["kid"]);
        }

        [Fact]
        public void AppendedClaimsAreInTheSignedToken()
        {
            var token = new JsonWebToken(new Dictionary<string, object> { ["admin"] = true });
            token.AppendSubject("ana");
            token.AppendNonce(128);
            token.AppendTimestamp(true);

            var read = JsonWebToken.Decode(token.Encode(Key), Key).Payload;
            Assert.Equal(("ana", true, 22), (read["sub"], read["admin"], ((string)read["nonce"]).Length));
            Assert.Equal(token.Payload["iat"], System.Convert.ToInt64(read["iat"]));
        }

        [Fact]
        public void DefaultNonceIs128Bits()
        {
            var token = new JsonWebToken();
            token.AppendNonce();

            Assert.Equal(22, ((string)token.Payload["nonce"]).Length);
        }

        [Fact]
        public void TamperedOrForeignTokenFails()
        {
            var text = new JsonWebToken(new Dictionary<string, object> { ["sub"] = "ana" }).Encode(Key);
            var parts = text.Split('.');
            var forged = parts[0] + "." + new JsonWebToken(new Dictionary<string, object> { ["sub"] = "eve" }).Encode(Key).Split('.')[1] + "." + parts[2];

            Assert.Throws<CryptographicException>(() => JsonWebToken.Decode(forged, Key));
            Assert.Throws<CryptographicException>(() => JsonWebToken.Decode(text, System.Text.Encoding.ASCII.GetBytes("another-secret")));
        }
    }
}
