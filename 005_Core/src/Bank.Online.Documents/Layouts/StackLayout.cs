using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Bank.Online.Documents.Views;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Layouts.LayoutBase" />
    [DataRoot("stack")]
    public class StackLayout : LayoutBase
    {
        private ViewCollection children;

        private Orientation? orientation;

        private decimal? spacing;

        [DataProperty("children")]
        public ViewCollection Children
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("orientation")]
        public Orientation? Orientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("spacing")]
        public decimal? Spacing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
