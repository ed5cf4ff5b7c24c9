/*
 * Describes a text cell under CellBase that holds a main text and a detail text. ImageCell builds
 * on this class, so changes here reach that class too.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Cells
{
    /// <seealso cref="Bank.Online.Documents.Cells.CellBase" />
    [DataRoot("text_cell")]
    public partial class TextCell : CellBase
    {
        private FormattedString text;

        /// <summary>
        /// Independent of text; either one may be null without affecting the other.
        /// </summary>
        private FormattedString detail;

        [DataProperty("text")]
        public FormattedString Text
        {
            get { return text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { text = value; }
        }

        [DataProperty("detail")]
        public FormattedString Detail
        {
            get { return detail; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { detail = value; }
        }
    }
}
