using Core.Consumer.P2P.Payments;
using Enterprise.Serialization;


namespace Core.Consumer.P2P.Recipients
{
    ///
    /// <summary>
    /// Represents information linking a payment to a P2P recipient.
    /// </summary>
    ///
    [DataRoot("recipient_reference", DefaultType = typeof(RecipientReference))]
    public interface IRecipientReference
        {
        /// <summary>
        /// Only Id and DisplayAs are carried, matching the IRecipient members of the same names.
        /// </summary>
        string Id { get; }
        

        string DisplayAs { get; }
        }
    }
