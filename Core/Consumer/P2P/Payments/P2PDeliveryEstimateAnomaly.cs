/*
 * Anomaly result for IP2PDeliveryEstimate under the "anomaly" root; both dates always return null.
 */
using System;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments {
    [ DataRoot ( "anomaly" ) ]
    public class P2PDeliveryEstimateAnomaly : Anomaly, IP2PDeliveryEstimate {
        DateTime? IP2PDeliveryEstimate.SendOn { get { return null; } }
        DateTime? IP2PDeliveryEstimate.DeliverOn { get { return null; } }
    }
}
