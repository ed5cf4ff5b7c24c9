using System.Security.Cryptography;
using Foundation;
using Foundation.Security.Cryptography;
using Xunit;

namespace FoundationTests
{
    public class SecurityTests
    {
        static byte[] Salt() => System.Text.Encoding.ASCII.GetBytes("0123456789abcdef");

        [Fact]
        public void Pbkdf2AcceptsTheRightPasswordOnly()
        {
            var stored = new PBKDF2("correct horse", Salt(), 2000).GetBytes(64);
            Assert.Equal(Rfc2898DeriveBytes.Pbkdf2("correct horse", Salt(), 2000, HashAlgorithmName.SHA512, 64), stored);
            Assert.Equal(stored, new PBKDF2("correct horse", Salt(), 2000).GetBytes(64));
            Assert.NotEqual(stored, new PBKDF2("correct horsE", Salt(), 2000).GetBytes(64));
        }

        [Fact]
        public void Pbkdf2MatchesRfc6070PastTheFirstBlock()
        {
            var key = new PBKDF2("passwordPASSWORDpassword", System.Text.Encoding.ASCII.GetBytes("saltSALTsaltSALTsaltSALTsaltSALTsalt"), 4096, PseudoRandomFunction.HMACSHA1).GetBytes(25);
            Assert.Equal(System.Convert.FromHexString("3d2eec4fe41c849b80c8d83662c0e44a8b291a964cf2f07038"), key);
        }

        [Fact]
        public void Pbkdf2KeepsTheCallersSaltAndRestartsTheSameKeyOnReset()
        {
            var salt = Salt();
            using (var derive = new PBKDF2("correct horse", salt, 2000))
            {
                var key = derive.GetBytes(64);
                derive.Reset();
                Assert.Equal(key, derive.GetBytes(64));
            }
            Assert.Equal(Salt(), salt);
        }

        [Fact]
        public void Pbkdf2RefusesAShortSalt()
        {
            Assert.Throws<ArgumentInvalidException>(() => new PBKDF2("pw", new byte[4]));
        }
    }
}

namespace FoundationTests
{
    using System;
    using Foundation.Security.Tokens;

    public class OneTimePasswordTests
    {
        static readonly byte[] Secret = System.Text.Encoding.ASCII.GetBytes("12345678901234567890");

        [Fact]
        public void HotpMatchesTheRfcCodesPerCounter()
        {
            var hotp = new CounterBasedPassword();
            Assert.Equal("755224", hotp.GetCode(Secret, 0));
            Assert.Equal("287082", hotp.GetCode(Secret, 1));
            Assert.NotEqual(hotp.GetCode(Secret, 1), hotp.GetCode(System.Text.Encoding.ASCII.GetBytes("another secret"), 1));
        }

        [Fact]
        public void TotpMatchesWithinATimeStepOnly()
        {
            var totp = new TimeBasedPassword { Digits = 8 };
            var t = DateTimeOffset.FromUnixTimeSeconds(59);
            Assert.Equal("94287082", totp.GetCode(Secret, t));
            Assert.Equal(totp.GetCode(Secret, t), totp.GetCode(Secret, DateTimeOffset.FromUnixTimeSeconds(31)));
            Assert.NotEqual(totp.GetCode(Secret, t), totp.GetCode(Secret, DateTimeOffset.FromUnixTimeSeconds(60)));
            Assert.Throws<Foundation.ArgumentInvalidException>(() => totp.Interval = 2);
        }
    }
}
