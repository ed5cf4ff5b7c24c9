// Stand-in: PBKDF2's block derivation (RFC 2898) and the helpers the security classes call.
using System;
using System.Security.Cryptography;

namespace Foundation.Security.Cryptography
{
    public partial class PBKDF2
    {
        private byte[] _first;   // S || INT(i), taken from the salt at block 1: Initialize clears the salt after it

        // F(P, S, c, i) = U1 ^ U2 ^ ... ^ Uc, with U1 = PRF(P, S || INT(i)).
        private byte[] Derive()
        {
            if (_block == 1) { _first = new byte[_salt.Length + 4]; Buffer.BlockCopy(_salt, 0, _first, 0, _salt.Length); }
            var first = _first;
            first[^4] = (byte)(_block >> 24); first[^3] = (byte)(_block >> 16); first[^2] = (byte)(_block >> 8); first[^1] = (byte)_block;
            var u = _hmac.ComputeHash(first);
            var t = (byte[])u.Clone();
            for (uint i = 1; i < _iterations; i++)
            {
                u = _hmac.ComputeHash(u);
                for (var j = 0; j < t.Length; j++) t[j] ^= u[j];
            }
            return t;
        }

        public override byte[] GetBytes(int cb)
        {
            var result = new byte[cb];
            for (var offset = 0; offset < cb;)
            {
                if (_startIndex >= _buffer.Length) { _block++; _buffer = Derive(); _startIndex = 0; }
                var n = Math.Min(cb - offset, _buffer.Length - _startIndex);
                Buffer.BlockCopy(_buffer, _startIndex, result, offset, n);
                offset += n; _startIndex += n;
            }
            return result;
        }
    }

    public static class DeriveByteParameters
    {
        public const int PasswordSaltSize = 32;
        public const int PasswordSaltMinSize = 8;
        public const int PasswordIterationsMinimum = 1000;
        public const int PasswordIterationsMaximum = 10000000;
    }

    public static class SecurityBuffer
    {
        public static void ClearBuffer(byte[] buffer) => Array.Clear(buffer, 0, buffer.Length);

        public static byte RandomByte() => (byte)RandomNumberGenerator.GetInt32(256);

        // Resets the HMAC's running state (the fill byte only marks the reset as a wipe).
        public static void Clear(this HMAC hmac, byte fill) => hmac.Initialize();

        internal static HMAC CreateHmac(PseudoRandomFunction prf, byte[] key) => prf switch
        {
            PseudoRandomFunction.HMACSHA1 => new HMACSHA1(key),
            PseudoRandomFunction.HMACSHA256 => new HMACSHA256(key),
            _ => new HMACSHA512(key),
        };
    }
}

namespace Foundation.Serialization
{
    public static class BufferExtensions
    {
        public static byte[] ToBuffer(this string value) => System.Text.Encoding.UTF8.GetBytes(value);
    }
}
