/*
 * Builds a JSON Web Token whose header and payload are dictionaries keyed by string, with a
 * base64url form of the serialized payload kept beside them. Each assignment to Payload, whether
 * direct, from a constructor or through EncodedPayload, serializes it to JSON, encodes the UTF-8
 * bytes as base64url and stores the text in _encodedPayload. The Append methods write single
 * entries straight into the dictionaries: algorithm and type headers, the subject, a random nonce
 * and an issued-at time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Foundation.Serialization.Json;

namespace Foundation.Security.Tokens
{
    public partial class JsonWebToken
    {
        // Field Constants
        private static readonly string _headerAlgorithm = "alg";
        private static readonly string _headerType = "typ";
        private static readonly string _payloadSubject = "sub";

        // Private Fields
        private string _encodedPayload;
        private string _signature;
        private Dictionary<string, object> _headers = new Dictionary<string, object>();
        private Dictionary<string, object> _payload = new Dictionary<string, object>();

        // Internal Field
        private static readonly RandomNumberGenerator _rng = RandomNumberGenerator.Create();





        // Constructs an empty JSON Web Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonWebToken()
        {
        }

        // Constructs a Json Web Token with a Payload
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonWebToken(Dictionary<string, object> content)
        {
            Payload = content;
        }

        // Constructs a Json Web Token with a Headers and Payload
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonWebToken(Dictionary<string, object> headers, Dictionary<string, object> content)
        {
            // Headers keeps the caller's dictionary reference as is, while Payload goes through
            // its setter and is encoded at once.
            Headers = headers;
            Payload = content;
        }

        // Encoded Payload of the Token
        protected internal string EncodedPayload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _encodedPayload = value;
                // Decodes the base64url text and deserializes it, and the Payload setter then
                // replaces _encodedPayload with the encoding of that dictionary.
                Payload = JsonSerializer.Deserialize<Dictionary<string, object>>(value.FromBase64Url());
            }
        }

        // Payload Signature
        protected internal string Signature
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _signature = value;
        }

        // Payload Headers
        public Dictionary<string, object> Headers
        {
            get => _headers;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _headers = value;
        }

        // Payload Data
        public Dictionary<string, object> Payload
        {
            get => _payload;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _payload = value;
                // Base64url without padding: standard Base64, trailing '=' removed, '+' to '-' and
                // '/' to '_'; the bytes FB FF give "+/8=", then "-_8".
                _encodedPayload = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value))).TrimEnd('=').Replace("+", "-").Replace("/", "_");
            }
        }



        // Appends JWT Headers
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendHeaders(string algorithm, string type = "JWT")
        {
            // A null argument leaves any existing entry alone, and a non-null one overwrites the
            // "alg" or "typ" key.
            if (algorithm != null) _headers[_headerAlgorithm] = algorithm;
            if (type != null) _headers[_headerType] = type;
        }

        // Appends JWT Subject
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendSubject(string value)
        {
            // Writes straight into _payload, so _encodedPayload still holds the encoding from the
            // last Payload assignment.
            if (value != null) _payload[_payloadSubject] = value;
        }

        // Appends JWT Nonce Data (Probably for One-Time use in 128 or 256 bits)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendNonce(int size = 128, string name = "nonce")
        {
            // size counts bits in 0..512 and is rounded down to whole bytes: 128 gives 16 bytes
            // and 22 characters, 12 gives 1 byte, and 0 gives an empty string. A null name throws
            // only after the random bytes are drawn.
            if (size < 0 || size > 512) throw new ArgumentInvalidException(nameof(size));

            // Buffer for the Key
            var keyBuffer = new byte[(size - size % 8) / 8];

            // Generates a Key
            _rng.GetBytes(keyBuffer);

            // Appends the Nonce
            _payload[name ?? throw new ArgumentNullException(nameof(name))] = Convert.ToBase64String(keyBuffer).TrimEnd('=').Replace("+", "-").Replace("/", "_");
        }

        // Appends JWT Timestamp data (Basic)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendTimestamp(bool useUnixTimestamp = false, string name = "iat")
        {
            // With useUnixTimestamp the value is Epoch1970.GetUnixMilliseconds() boxed as object,
            // otherwise the local DateTime.Now; a null name throws before either is computed.
            _payload[name ?? throw new ArgumentNullException(nameof(name))] = useUnixTimestamp ? (object)Epoch1970.GetUnixMilliseconds() : DateTime.Now;
        }
    }
}
