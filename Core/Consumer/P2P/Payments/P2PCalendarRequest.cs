/*
 * Request body with an optional from date and thru date; both can be set from outside, but their
 * getters are private.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments {
    [ DataRoot ( "request" ) ]
    public class P2PCalendarRequest {
        [ DataProperty ( "from", DataSetType.Update, DataSetType.None ) ]
        public DateTime? From { private get; set; }

        [ DataProperty ( "thru", DataSetType.Update, DataSetType.None ) ]
        public DateTime? Thru { private get; set; }
    }
}
