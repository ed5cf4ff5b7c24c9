/*
 * Describes a grid layout under LayoutBase: child entries, row and column lane collections, and
 * optional row and column spacing. Rows and columns share the GridLaneCollection type. Every
 * setter stores its value as given, so nothing here ties the children to the lanes or keeps the
 * collections non-null.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Bank.Online.Documents.Views;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    /// <seealso cref="Bank.Online.Documents.Layouts.LayoutBase" />
    [DataRoot("grid")]
    public partial class GridLayout : LayoutBase
    {
        /// <summary>
        /// Children use GridEntryCollection rather than a plain view list, unlike the
        /// ViewCollection in StackLayout.
        /// </summary>
        private GridEntryCollection children;

        private GridLaneCollection rows;

        private GridLaneCollection columns;

        /// <summary>
        /// Row and column spacing are set separately, and each is nullable, so an unset spacing
        /// reads null rather than 0.
        /// </summary>
        private decimal? rowSpacing;

        private decimal? columnSpacing;
        
        [DataProperty("children")]
        public GridEntryCollection Children
        {
            get { return children; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { children = value; }
        }

        [DataProperty("rows")]
        public GridLaneCollection Rows
        {
            get { return rows; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rows = value; }
        }

        [DataProperty("columns")]
        public GridLaneCollection Columns
        {
            get { return columns; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { columns = value; }
        }

        [DataProperty("row_spacing")]
        public decimal? RowSpacing
        {
            get { return rowSpacing; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rowSpacing = value; }
        }

        [DataProperty("column_spacing")]
        public decimal? ColumnSpacing
        {
            get { return columnSpacing; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { columnSpacing = value; }
        }
    }
}
