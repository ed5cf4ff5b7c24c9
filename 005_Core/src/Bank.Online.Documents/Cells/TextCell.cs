using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Cells
{
    /// <seealso cref="Bank.Online.Documents.Cells.CellBase" />
    [DataRoot("text_cell")]
    public class TextCell : CellBase
    {
        private FormattedString text;

        private FormattedString detail;

        [DataProperty("text")]
        public FormattedString Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("detail")]
        public FormattedString Detail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
