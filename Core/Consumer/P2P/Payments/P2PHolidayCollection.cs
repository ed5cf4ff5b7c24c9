/*
 * Keeps a hash set of dates and answers whether a given moment falls on one of them.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments {
    [ DataRoot ]
    public class P2PHolidayCollection : HashSet<System.DateTime>, IP2PHolidayCollection {
        /// <summary>
        /// Only the argument's date part is looked up, so stored entries match only if their time
        /// is midnight.
        /// </summary>
        public bool IsHoliday ( System.DateTime date ) => this.Contains ( date.Date );
        public P2PHolidayCollection () { }
        public P2PHolidayCollection ( IEnumerable<System.DateTime> values ) : base ( values ) { }
    }
}
