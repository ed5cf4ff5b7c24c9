using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Cells
{
    /// <seealso cref="Bank.Online.Documents.Cells.CellBase" />
    [DataRoot("entry_cell")]
    public class EntryCell : CellBase
    {
        private FormattedString label;

        private TextStyles labelStyle;

        private FormattedString text;

        private FormattedString placeholder;

        [DataProperty("label")]
        public FormattedString Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("label_style")]
        public TextStyles LabelStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("text")]
        public FormattedString Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("placeholder")]
        public FormattedString Placeholder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
