// Stand-in: signing and reading JSON web tokens (HS256) and the base64url/epoch helpers the token calls.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Foundation.Encoding;
using Foundation.Serialization.Json;

namespace Foundation
{
    public static class Epoch1970
    {
        public static long GetUnixMilliseconds() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public static class Base64UrlExtensions
    {
        public static string FromBase64Url(this string value) => System.Text.Encoding.UTF8.GetString(Base64.Url.GetBytes(value));

        public static string ToBase64Url(this string value) => Base64.Url.Encode(System.Text.Encoding.UTF8.GetBytes(value));
    }
}

namespace Foundation.Security.Tokens
{
    public partial class JsonWebToken
    {
        // Issues the token as header.payload.signature (the payload as it is now, claims appended included), signed with HMAC-SHA256 over the first two parts.
        public string Encode(byte[] key)
        {
            AppendHeaders("HS256");
            var content = JsonSerializer.Serialize(_headers).ToBase64Url() + "." + JsonSerializer.Serialize(_payload).ToBase64Url();
            Signature = Sign(content, key);
            return content + "." + _signature;
        }

        // Reads a token and checks its signature; a token signed with another key or changed on the way is refused.
        public static JsonWebToken Decode(string token, byte[] key)
        {
            var parts = token?.Split('.');
            if (parts == null || parts.Length != 3) throw new FormatException("A JSON web token has three parts.");
            var headers = JsonSerializer.Deserialize<Dictionary<string, object>>(parts[0].FromBase64Url());
            if (!headers.TryGetValue("alg", out var algorithm) || !"HS256".Equals(algorithm)) throw new CryptographicException("The token's algorithm is not HS256.");
            var expected = Sign(parts[0] + "." + parts[1], key);
            if (!CryptographicOperations.FixedTimeEquals(System.Text.Encoding.ASCII.GetBytes(expected), System.Text.Encoding.ASCII.GetBytes(parts[2])))
                throw new CryptographicException("The token's signature does not match.");
            return new JsonWebToken { Headers = headers, EncodedPayload = parts[1], Signature = parts[2] };
        }

        static string Sign(string content, byte[] key)
        {
            using (var hmac = new HMACSHA256(key)) return Base64.Url.Encode(hmac.ComputeHash(System.Text.Encoding.ASCII.GetBytes(content)));
        }
    }
}

namespace Foundation.Serialization.Json
{
    public static partial class JsonSerializer
    {
        public static T Deserialize<T>(string json) => JsonDeserializer.Deserialize<T>(json);
    }
}
