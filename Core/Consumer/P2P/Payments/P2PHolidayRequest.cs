using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents an HTTP request for a range of preset holidays.
    /// </summary>
    [DataRoot("request")]
    public class P2PHolidayRequest
    {
        Nullable<DateTime> fromValue;
        Nullable<DateTime> thruValue;

        /// <summary>
        /// Initializes an instance of P2PHolidayRequest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PHolidayRequest()
        {
        }

        /// <summary>
        /// Gets or sets the desired start date.
        /// </summary>
        [DataProperty("from", DataSetType.ReadWrite)]
        public Nullable<DateTime> From
        {
            get { return fromValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { fromValue = value; }
        }

        /// <summary>
        /// Gets or sets the desired end date.
        /// </summary>
        [DataProperty("thru", DataSetType.ReadWrite)]
        public Nullable<DateTime> Thru
        {
            get { return thruValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { thruValue = value; }
        }
    }
}
