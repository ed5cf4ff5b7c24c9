using Enterprise.Runtime.Serialization;
using System;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentMaintenanceScope
    //
    /// <summary>
    /// Represents the various possible scope of payment maintenance.
    /// </summary>
    //=======================================================================
    [Enumeration(Default = "This Payment Only")]
    public enum PaymentMaintenanceScope
    {
        /// <summary>
        /// This Payment Only
        /// </summary>
        [EnumerationValue("This Payment Only")]
        ThisPaymentOnly = 1,

        /// <summary>
        /// Following Payments Only
        /// </summary>
        [EnumerationValue("Following Payments Only")]
        FollowingPaymentsOnly = 2,

        /// <summary>
        /// All Payments Included
        /// </summary>
        [EnumerationValue("All Payments Included")]
        AllPaymentsIncluded = 3
    } // enum PaymentMaintenanceScope
} // namespace Bank.Online.Payments
