using System.Runtime.CompilerServices;
using Foundation.Security.Cryptography;

namespace Foundation.Security.Tokens
{
    public partial class CounterBasedPassword : HMACOneTimePassword
    {
        // Constructs a Counter Based One-Time Password
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CounterBasedPassword()
        {
        }
    }
}
