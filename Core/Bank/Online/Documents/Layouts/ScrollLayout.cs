/*
 * Describes a scroll layout under LayoutBase that holds a single content view and an optional
 * orientation.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Bank.Online.Documents.Views;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Layouts.LayoutBase" />
    [DataRoot("scroll")]
    public partial class ScrollLayout : LayoutBase
    {
        private ViewBase content;

        private Orientation? orientation;

        [DataProperty("content")]
        public ViewBase Content
        {
            get { return content; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { content = value; }
        }

        /// <summary>
        /// The property has the same name as the Orientation type. In type positions C# looks up
        /// only types, so Orientation? here still means the type.
        /// </summary>
        [DataProperty("orientation")]
        public Orientation? Orientation
        {
            get { return orientation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { orientation = value; }
        }
    }
}
