/*
 * Describes a switch cell under CellBase with an on state and a text label, both stored as given.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Cells
{
    /// <seealso cref="Bank.Online.Documents.Cells.CellBase" />
    [DataRoot("switch_cell")]
    public partial class SwitchCell : CellBase
    {
        /// <summary>
        /// Has three states: true, false, or null when the state has not been set.
        /// </summary>
        private bool? on;

        private FormattedString text;

        [DataProperty("on")]
        public bool? On
        {
            get { return on; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { on = value; }
        }

        [DataProperty("text")]
        public FormattedString Text
        {
            get { return text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { text = value; }
        }
    }
}
