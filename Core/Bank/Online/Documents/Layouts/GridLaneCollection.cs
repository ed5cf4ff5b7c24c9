/*
 * A List<GridLane> carrying its own data root name; the constructors only forward to List, so
 * ordering, duplicates and nulls follow ordinary list rules.
 */
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("grid_lanes")]
    public class GridLaneCollection : List<GridLane>
    {
        #region Constructors

        public GridLaneCollection()
            : base()
        {
        }

        public GridLaneCollection(int capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Copies the given items in enumeration order; a null source makes List throw
        /// ArgumentNullException.
        /// </summary>
        public GridLaneCollection(IEnumerable<GridLane> collection)
            : base(collection)
        {
        }

        #endregion
    }
}
