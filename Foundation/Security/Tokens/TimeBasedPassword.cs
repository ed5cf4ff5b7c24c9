using System.Runtime.CompilerServices;
using Foundation.Security.Cryptography;

namespace Foundation.Security.Tokens
{
    public partial class TimeBasedPassword : HMACOneTimePassword
    {
        // private fields
        private int _interval;              // Rotation interval

        // Constructs a time based one time password
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeBasedPassword()
        {
            Interval = 30;
        }

        // Refresh Interval (Minimum 5s, Maximum 180s)
        public int Interval
        {
            get => _interval;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value < 5 || value > 180) throw new ArgumentInvalidException(nameof(value));
                _interval = value;
            }
        }

    }
}
