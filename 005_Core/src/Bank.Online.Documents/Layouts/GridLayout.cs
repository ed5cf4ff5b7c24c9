using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Bank.Online.Documents.Views;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Layouts.LayoutBase" />
    [DataRoot("grid")]
    public class GridLayout : LayoutBase
    {
        private GridEntryCollection children;

        private GridLaneCollection rows;

        private GridLaneCollection columns;

        private decimal? rowSpacing;

        private decimal? columnSpacing;
        
        [DataProperty("children")]
        public GridEntryCollection Children
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("rows")]
        public GridLaneCollection Rows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("column")]
        public GridLaneCollection Columns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("row_spacing")]
        public decimal? RowSpacing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("column_spacing")]
        public decimal? ColumnSpacing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
