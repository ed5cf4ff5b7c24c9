/*
 * Supplies fixed Roboto typeface names for text. Each read-only static property returns one
 * private constant, so every read gives the same string and nothing can change it at run time.
 */
using Xamarin.Forms;

namespace RalreLia
{
    public static class AppFont
    {
        /// <summary>
        /// The constants are private, so the six properties below are the only way callers can read
        /// these names.
        /// </summary>
        const string TypefaceRegular = "Roboto-Regular";
        const string TypefaceMedium = "Roboto-Medium";
        const string TypefaceItalic = "Roboto-Italic";
        const string TypefaceLight = "Roboto-Light";
        const string TypefaceBold = "Roboto-Bold";
        const string TypefaceBlack = "Roboto-Black";

        public static string Regular
        {
            get
            {
                return TypefaceRegular;
            }
        }

        public static string Medium
        {
            get
            {
                return TypefaceMedium;
            }
        }

        public static string Italic
        {
            get
            {
                return TypefaceItalic;
            }
        }

        public static string Light
        {
            get
            {
                return TypefaceLight;
            }
        }

        public static string Bold
        {
            get
            {
                return TypefaceBold;
            }
        }
        public static string Black
        {
            get
            {
                return TypefaceBlack;
            }
        }
    }
}
