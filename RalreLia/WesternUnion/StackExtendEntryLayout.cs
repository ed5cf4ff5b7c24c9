/*
 * Holds a StackLayout, an ExtendedEntry and an AppLabel together as settable properties of one
 * object.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using RalreLia.CustomRenderers;

namespace RalreLia.WesternUnion
{
    public class StackExtendEntryLayout
    {
        /// <summary>
        /// No constructor sets these, so each stays null until a caller assigns it.
        /// </summary>
        public StackLayout Stack { get; set; }
        public ExtendedEntry Entry { get; set; }
        public AppLabel Label { get; set; }

    }

}
