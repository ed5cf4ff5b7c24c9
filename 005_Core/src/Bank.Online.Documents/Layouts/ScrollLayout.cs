using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Bank.Online.Documents.Views;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Layouts.LayoutBase" />
    [DataRoot("scroll")]
    public class ScrollLayout : LayoutBase
    {
        private ViewBase content;

        private Orientation? orientation;

        [DataProperty("content")]
        public ViewBase Content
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
    }
}
