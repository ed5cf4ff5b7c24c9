using System.Runtime.CompilerServices;

namespace Foundation.Security.Tokens
{
    public abstract class HMACOneTimePassword
    {
        // Private Fields
        private int _digits;                // Configured Digits
        private int _codeModifier;          // Code Modifier

        // Configured Digits
        public int Digits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _digits = value;
        }

        // Constructs the password store
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HMACOneTimePassword()
        {
            Digits = 6;
        }
    }
}
