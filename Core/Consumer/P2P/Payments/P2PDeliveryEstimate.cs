/*
 * Carries a send date and a delivery date. Public setters fill private fields, and the explicit
 * IP2PDeliveryEstimate members read the same fields back, so code holding the interface gets
 * read-only access.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments {
    [ DataRoot ]
    public class P2PDeliveryEstimate : IP2PDeliveryEstimate {
        private DateTime? sendDate;

        [ DataProperty ( "send_on", DataSetType.Update, DataSetType.None ) ]
        public DateTime? SendOn { private get { return sendDate; } set { sendDate = value; } }
        private DateTime? deliveryDate;

        [ DataProperty ( "deliver_on", DataSetType.Update, DataSetType.None ) ]
        public DateTime? DeliverOn { private get { return deliveryDate; } set { deliveryDate = value; } }
        /// <summary>
        /// These two members are the only way to read the values from outside, since the
        /// class-level getters are private.
        /// </summary>
        DateTime? IP2PDeliveryEstimate.SendOn { get { return sendDate; } }
        DateTime? IP2PDeliveryEstimate.DeliverOn { get { return deliveryDate; } }
    }
}
