/*
 * Request body that states which kind of date is given, as a nullable ScheduleDateType, and the
 * date itself in Occurs; either may stay null.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments {
    [ DataRoot ( "request" ) ]
    public class P2PDeliveryEstimateRequest {
        [ DataProperty ( "date_provided", DataSetType.Update, DataSetType.None ) ]
        public ScheduleDateType? DateProvided { private get; set; }

        [ DataProperty ( "occurs", DataSetType.Update, DataSetType.None ) ]
        public DateTime? Occurs { private get; set; }
    }
}
