// Stand-in: RFC 4226 HOTP code computation and its counter- and time-based (RFC 6238) uses.
using System;
using System.Security.Cryptography;

namespace Foundation.Security.Tokens
{
    public abstract partial class HMACOneTimePassword
    {
        // HMAC-SHA1 of the big-endian counter, dynamically truncated to Digits decimal digits.
        protected string ComputeCode(byte[] secret, long counter)
        {
            if (secret == null) throw new ArgumentNullException(nameof(secret));
            var message = new byte[8];
            for (var i = 7; i >= 0; i--, counter >>= 8) message[i] = (byte)counter;
            using var hmac = new HMACSHA1(secret);
            var hash = hmac.ComputeHash(message);
            var offset = hash[hash.Length - 1] & 0xF;
            var binary = ((hash[offset] & 0x7F) << 24) | (hash[offset + 1] << 16) | (hash[offset + 2] << 8) | hash[offset + 3];
            return (binary % _codeModifier).ToString().PadLeft(_digits, '0');
        }
    }

    public partial class CounterBasedPassword
    {
        public string GetCode(byte[] secret, long counter) => ComputeCode(secret, counter);
    }

    public partial class TimeBasedPassword
    {
        public string GetCode(byte[] secret, DateTimeOffset time) => ComputeCode(secret, time.ToUnixTimeSeconds() / Interval);
    }
}
