/*
 * Describes an entry cell that derives from CellBase and adds a label with its own style, the
 * entered text and a placeholder. Each is a plain field with a public get and set and no
 * validation.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Cells
{
    /// <seealso cref="Bank.Online.Documents.Cells.CellBase" />
    [DataRoot("entry_cell")]
    public partial class EntryCell : CellBase
    {
        private FormattedString label;

        /// <summary>
        /// Styles only the label; the text and placeholder have no style field here.
        /// </summary>
        private TextStyles labelStyle;

        private FormattedString text;

        /// <summary>
        /// Kept separate from text, so a cell can hold both a placeholder and a value at once.
        /// </summary>
        private FormattedString placeholder;

        [DataProperty("label")]
        public FormattedString Label
        {
            get { return label; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { label = value; }
        }

        [DataProperty("label_style")]
        public TextStyles LabelStyle
        {
            get { return labelStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { labelStyle = value; }
        }

        [DataProperty("text")]
        public FormattedString Text
        {
            get { return text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { text = value; }
        }

        [DataProperty("placeholder")]
        public FormattedString Placeholder
        {
            get { return placeholder; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { placeholder = value; }
        }
    }
}
