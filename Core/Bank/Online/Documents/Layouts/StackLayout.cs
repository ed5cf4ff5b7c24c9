/*
 * Describes a stack layout under LayoutBase: a ViewCollection of children, an optional orientation
 * and optional spacing, each stored through a public setter without checks.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Bank.Online.Documents.Views;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Layouts.LayoutBase" />
    [DataRoot("stack")]
    public partial class StackLayout : LayoutBase
    {
        private ViewCollection children;

        private Orientation? orientation;

        /// <summary>
        /// Null means the spacing was never set, which stays distinct from an explicit 0.
        /// </summary>
        private decimal? spacing;

        [DataProperty("children")]
        public ViewCollection Children
        {
            get { return children; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { children = value; }
        }

        /// <summary>
        /// As in ScrollLayout, the property name matches the Orientation type, and in type
        /// positions C# still reads Orientation? as that type.
        /// </summary>
        [DataProperty("orientation")]
        public Orientation? Orientation
        {
            get { return orientation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { orientation = value; }
        }

        [DataProperty("spacing")]
        public decimal? Spacing
        {
            get { return spacing; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { spacing = value; }
        }
    }
}
