/*
 * A DeriveBytes subclass that keys an HMAC with the password and derives output block by block.
 * Each constructor settles a salt, either fresh random bytes or a copy of the caller's array, then
 * creates the HMAC, stores the iteration count and calls Initialize, which sets the block counter
 * to 1 and fills _buffer through Derive. Reset returns to that starting state, and Dispose
 * overwrites the salt with random bytes and clears the HMAC and the derived buffer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Foundation.Serialization;

// General Algorithm Reference: https://tools.ietf.org/html/rfc2898

namespace Foundation.Security.Cryptography
{
    public partial class PBKDF2 : DeriveBytes
    {
        // Private Fields
        private static RandomNumberGenerator _rng = RandomNumberGenerator.Create();
        /// <summary>
        /// Holds the output of the latest Derive call; Initialize and Reset refill it and Dispose
        /// zeroes it.
        /// </summary>
        private byte[] _buffer;
        private byte[] _salt;
        private HMAC _hmac;
        /// <summary>
        /// Stored unsigned, cast from the int given to a constructor or to the IterationCount
        /// setter.
        /// </summary>
        private uint _iterations;
        /// <summary>
        /// Block counter, set to 1 before the first Derive in both Initialize and Reset.
        /// </summary>
        private uint _block;
        /// <summary>
        /// Positions within _buffer; Reset puts both back to 0.
        /// </summary>
        private int _startIndex;
        private int _endIndex;

        // Constructs a PKCS2 without a predefined salt
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PBKDF2(string password, int? saltSize = null, int iterations = 120000, PseudoRandomFunction prf = PseudoRandomFunction.HMACSHA512) : this(password.ToBuffer(), saltSize??DeriveByteParameters.PasswordSaltSize, iterations, prf)
        {
        }

        // Constructs a PBKDF2 without a predefined Salt
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PBKDF2(byte[] password, int? saltSize = null, int iterations = 120000, PseudoRandomFunction prf = PseudoRandomFunction.HMACSHA512)
        {
            // A null saltSize makes both comparisons false and falls through to
            // DeriveByteParameters.PasswordSaltSize; an explicit size must lie in 1..512, so 0 or
            // 513 throws.
            if (saltSize <= 0 || saltSize > 512) throw new ArgumentInvalidException(nameof(saltSize));
            _salt = new byte [saltSize ?? DeriveByteParameters.PasswordSaltSize];

            // Filled from the shared static generator, so each instance built this way gets its
            // own random salt.
            _rng.GetBytes(_salt);
            // The HMAC is keyed by the password bytes with the chosen function, HMAC-SHA512 by
            // default, whose 512-bit hash makes BlockSize 64.
            _hmac = SecurityBuffer.CreateHmac(prf, password); _iterations = (uint)iterations;
            Initialize();
        }

        // Constructs a PBKDF2 with a predefied salt
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PBKDF2(string password, byte[] salt, int iterations = 120000, PseudoRandomFunction prf = PseudoRandomFunction.HMACSHA512) : this(password.ToBuffer(), salt, iterations, prf)
        {
        }

        // Constructs a PBKDF2 with a predefined salt
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PBKDF2(byte[] password, byte[] salt, int iterations = 120000, PseudoRandomFunction prf = PseudoRandomFunction.HMACSHA512)
        {
            if (salt == null) throw new ArgumentNullException(nameof(salt));
            // Salts shorter than DeriveByteParameters.PasswordSaltMinSize are refused before
            // anything is stored.
            if (salt.Length < DeriveByteParameters.PasswordSaltMinSize) throw new ArgumentInvalidException(nameof(salt));
            // Cloned so later changes to the caller's array cannot alter this instance's salt.
            _salt = (byte[])salt.Clone();
            _hmac = SecurityBuffer.CreateHmac(prf, password); _iterations = (uint)iterations;
            Initialize();
        }

        // Configured Number of Iterations
        public int IterationCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only PasswordIterationsMinimum through PasswordIterationsMaximum inclusive are
                // accepted; anything else throws and leaves _iterations unchanged.
                if (value < DeriveByteParameters.PasswordIterationsMinimum || value > DeriveByteParameters.PasswordIterationsMaximum) throw new ArgumentInvalidException(nameof(value));
                _iterations = (uint)value;
            }
        }

        // Salt
        public byte[] Salt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (value.Length < 8) throw new ArgumentInvalidException(nameof(value));
                _salt = (byte[])value.Clone();
            }
        }

        // Hash Size
        public int BlockSize { [MethodImpl(MethodImplOptions.NoInlining)] get => _hmac.HashSize / 8; }

        // Internal Initialization of PBKDF2
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initialize()
        {
            // Prepares HMAC
            _hmac.Initialize();

            // Prepares the initial one
            _block = 1;
            // Derive runs with _block at 1, so the first block is ready as soon as construction
            // ends.
            _buffer = Derive();
        }

        /// <summary>
        /// Rebuilds the state Initialize produced: both positions at 0, the block counter at 1 and
        /// a new first block in _buffer, then initializes the HMAC again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Reset()
        {
            // Resets State
            _hmac.Clear(SecurityBuffer.RandomByte());
            _endIndex = _startIndex = 0;
            _block = 1;
            _buffer = Derive();

            // Seeds HMAC
            _hmac.Initialize();
        }

        /// <summary>
        /// Overwrites the salt with random bytes instead of zeros, then clears the HMAC and zeroes
        /// the derived buffer; the static generator is shared and stays alive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Clears Swap (by Random)
            _rng.GetBytes(_salt);

            // Clears HMAC (by Random)
            _hmac.Clear();

            // Clears Derived Key
            Array.Clear(_buffer, 0, _buffer.Length);
        }
    }
}
