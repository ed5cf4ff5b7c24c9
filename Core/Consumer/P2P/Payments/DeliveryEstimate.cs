/*
 * Declares a delivery estimate made of an optional send date and an optional deliver date under
 * the "delivery_estimate" data root.
 */
namespace Core.Consumer.P2P.Payments
{
   using Enterprise.Serialization;

   using System;

   #region Interfaces

   [DataRoot("delivery_estimate", DefaultType = typeof(P2PDeliveryEstimate))]
   public interface IP2PDeliveryEstimate
   {
      DateTime? SendOn { get; }
      /// <summary>
      /// Same nullable SendOn and DeliverOn pair as on IP2PPayment and IP2PRecipientPayment.
      /// </summary>
      DateTime? DeliverOn { get; }
   } // interface IP2PDeliveryEstimate

   #endregion
} // namespace Core.Consumer.P2P.Payments
