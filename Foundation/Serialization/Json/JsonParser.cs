/*
 * Holds the shared JSON parse settings (numeric culture and string encoder) and helpers that
 * consume fixed keywords and skip comments from an IJsonInput. Every helper checks the current
 * character with Peek and advances with Read. The true, false and null parsers all go through
 * ParseKeyword, which throws JsonParserException at the first mismatch. ParseComment skips
 * surrounding whitespace and picks the line or block reader from the characters after the opening
 * '/'.
 */
using System.Collections.Generic;
using Foundation.Reflection;
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization.Json
{
    /// <summary>
    /// Provides JSON parsing service.
    /// </summary>
    public static partial class JsonParser
    {
        private static System.Globalization.CultureInfo _culture;
        private static IJsonStringEncoder _encoding;

        /// <summary>
        /// Keyword spellings are kept as char arrays so ParseKeyword can compare them index by
        /// index against the input.
        /// </summary>
        static readonly char[] _true = "true".ToCharArray();
        static readonly char[] _false = "false".ToCharArray();
        static readonly char[] _null = "null".ToCharArray();

        /// <summary>
        /// Returns the culture to use when parsing numeric types.
        /// </summary>
        public static System.Globalization.CultureInfo NumericCulture { [MethodImpl(MethodImplOptions.NoInlining)] get => _culture; [MethodImpl(MethodImplOptions.NoInlining)] private set => _culture = value; }

        /// <summary>
        /// Returns or sets the string encoding used when parsing JSON strings.
        /// </summary>
        public static IJsonStringEncoder StringEncoding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _encoding;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _encoding = value;
            }
        }

        /// <summary>
        /// Parses a boolean true value.
        /// </summary>
        ///
        /// <param name="input">Data to parse.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ParseTrue(IJsonInput input)
        {
            ParseKeyword(input, _true);
        }
        /// <summary>
        /// Parses a boolean false value.
        /// </summary>
        ///
        /// <param name="input">Data to parse.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ParseFalse(IJsonInput input)
        {
            ParseKeyword(input, _false);
        }
        /// <summary>
        /// Parses a null keyword.
        /// </summary>
        ///
        /// <param name="input">Data to parse.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ParseNull(IJsonInput input)
        {
            ParseKeyword(input, _null);
        }
        /// <summary>
        /// Parses a data keyword conststing of alpha numeric.
        /// </summary>
        ///
        /// <param name="input">Data to parse.</param>
        /// <param name="word">Keyword to expect.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ParseKeyword(IJsonInput input, char[] word)
        {
            // Each matching character is consumed before the next is checked, so on failure the
            // input has advanced past the matched prefix: for "nul1", 'n', 'u' and 'l' are read
            // and the exception reports '1'.
            for (var i = 0; i < word.Length; i++)
            {
                // At end of input Peek has no value and never equals a keyword character, so a
                // truncated keyword throws with a null Character.
                if (input.Peek == word[i])
                    input.Read();
                else
                    throw new JsonParserException("Unexpected \"" + input.Peek + "\"") { Character = input.Peek };
            }
        }
        /// <summary>
        /// Parses comments into the data stream.
        /// </summary>
        ///
        /// <param name="input">Data to parser.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ParseComment(IJsonInput input)
        {
            ParseWhitespace(input);

            // The caller must stop on the start of a comment; any other first character ends in
            // the default branch's exception.
            switch (input.Peek)
            {
                case '/':
                    input.Read();
                    if (input.Peek == '/')
                    {
                        input.Read();
                        ParseLineComment(input);
                        break;
                    }
                    else if (input.Peek != '*')
                        throw new JsonParserException("Unexpect character \"" + input.Peek + "\"") { Character = input.Peek };
                    input.Read();
                    ParseCommentBlock(input);
                    break;
                // A bare '*' with no leading '/' is also accepted as the opening of a block
                // comment.
                case '*':
                    input.Read();
                    ParseCommentBlock(input);
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("text");
            }

            ParseWhitespace(input);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseLineComment(IJsonInput input)
        {
            bool isCtrl = char.IsControl(input.Peek.GetValueOrDefault());

            // Reading continues through ordinary characters and through control whitespace such as
            // tab, and stops at '\n', '\r' or another control character, which is left unread; at
            // end of input the default '\0' is a non-whitespace control character, so the loop
            // ends.
            while (isCtrl == false || (char.IsWhiteSpace(input.Peek.GetValueOrDefault()) && char.IsControl(input.Peek.GetValueOrDefault()) && input.Peek != '\n' && input.Peek != '\r'))
            {
                input.Read();
                isCtrl = char.IsControl(input.Peek.GetValueOrDefault());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseCommentBlock(IJsonInput input)
        {
            var isClose = false;

            // An unclosed block comment silently runs to the end of input without raising an
            // error.
            while (input.Peek.HasValue)
            {
                if (input.Peek == '*')
                    isClose = true;
                else if (input.Peek == '/' && isClose == true)
                {
                    input.Read();
                    break;
                }
                isClose = input.Peek == '*';
                input.Read();
            }
        }
    }
}
