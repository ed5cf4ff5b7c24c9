/*
 * Describes one view placed in a grid: its content plus optional row, column and span numbers,
 * each bound to a snake_case data key through Enterprise.Serialization attributes.
 */
using Enterprise.Serialization;

using Bank.Online.Documents.Views;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("grid_entry")]
    public class GridEntry
    {
        #region Public Instance Properties

        [DataProperty("content", DataSetType.Write, DataSetType.None)] public ViewBase Content { get; set; }
        /// <summary>
        /// Nullable, so an entry can leave its position unset; values are not range-checked here.
        /// </summary>
        [DataProperty("row", DataSetType.Write, DataSetType.None)] public int? Row { get; set; }
        [DataProperty("column", DataSetType.Write, DataSetType.None)] public int? Column { get; set; }
        [DataProperty("row_span", DataSetType.Write, DataSetType.None)] public int? RowSpan { get; set; }
        [DataProperty("column_span", DataSetType.Write, DataSetType.None)] public int? ColumnSpan { get; set; }

        #endregion
    }
}
