/*
 * Keeps one shared instance of each of three IBase32Encoding variants, built once in the static
 * constructor and handed out through read-only static properties, so every caller of a given
 * property gets the same object.
 */
namespace Foundation.Encoding
{
    public class Base32
    {
        #region [ Members ]

        private static readonly IBase32Encoding _standard;
        private static readonly IBase32Encoding _hex;
        private static readonly IBase32Encoding _safe;

        #endregion
        #region [ Constructors ]

        /// <summary>
        /// Runs once, before the first use of any Base32 member.
        /// </summary>
        static Base32()
        {
            _standard = new Base32StandardEncoding();

            _hex = new Base32HexEncoding();

            _safe = new Base32SafeEncoding();
            return;
        }

        #endregion
        #region [ Properties ]

        public static IBase32Encoding Standard { get { return _standard; } }

        public static IBase32Encoding Hex { get { return _hex; } }

        public static IBase32Encoding Safe { get { return _safe; } }

        #endregion
    }
}
