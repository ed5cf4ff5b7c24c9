using Core.Anomalies;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents a message to be displayed when a proposed payment would exceed a set of limits. 
    /// </summary>
    [DataRoot("limit_message")]
    public class P2PLimitMessage
    {       
        int priorityValue;
        string messageValue;
        string codeValue;

        /// <summary>
        /// Initializes an instance of P2PLimitMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PLimitMessage()
        {
        }

        /// <summary>
        /// Gets or sets the display priority of the message.
        /// </summary>
        [DataProperty("display_priority", DataSetType.ReadWrite)]
        public int Priority
        {
            get { return priorityValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { priorityValue = value; }
        }

        /// <summary>
        /// Gets or sets the localized string to be displayed when the limit is at risk or exceeded.
        /// </summary>
        [DataProperty("message", DataSetType.ReadWrite)]
        public string Message
        {
            get { return messageValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { messageValue = value; }
        }

        /// <summary>
        /// Gets or sets the code identifying the specific limitation on payments being exceeded.
        /// </summary>
        [DataProperty("code", DataSetType.ReadWrite)]
        public string Code
        {
            get { return codeValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { codeValue = value; }
        }
    }
}
