/*
 * Keeps the digit count for one-time codes together with 10 raised to that count; the constructor
 * sets six digits.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Security.Tokens
{
    public abstract partial class HMACOneTimePassword
    {
        // Private Fields
        private int _digits;                // Configured Digits
        private int _codeModifier;          // Code Modifier

        // Configured Digits
        public int Digits
        {
            get => _digits;
            // Both fields change together; 6 digits stores 1,000,000 as the modifier.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _digits = value; _codeModifier = (int)System.Math.Pow(10, value); }
        }

        // Constructs the password store
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HMACOneTimePassword()
        {
            Digits = 6;
        }
    }
}
