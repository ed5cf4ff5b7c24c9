/*
 * A List<GridEntry> given its own data root name; the three constructors pass straight to the
 * matching List constructors and add no behaviour.
 */
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("grid_entries")]
    public class GridEntryCollection : List<GridEntry>
    {
        #region Constructors

        public GridEntryCollection()
            : base()
        {
        }

        /// <summary>
        /// Capacity only presizes storage; the list still starts empty.
        /// </summary>
        public GridEntryCollection(int capacity)
            : base(capacity)
        {
        }

        public GridEntryCollection(IEnumerable<GridEntry> collection)
            : base(collection)
        {
        }

        #endregion
    }
}
